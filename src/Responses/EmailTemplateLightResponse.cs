/*
 * Brief form of an e-mail template: only its id, name and description.
 */
namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class EmailTemplateLightResponse
    {
        public string Id { get; set; }

        public string Name { get; set; }
        
        public string Description { get; set; }
    }
}
