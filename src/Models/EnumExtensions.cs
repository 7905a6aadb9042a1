using System;
using System.ComponentModel;
using System.Reflection;

namespace SelleVik.Zaldator.Api.Client.Models
{
    /// <summary>
    /// Расширения для перечислений.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// Возвращает описание значения перечисления.
        /// </summary>
        /// <param name="value">
        /// Значение перечисления.
        /// </param>
        /// <returns>
        /// Текст атрибута <see cref="DescriptionAttribute"/>, если он задан,
        /// иначе имя значения.
        /// </returns>
        public static string GetDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field?.GetCustomAttribute<DescriptionAttribute>();
            return attribute?.Description ?? value.ToString();
        }
    }
}
