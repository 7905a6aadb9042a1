/*
 * Cost estimate for one SMS: segment count, text length, price and the cleaned text.
 */
namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class SingleSmsCostResponse
    {
        public int SegmentsCount { get; set; }

        public int TextLength { get; set; }

        public decimal Cost { get; set; }
        
        public string CleanedText { get; set; }
    }
}
