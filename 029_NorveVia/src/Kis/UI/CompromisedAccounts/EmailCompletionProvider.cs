using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services;
using NorveVia.UI.Core.Visuals.Controls.AutoCompleteTextBox;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.CompromisedAccounts
{
    /// <summary>
    /// Completes the domain part of an e-mail address from the domains of the addresses already
    /// checked. Before the '@' nothing is offered.
    /// </summary>
    public sealed class EmailCompletionProvider
    {
        private readonly ICompromisedEmailStorageService _storageService;
        private readonly List<EmailAutoCompletion> _autoCompletions = new List<EmailAutoCompletion>();

        public EmailCompletionProvider(ICompromisedEmailStorageService storageService)
        {
            _storageService = Guard.EnsureArgumentIsNotNull(storageService);
        }

        public IReadOnlyList<EmailAutoCompletion> AutoCompletions => _autoCompletions;

        public void UpdateCompletions(string input)
        {
            _autoCompletions.Clear();

            var separatorIndex = input?.IndexOf('@') ?? -1;
            if (separatorIndex < 0)
            {
                return;
            }

            var typedDomain = input.Substring(separatorIndex + 1);
            var domains = _storageService.GetAvailableEmails()
                .Select(email => email.Login)
                .Where(login => login != null && login.IndexOf('@') >= 0)
                .Select(login => login.Substring(login.IndexOf('@') + 1))
                .Where(domain => domain.Length > typedDomain.Length && domain.StartsWith(typedDomain, StringComparison.OrdinalIgnoreCase))
                .Distinct(StringComparer.OrdinalIgnoreCase);

            foreach (var domain in domains)
            {
                var completion = new EmailAutoCompletion(input, domain);
                completion.UpdateSuggestion(input, domain, domain.Substring(typedDomain.Length));
                _autoCompletions.Add(completion);
            }
        }
    }
}
