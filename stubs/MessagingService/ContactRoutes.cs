/*
 * Part of the stand-in for the messaging service (see Program.cs): contact groups, their columns,
 * contacts, name typos and the two blacklists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using SelleVik.Zaldator.Api.Client.Models;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;
using SelleVik.Zaldator.Api.Client.Utils;

namespace MessagingService
{
    /// <summary>
    /// Registers the contact routes on the app against one shared in-memory Account, so every
    /// handler reads and changes the same lists. Each handler finds its group, contact or entry by
    /// route id through Http.Find, which ends the request with 404 when nothing matches, and reads
    /// bodies through Body, which answers 400 on a null body or, with validation on, an invalid
    /// one. GroupAnswer rebuilds the group on each call, so statistics, filters and columns appear
    /// only when their query flags are true. After every insert, move or delete, Move sets each
    /// column's Index to its list position, and renaming a column also renames that key in each
    /// contact's data. Typos are worked out on each request from the current names and stay hidden
    /// once resolved, until the contact is next updated. Both blacklists share one generic set of
    /// routes, where adding a key that is already listed, case aside, replaces the old entry.
    /// </summary>
    public static class ContactRoutes
    {
        private static readonly string[] PresetColumns = { "PhoneNumber", "Email", "FirstName", "LastName", "MiddleName" };

        public static void Map(WebApplication app, Account account)
        {
            MapGroups(app, account);
            MapColumns(app, account);
            MapContacts(app, account);
            MapTypos(app, account);
            MapBlackList(app, "/blackListPhoneNumbers", account.BlackListPhoneNumbers, PhoneNumber.Fix,
                e => e.PhoneNumber, e => e.Comments, e => e.UtcDateAdded,
                context =>
                {
                    var request = context.Body<AddBlackListPhoneNumberRequest>(true);
                    return new BlackListPhoneNumberResponse { PhoneNumber = NotEmpty(PhoneNumber.Fix(request.PhoneNumber)), Comments = request.Comments, UtcDateAdded = DateTime.UtcNow, Reason = "Added by hand" };
                },
                (e, context) => e.Comments = context.Body<UpdateBlackListPhoneNumberRequest>().Comments);
            MapBlackList(app, "/blackListEmailAddresses", account.BlackListEmailAddresses, e => e,
                e => e.Email, e => e.Comments, e => e.UtcDateAdded,
                context =>
                {
                    var request = context.Body<AddBlackListEmailRequest>(true);
                    return new BlackListEmailResponse { Email = request.Email, Comments = request.Comments, UtcDateAdded = DateTime.UtcNow, Reason = "Added by hand" };
                },
                (e, context) => e.Comments = context.Body<UpdateBlackListEmailRequest>().Comments);
        }

        private static void MapGroups(WebApplication app, Account account)
        {
            app.Post("/contactGroups", context =>
            {
                var group = new Group
                {
                    Info = new ContactGroupResponse { Id = Http.NewId(), Name = context.Body<ContactGroupOptionsRequest>(true).Name },
                    Columns = PresetColumns.Select((title, i) => new ContactGroupColumnResponse { Title = title, Type = DataColumnType.String, State = ContactGroupColumnState.Visible, Index = i, Preset = true }).ToList()
                };
                account.Groups.Add(group);
                return GroupAnswer(context, account, group);
            });
            app.Get("/contactGroups", context => context.Page(account.Groups
                .Where(g => Http.Matches(context.Query("searchQuery"), g.Info.Name))
                .Select(g => GroupAnswer(context, account, g))));
            app.Get("/contactGroups/{id}", context => GroupAnswer(context, account, account.Group(context.Route("id"))));
            app.Post("/contactGroups/{id}", context =>
            {
                var group = account.Group(context.Route("id"));
                group.Info.Name = context.Body<ContactGroupOptionsRequest>(true).Name;
                return GroupAnswer(context, account, group);
            });
            app.Post("/contactGroups/{id}/delete", context => account.Groups.Remove(account.Group(context.Route("id"))));
        }

        /// <summary>
        /// The group with what includeStatistics, includeFilters and includeColumns ask for; the
        /// rest stays null.
        /// </summary>
        private static ContactGroupResponse GroupAnswer(HttpContext context, Account account, Group group)
        {
            var answer = new ContactGroupResponse { Id = group.Info.Id, Name = group.Info.Name };
            if (context.QueryBool("includeStatistics"))
            {
                answer.TotalContacts = group.Contacts.Count;
                answer.TotalContactsWithPhoneNumber = group.Contacts.Count(c => PhoneNumber.Fix(Account.Value(c, "PhoneNumber")) != string.Empty);
                answer.TotalContactsWithEmail = group.Contacts.Count(c => Text.EmailAddressRx.IsMatch(Account.Value(c, "Email") ?? string.Empty));
                answer.LastAddedContactDateTime = group.Info.LastAddedContactDateTime;
                answer.LastSmsSendingDateTime = group.Info.LastSmsSendingDateTime;
                answer.LastEmailSendingDateTime = group.Info.LastEmailSendingDateTime;
            }

            if (context.QueryBool("includeFilters"))
            {
                answer.Filters = new List<FilterResponse>();
            }

            if (context.QueryBool("includeColumns"))
            {
                answer.Columns = group.Columns;
            }

            return answer;
        }

        private static void MapColumns(WebApplication app, Account account)
        {
            app.Get("/contactGroups/{id}/columns", context => context.Page(account.Group(context.Route("id")).Columns));
            app.Get("/contactGroups/{id}/columns/{index}", context => Column(context, account.Group(context.Route("id"))));
            app.Post("/contactGroups/{id}/columns", context =>
            {
                var group = account.Group(context.Route("id"));
                var request = context.Body<AddContactGroupColumnRequest>(true);
                var column = new ContactGroupColumnResponse { Title = request.Title, Type = request.Type, State = ContactGroupColumnState.Visible };
                Move(group, column, request.Index ?? group.Columns.Count);
                return column;
            });
            app.Post("/contactGroups/{id}/columns/{index}", context =>
            {
                var group = account.Group(context.Route("id"));
                var column = Column(context, group);
                var request = context.Body<UpdateContactGroupColumnRequest>();
                if (!string.IsNullOrEmpty(request.Title))
                {
                    foreach (var contact in group.Contacts)
                    {
                        if (contact.Data.Remove(column.Title, out var value))
                        {
                            contact.Data[request.Title] = value;
                        }
                    }

                    column.Title = request.Title;
                }

                if (request.Index.HasValue)
                {
                    group.Columns.Remove(column);
                    Move(group, column, request.Index.Value);
                }

                return column;
            });
            app.Post("/contactGroups/{id}/columns/{index}/delete", context =>
            {
                var group = account.Group(context.Route("id"));
                var column = Column(context, group);
                group.Columns.Remove(column);
                group.Contacts.ForEach(c => c.Data.Remove(column.Title));
                Move(group, null, 0);
                return null;
            });
        }

        private static ContactGroupColumnResponse Column(HttpContext context, Group group)
        {
            var index = int.TryParse(context.Route("index"), out var i) ? i : -1;
            return index >= 0 && index < group.Columns.Count ? group.Columns[index] : throw new StatusException(StatusCodes.Status404NotFound);
        }

        /// <summary>
        /// Puts the column (where one is given) at the index, kept within the list, and makes each
        /// column's Index its position.
        /// </summary>
        private static void Move(Group group, ContactGroupColumnResponse column, int index)
        {
            if (column != null)
            {
                group.Columns.Insert(Math.Clamp(index, 0, group.Columns.Count), column);
            }

            for (var i = 0; i < group.Columns.Count; i++)
            {
                group.Columns[i].Index = i;
            }
        }

        private static void MapContacts(WebApplication app, Account account)
        {
            app.Post("/contactGroups/{id}/contacts", context =>
            {
                var group = account.Group(context.Route("id"));
                var data = ColumnData(group, context.Body<ContactRequest>(true));
                var contact = new ContactResponse { Id = Http.NewId(), Data = data.ToDictionary(p => p.Key, p => (object)p.Value) };
                group.Contacts.Add(contact);
                group.Info.LastAddedContactDateTime = DateTime.UtcNow;
                return Flagged(account, contact);
            });
            app.Get("/contactGroups/{id}/contacts", context =>
            {
                var query = context.Query("searchQuery");
                var contacts = account.Group(context.Route("id")).Contacts
                    .Where(c => Http.Matches(query, c.Data.Values.Select(v => v?.ToString()).ToArray()));
                return context.Page(context.Ordered(contacts, Account.Value).Select(c => Flagged(account, c)));
            });
            app.Get("/contacts/{id}", context => Flagged(account, account.Contact(context.Route("id")).Contact));
            app.Post("/contacts/{id}", context =>
            {
                var (group, contact) = account.Contact(context.Route("id"));
                foreach (var pair in ColumnData(group, context.Body<ContactRequest>()))
                {
                    contact.Data[pair.Key] = pair.Value;
                }

                account.ResolvedTypos.Remove(contact.Id);
                return Flagged(account, contact);
            });
            app.Post("/contacts/{id}/delete", context =>
            {
                var (group, contact) = account.Contact(context.Route("id"));
                return group.Contacts.Remove(contact);
            });
            app.Post("/contactGroups/{id}/contacts/{contactId}/delete", context =>
            {
                var group = account.Group(context.Route("id"));
                return group.Contacts.Remove(Http.Find(group.Contacts, c => c.Id == context.Route("contactId")));
            });
        }

        /// <summary>
        /// The request's data, whose keys must all be column titles of the group, else 400.
        /// </summary>
        private static IDictionary<string, string> ColumnData(Group group, ContactRequest request)
        {
            if (request.Data == null || request.Data.Keys.Any(key => group.Columns.All(c => c.Title != key)))
            {
                throw new StatusException(StatusCodes.Status400BadRequest);
            }

            return request.Data;
        }

        private static ContactResponse Flagged(Account account, ContactResponse contact)
        {
            contact.PhoneNumberInBlackList = account.PhoneBlackListed(PhoneNumber.Fix(Account.Value(contact, "PhoneNumber")));
            contact.EmailInBlackList = account.EmailBlackListed(Account.Value(contact, "Email"));
            return contact;
        }

        private static void MapTypos(WebApplication app, Account account)
        {
            app.Get("/contactGroups/{id}/typos", context =>
            {
                var query = context.Query("searchQuery");
                var typos = Typos(account, account.Group(context.Route("id")))
                    .Where(t => Http.Matches(query, t.SourceFirstName, t.SourceLastName, t.SourceMiddleName));
                return context.Page(context.Ordered(typos, (t, key) => typeof(TypoResponse).GetProperty(key)?.GetValue(t)));
            });
            app.Get("/contactGroups/{id}/typos/{contactId}", context => Typo(context, account));
            app.Post("/contactGroups/{id}/typos/{contactId}/approve", context =>
            {
                var typo = Typo(context, account);
                return Resolve(account, typo.ContactId, typo.CleanedFirstName, typo.CleanedLastName, typo.CleanedMiddleName);
            });
            app.Post("/contactGroups/{id}/typos/{contactId}/custom", context =>
            {
                var typo = Typo(context, account);
                var request = context.Body<ApproveTypoWithCustomCorrectionRequest>();
                return Resolve(account, typo.ContactId, request.CleanedFirstName, request.CleanedLastName, request.CleanedMiddleName);
            });
        }

        /// <summary>
        /// A typo for each contact of the group whose first, last or middle name differs from its
        /// clean form, unless it was resolved since the contact's last update.
        /// </summary>
        private static IEnumerable<TypoResponse> Typos(Account account, Group group)
        {
            return group.Contacts
                .Where(c => !account.ResolvedTypos.Contains(c.Id))
                .Select(c => new TypoResponse
                {
                    ContactId = c.Id,
                    SourceFirstName = Account.Value(c, "FirstName"),
                    SourceLastName = Account.Value(c, "LastName"),
                    SourceMiddleName = Account.Value(c, "MiddleName"),
                    CleanedFirstName = CleanName(Account.Value(c, "FirstName")),
                    CleanedLastName = CleanName(Account.Value(c, "LastName")),
                    CleanedMiddleName = CleanName(Account.Value(c, "MiddleName"))
                })
                .Where(t => t.SourceFirstName != t.CleanedFirstName || t.SourceLastName != t.CleanedLastName || t.SourceMiddleName != t.CleanedMiddleName);
        }

        private static TypoResponse Typo(HttpContext context, Account account)
        {
            return Http.Find(Typos(account, account.Group(context.Route("id"))), t => t.ContactId == context.Route("contactId"));
        }

        /// <summary>
        /// Trimmed, inner spaces made one, the first letter upper-case and the rest lower-case.
        /// </summary>
        private static string CleanName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return name;
            }

            var clean = Text.ManyEmptySpacesRx.Replace(name.Trim(), " ");
            return char.ToUpper(clean[0], Text.RuCulture) + clean.Substring(1).ToLower(Text.RuCulture);
        }

        private static ContactResponse Resolve(Account account, string contactId, string firstName, string lastName, string middleName)
        {
            var contact = account.Contact(contactId).Contact;
            foreach (var (key, value) in new[] { ("FirstName", firstName), ("LastName", lastName), ("MiddleName", middleName) })
            {
                if (value != null)
                {
                    contact.Data[key] = value;
                }
            }

            account.ResolvedTypos.Add(contactId);
            return contact;
        }

        /// <summary>
        /// The routes of one blacklist, whose entries are found by their key in the form that
        /// normalize gives, case aside.
        /// </summary>
        private static void MapBlackList<T>(WebApplication app, string path, List<T> list, Func<string, string> normalize,
            Func<T, string> key, Func<T, string> comments, Func<T, DateTime> added, Func<HttpContext, T> create, Action<T, HttpContext> update)
            where T : class
        {
            bool Is(T entry, string value) => string.Equals(key(entry), value, StringComparison.OrdinalIgnoreCase);
            T Entry(HttpContext context) => Http.Find(list, e => Is(e, normalize(context.Route("key"))));

            app.Post(path, context =>
            {
                var entry = create(context);
                list.RemoveAll(e => Is(e, key(entry)));
                list.Add(entry);
                return entry;
            });
            app.Get(path + "/{key}", Entry);
            app.Get(path, context => context.Page(list.Where(e =>
                Http.Matches(context.Query("searchString"), key(e), comments(e)) && context.InDates(added(e)))));
            app.Post(path + "/{key}", context =>
            {
                var entry = Entry(context);
                update(entry, context);
                return entry;
            });
            app.Post(path + "/{key}/delete", context => list.Remove(Entry(context)));
        }

        private static string NotEmpty(string value)
        {
            return value != string.Empty ? value : throw new StatusException(StatusCodes.Status400BadRequest);
        }
    }
}
