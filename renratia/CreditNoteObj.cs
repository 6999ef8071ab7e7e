/*
 * Adds an HtmlContent string to the inherited success flag and message.
 */
namespace renratia
{
    public class CreditNoteObj:ResponseMessage
    {
        public string HtmlContent { get; set; }
    }
}
