using System.ComponentModel.DataAnnotations;
using SelleVik.Zaldator.Api.Client.Models;
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class SearchableCollectionRequest : CollectionRequest
    {
        /// <summary>
        /// Строка фильтрации для получения телефонов или групп со схожими названиями.
        /// </summary>
        [StringLength(30, MinimumLength = 1)]
        public string SearchQuery { get; set; }

        /// <summary>
        /// Сортируем сначала по полю заказа, затем по полю JSON если тип содержимого "Список контактов". Если не указан, то отправку идёт по порядку их добавления.
        /// </summary>
        [StringLength(30, MinimumLength = 1)]
        public string OrderBy { get; set; }

        /// <summary>
        /// Направление сортировки Asc - по ворастанию, Desc убывающие. Если не указать, то Asc.
        /// </summary>
        public OrderDestination? OrderDestination { get; set; }
    }
}
