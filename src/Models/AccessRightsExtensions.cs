using System;
using System.Collections.Generic;

namespace SelleVik.Zaldator.Api.Client.Models
{
    /// <summary>
    /// Расширения для разбивки битмаски полей на масиив.
    /// </summary>
    public static class AccessRightsExtensions
    {
        /// <summary>
        /// Разбивает битмаску прав доступа на массив.
        /// </summary>
        /// <param name="accessRights">
        /// Права доступа.
        /// </param>
        /// <returns>
        /// Массив прав доступа если они не null,
        /// иначе null.
        /// </returns>
        public static IList<AccessRights> GetAccessRightsArray(this AccessRights? accessRights)
        {
            if (accessRights == null)
            {
                return null;
            }

            var accessrights = new List<AccessRights>();

            foreach (AccessRights right in Enum.GetValues(typeof(AccessRights)))
            {
                if ((accessRights.Value).HasFlag(right))
                {
                    accessrights.Add(right);
                }
            }

            return accessrights;
        }

        /// <summary>
        /// Разбивает битмаску прав доступа на массив.
        /// </summary>
        /// <param name="accessRights">
        /// Права доступа.
        /// </param>
        /// <returns>
        /// Массив прав доступа если они не null,
        /// иначе null.
        /// </returns>
        public static IList<AccessRights> GetAccessRightsArray(this AccessRights accessRights)
        {
            return ((AccessRights?)accessRights).GetAccessRightsArray();
        }

        /// <summary>
        /// Разбивает битмаску прав доступа на массив строк с именами прав доступа.
        /// </summary>
        /// <param name="accessRights">
        /// Права доступа.
        /// </param>
        /// <returns>
        /// Массив строк с именами прав доступа, если они не пусты,
        /// иначе null.
        /// </returns>
        public static IList<string> GetAccessRightsStringArray(this AccessRights? accessRights)
        {
            if (accessRights == null)
            {
                return null;
            }

            var accessrights = new List<string>();

            foreach (AccessRights right in Enum.GetValues(typeof(AccessRights)))
            {
                if ((accessRights.Value).HasFlag(right))
                {
                    accessrights.Add(right.ToString());
                }
            }

            return accessrights;
        }

    }
}
