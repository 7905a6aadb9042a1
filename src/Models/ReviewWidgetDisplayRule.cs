namespace SelleVik.Zaldator.Api.Client.Models
{
    /// <summary>
    ///     Правило для вывода виджета отзывов.
    /// </summary>
    public class ReviewWidgetDisplayRule
    {
        /// <summary>
        ///     Действие при срабатывании правила.
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        ///     URL-правило.
        /// </summary>
        public string UrlRule { get; set; }

        /// <summary>
        ///     URL-значение.
        /// </summary>
        public string UrlValue { get; set; }
    }
}
