using System;
using System.Collections.Generic;
using System.Linq;

namespace SelleVik.Zaldator.Api.Client.Models
{
    /// <summary>
    /// Мобильные операторы.
    /// </summary>
    public static class MobileOperators
    {
        /// <summary>
        /// Возможные операторы мобильной связи.
        /// </summary>
        public static readonly Dictionary<MobileOperator, string> MobileOperatorDictionary = Enum
                                                        .GetValues(typeof(MobileOperator))
                                                        .Cast<MobileOperator>()
                                                        .ToDictionary(o => o, o => o.GetDescription());

        /// <summary>
        /// Возможные операторы мобильной связи.
        /// </summary>
        public static readonly Dictionary<int, string> MobileOperatorNameDictionary = new Dictionary<int, string>
        {
            { 0, "Не определён" },
            { 1, "МТС" },
            { 2, "МегаФон" },
            { 3, "Билайн" },
            { 4, "ТЕЛЕ2" },
            { 5, "Скай Линк" },
            { 6, "Ростелеком" },
            { 7, "МОТИВ" },
            { 8, "СМАРТС" },
            { 9, "Йота" },
            { 100, "Операторы Украины" },
            { 10000, "Другой оператор" }
        };
    }
}
