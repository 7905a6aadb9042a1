namespace SelleVik.Zaldator.Api.Client.Models
{
    /// <summary>
    ///     Модель отзыва для виджета с отзывами.
    /// </summary>
    public class ReviewWidgetReviewModel
    {
        /// <summary>
        ///     Сервис отзывов.
        /// </summary>
        public string ReviewService { get; set; }

        /// <summary>
        ///     Иконка для сервиса.
        /// </summary>
        public string ReviewServiceIcon { get; set; }

        /// <summary>
        ///     Средняя оценка.
        /// </summary>
        public decimal OverallRating { get; set; }

        /// <summary>
        ///     Имя автора отзыва.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     Аватар автора отзыва.
        /// </summary>
        public string AvatarUrl { get; set; }

        /// <summary>
        ///     Оценка отзыва.
        /// </summary>
        public int Rating { get; set; }

        /// <summary>
        ///     Дата отзыва.
        /// </summary>
        public string Date { get; set; }

        /// <summary>
        ///     Текст отзыва.
        /// </summary>
        public string Text { get; set; }
    }
}
