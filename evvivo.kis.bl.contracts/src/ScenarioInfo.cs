using System.Collections.Generic;
using System.Globalization;
using System.Text;
using NorveVia.Kis.BL.Contracts.HybridLicensing;

namespace NorveVia.Kis.BL.Contracts
{
    /// <summary>
    /// One scenario's step graph: its type and the step it starts with.
    /// </summary>
    public sealed class ScenarioInfo
    {
        public ScenarioInfo(HybridLicensingScenarioType type, IScenarioStep initialStep)
        {
            Type = type;
            InitialStep = initialStep;
        }

        public HybridLicensingScenarioType Type { get; }

        public IScenarioStep InitialStep { get; }

        /// <summary>
        /// The graph reachable from the initial step in DOT notation: one node per step, titled and
        /// coloured as the step describes itself, an edge to the step it forwards to and one edge
        /// per branch, named by the branch; secondary branches are dashed. Each step is drawn once.
        /// </summary>
        public string ToDot()
        {
            var ids = new Dictionary<IDotPrintable, string>(ReferenceEqualityComparer.Instance);
            var pending = new Queue<IDotPrintable>();
            var text = new StringBuilder();
            text.Append("digraph \"").Append(Type).AppendLine("\" {");

            string idOf(IDotPrintable node)
            {
                if (!ids.TryGetValue(node, out var id))
                {
                    id = "n" + ids.Count.ToString(CultureInfo.InvariantCulture);
                    ids.Add(node, id);
                    pending.Enqueue(node);
                }

                return id;
            }

            if (InitialStep != null)
                idOf(InitialStep);

            while (pending.Count > 0)
            {
                var node = pending.Dequeue();
                var id = ids[node];
                node.GetDotInfo(out var title, out var style, out var target, out var branches);

                text.Append("  ").Append(id).Append(" [label=\"").Append(Escape(title)).Append('"');
                if (style?.Color != null)
                    text.Append(", color=\"").Append(Escape(style.Color)).Append('"');
                text.AppendLine("];");

                if (target != null)
                    text.Append("  ").Append(id).Append(" -> ").Append(idOf(target)).AppendLine(";");

                foreach (var branch in branches ?? new DotBranchInfo[0])
                {
                    if (branch?.Target == null)
                        continue;

                    text.Append("  ").Append(id).Append(" -> ").Append(idOf(branch.Target))
                        .Append(" [label=\"").Append(Escape(branch.Name)).Append('"');
                    if (branch.IsSecondary)
                        text.Append(", style=dashed");
                    text.AppendLine("];");
                }
            }

            return text.Append('}').ToString();
        }

        private static string Escape(string value) => (value ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"");
    }
}
