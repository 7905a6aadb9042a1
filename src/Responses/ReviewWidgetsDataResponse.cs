/*
 * Wraps the list of review widget data models returned by the service.
 */
using System.Collections.Generic;
using SelleVik.Zaldator.Api.Client.Models;

namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class ReviewWidgetsDataResponse
    {
        public List<ReviewWidgetDataModel> ReviewWidgets { get; set; }
    }
}
