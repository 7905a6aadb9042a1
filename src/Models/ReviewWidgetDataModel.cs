using System.Collections.Generic;

namespace SelleVik.Zaldator.Api.Client.Models
{
    /// <summary>
    ///     Модель с данными виджета отзывов.
    /// </summary>
    public class ReviewWidgetDataModel
    {
        /// <summary>
        ///     Настройки виджета отзывов.
        /// </summary>
        public ReviewWidgetSettingsModel ReviewWidgetSettings { get; set; }

        /// <summary>
        ///     Коллекция отзывов для виджета отзывов.
        /// </summary>
        public List<ReviewWidgetReviewModel> ReviewWidgetReviews { get; set; }
    }
}
