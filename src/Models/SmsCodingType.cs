/*
 * SMS text encoding choices: the GSM alphabet (zero) or Unicode.
 */
namespace SelleVik.Zaldator.Api.Client.Models
{
    public enum SmsCodingType
    {
        GSM,
        Unicode
    }
}
