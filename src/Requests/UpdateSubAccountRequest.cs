namespace SelleVik.Zaldator.Api.Client.Requests
{
    /// <summary>
    /// Модель параметров для запроса обновления существующего субаккаунта.
    /// </summary>
    public class UpdateSubAccountRequest : SubAccountResponseBase
    {
        /// <summary>
        /// Основной E-mail доступа.
        /// </summary>
        public string Email { get; set; }
    }
}
