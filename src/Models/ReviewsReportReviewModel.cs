namespace SelleVik.Zaldator.Api.Client.Models
{
    /// <summary>
    /// Модель для отзыва для репорта по отзывам.
    /// </summary>
    public class ReviewsReportReviewModel
    {
        /// <summary>
        /// Название заведения.
        /// </summary>
        public string LocationName { get; set; }

        /// <summary>
        /// Дата оставления отзыва.
        /// </summary>
        public string ReviewDate { get; set; }

        /// <summary>
        /// Сервис оставления отзыва.
        /// </summary>
        public string ReviewSource { get; set; }

        /// <summary>
        /// Имя автора отзыва.
        /// </summary>
        public string AuthorName { get; set; }

        /// <summary>
        /// Оценка отзыва.
        /// </summary>
        public int ReviewRating { get; set; }

        /// <summary>
        /// Текст отзыва.
        /// </summary>
        public string ReviewText { get; set; }
    }
}
