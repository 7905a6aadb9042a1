namespace SelleVik.Zaldator.Api.Client.Models
{
    /// <summary>
    /// Модель для рейтинга заведения.
    /// </summary>
    public class LocationOverviewRatingModel
    {
        /// <summary>
        /// Сервис отзывов.
        /// </summary>
        public string ServiceName { get; set; }

        /// <summary>
        /// Средний рейтинг.
        /// </summary>
        public decimal AverageRating { get; set; }

        /// <summary>
        /// Количество отзывов.
        /// </summary>
        public int TotalReviews { get; set; }
    }
}
