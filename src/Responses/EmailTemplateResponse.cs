/*
 * Full e-mail template content: name, description, HTML body and subject, each with an alternative
 * form, and creation date.
 */
using System;

namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class EmailTemplateResponse
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public string BodyHtml { get; set; }
        
        public string AlternativeBodyHtml { get; set; }

        public DateTime CreatedDate { get; set; }

        public string Subject { get; set; }

        public string AlternativeSubject { get; set; }
    }
}
