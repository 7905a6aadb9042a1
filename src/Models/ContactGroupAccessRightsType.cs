/*
 * StringEnumConverter makes Json.NET write member names such as "Include" instead of numbers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SelleVik.Zaldator.Api.Client.Models
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ContactGroupAccessRightsType
    {
        All,
        Include,
        Exclude
    }
}
