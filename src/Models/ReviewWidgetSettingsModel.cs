using System.Collections.Generic;

namespace SelleVik.Zaldator.Api.Client.Models
{
    /// <summary>
    ///     Модель с настройками виджета с отзывами.
    /// </summary>
    public class ReviewWidgetSettingsModel
    {
        /// <summary>
        ///     Тип виджета.
        /// </summary>
        public string ReviewWidgetType { get; set; }

        /// <summary>
        ///     Необходимо ли показывать рейтинг.
        /// </summary>
        public bool ShowOverallRating { get; set; }

        /// <summary>
        ///     Необходимо ли показывать даты оставления отзывов.
        /// </summary>
        public bool ShowReviewDate { get; set; }

        /// <summary>
        ///     Цвет фона виджета.
        /// </summary>
        public string BackgroundColor { get; set; }

        /// <summary>
        ///     Цвет текста.
        /// </summary>
        public string TextColor { get; set; }

        /// <summary>
        ///     Идентификатор элемента, в котором будет показываться отзыв.
        /// </summary>
        public string ElementId { get; set; }

        /// <summary>
        ///     Перечень URL-правил вывода виджета.
        /// </summary>
        public List<ReviewWidgetDisplayRule> DisplayRules { get; set; }
    }
}
