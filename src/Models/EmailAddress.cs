namespace SelleVik.Zaldator.Api.Client.Models
{
    /// <summary>
    ///     Модель электронного адреса.
    /// </summary>
    public class EmailAddress
    {
        /// <summary>
        ///     Электронный адрес.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        ///     Название.
        /// </summary>
        public string Name { get; set; }
    }
}
