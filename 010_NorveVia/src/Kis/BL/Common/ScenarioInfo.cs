using System.Collections.Generic;
using System.Text;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Common
{
    /// <summary>
    /// Builds the step graph of a hybrid licensing scenario (ActivationScenarioProvider).
    /// </summary>
    public interface IScenarioProvider
    {
        ScenarioInfo GetScenario(HybridLicensingScenarioType type);
    }

    /// <summary>
    /// One scenario: its type and the step it starts with; the rest of the graph is reachable
    /// from that step through its branches.
    /// </summary>
    public sealed class ScenarioInfo
    {
        public ScenarioInfo(HybridLicensingScenarioType type, IScenarioStep initialStep)
        {
            Guard.ArgumentIsNotNull(initialStep, nameof(initialStep));
            Type = type;
            InitialStep = initialStep;
        }

        public HybridLicensingScenarioType Type { get; }

        public IScenarioStep InitialStep { get; }

        /// <summary>
        /// The step graph in the DOT language, for the trace: one node per step (a step shared by
        /// several branches, or reached again through a loop, is drawn once), an edge per branch,
        /// dashed for secondary branches and dotted from an adapter to the step it wraps.
        /// </summary>
        public string ToDot()
        {
            var ids = new Dictionary<IDotPrintable, int>(ReferenceEqualityComparer.Instance);
            var pending = new Queue<IDotPrintable>();
            var dot = new StringBuilder();
            dot.Append("digraph \"").Append(Type).AppendLine("\" {");

            int IdOf(IDotPrintable node)
            {
                if (!ids.TryGetValue(node, out var id))
                {
                    id = ids.Count;
                    ids.Add(node, id);
                    pending.Enqueue(node);
                }
                return id;
            }

            IdOf(InitialStep);
            while (pending.Count > 0)
            {
                var node = pending.Dequeue();
                var id = ids[node];
                node.GetDotInfo(out var title, out var style, out var target, out var branches);

                dot.Append("  n").Append(id).Append(" [label=\"").Append(Escape(title)).Append('"');
                if (style?.Color != null)
                    dot.Append(", color=\"").Append(Escape(style.Color)).Append('"');
                dot.AppendLine("];");

                if (target != null)
                    dot.Append("  n").Append(id).Append(" -> n").Append(IdOf(target)).AppendLine(" [style=dotted];");

                foreach (var branch in branches ?? new DotBranchInfo[0])
                {
                    if (branch?.Target == null)
                        continue;
                    dot.Append("  n").Append(id).Append(" -> n").Append(IdOf(branch.Target))
                        .Append(" [label=\"").Append(Escape(branch.Name)).Append('"')
                        .Append(branch.IsSecondary ? ", style=dashed" : string.Empty).AppendLine("];");
                }
            }

            return dot.Append('}').ToString();
        }

        private static string Escape(string text) => (text ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"");
    }
}
