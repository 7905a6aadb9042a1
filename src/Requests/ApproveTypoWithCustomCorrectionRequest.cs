/*
 * Supplies the cleaned first, last and middle names and sex to store when a typo is approved with
 * a custom correction.
 */
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class ApproveTypoWithCustomCorrectionRequest
    {
        public string CleanedFirstName { get; set; }

        public string CleanedLastName { get; set; }

        public string CleanedMiddleName { get; set; }

        public bool CleanedSex { get; set; }
    }
}
