namespace SelleVik.Zaldator.Api.Client.Requests
{
    public enum RussianTimeZone
    {
        /// <summary>
        /// Часовой пояс по умолчанию для учётной записи
        /// </summary>
        UZS = -1,

        /// <summary>
        /// Московское время (UTC+03)
        /// </summary>
        MSK,

        /// <summary>
        /// Екатеринбургское время (UTC+05)
        /// </summary>
        YEKT = 2,

        /// <summary>
        /// Омское время (UTC+06)
        /// </summary>
        OMST,

        /// <summary>
        /// Красноярское время (UTC+07)
        /// </summary>
        KRAT,

        /// <summary>
        /// Иркутское время (UTC+08)
        /// </summary>
        IRKT,

        /// <summary>
        /// Якутское время (UTC+09)
        /// </summary>
        YAKT,

        /// <summary>
        /// Владивостокское время (UTC+10)
        /// </summary>
        VLAT,

        /// <summary>
        /// Магаданское время (UTC+11)
        /// </summary>
        MAGT
    }
}
