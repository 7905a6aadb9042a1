/*
 * Describes a sub-account: its login, name, email and position, its access rights as strings, and
 * whether it is blocked.
 */
using System.Collections.Generic;
namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class SubAccountResponse
    {
        public string Login { get; set; }

        public string FullName { get; set; }

        public string Email { get; set; }
        
        public string Position { get; set; }

        public IList<string> AccessRights { get; set; }

        public bool IsBlocked { get; set; }
    }
}
