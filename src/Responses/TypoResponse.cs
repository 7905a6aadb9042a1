/*
 * Pairs a contact's source name parts and sex with their cleaned versions. Sex is nullable on both
 * sides, unlike the plain bool in ApproveTypoWithCustomCorrectionRequest.
 */
namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class TypoResponse
    {
        public string ContactId { get; set; }

        public string SourceFirstName { get; set; }

        public string SourceLastName { get; set; }

        public string SourceMiddleName { get; set; }

        public bool? SourceSex { get; set; }

        public string CleanedFirstName { get; set; }

        public string CleanedLastName { get; set; }

        public string CleanedMiddleName { get; set; }

        public bool? CleanedSex { get; set; }
    }
}
