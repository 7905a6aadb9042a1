namespace SelleVik.Zaldator.Api.Client.Models
{
    /// <summary>
    ///     Описание фильтра для контактов.
    /// </summary>
    public class ContactsFilter
    {
        /// <summary>
        ///     Поле, по которому нужно осуществить фильтрацию.
        /// </summary>
        public string Field { get; set; }

        /// <summary>
        ///     Оператор сравнения.
        /// </summary>
        public FilterOperator Operator { get; set; }

        /// <summary>
        ///     Значение.
        /// </summary>
        public string Value { get; set; }
    }
}
