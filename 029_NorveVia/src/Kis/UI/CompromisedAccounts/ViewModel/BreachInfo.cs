/*
 * Describes one leak group of a breach for the screen: the group, the set of data classes leaked
 * in it, and two commands. One command runs the article-opening action supplied by the factory.
 * The other reports a hover as a UI statistics event through the injected factory and sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.CompromisedAccounts.ViewModel
{
        public abstract class BreachInfo : BaseViewModel
    {
        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;

                protected BreachInfo(LeakGroup leakGroup, IList<LeakedData> compromisedData, Action openBreachKbArticle, 
                             KisUiEventFactory uiEventFactory, IUiEventSender uiEventSender)
        {
            Guard.ArgumentIsNotNull(compromisedData);
            Guard.ArgumentIsNotNull(openBreachKbArticle);
            Guard.ArgumentIsNotNull(uiEventFactory);
            Guard.ArgumentIsNotNull(uiEventSender);

            _uiEventFactory = uiEventFactory;
            _uiEventSender = uiEventSender;

            LeakGroup = leakGroup;
            // The set drops repeats: three leaked items of the same class give one entry. The
            // ToString output follows the set's enumeration order.
            CompromisedData = new HashSet<LeakedDataClass>(compromisedData.Select(d => d.DataClass));
            // The action is stored as given, so the factory that built this info decides which
            // link it opens.
            OpenKbArticleCommand = new DelegateCommand(openBreachKbArticle);
            SendHoverStatisticsCommand = new DelegateCommand(SendHoverStatistics);
        }

        public override string ToString()
        {
            return $"LeakGroup: {LeakGroup}, CompromisedData: {string.Join(", ", CompromisedData)}";
        }

        
        public ICommand OpenKbArticleCommand { get; private set; }

        
        public ICommand SendHoverStatisticsCommand { get; private set; }

        
        public LeakGroup LeakGroup { get; private set; }

        
        public HashSet<LeakedDataClass> CompromisedData { get; private set; }

        /// <summary>
        /// The hover is reported as a click event built from this command, its name and this info
        /// as the source, with the default feature value.
        /// </summary>
        private void SendHoverStatistics()
        {
            var commandInfo = new CommandInfo(SendHoverStatisticsCommand, nameof(SendHoverStatisticsCommand), this);
            var uiEvent = this._uiEventFactory.CreateClickEvent(commandInfo, default(UiStatisticsFeature));

            this._uiEventSender.Send(uiEvent);
        }
    }
}
