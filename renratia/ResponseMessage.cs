/*
 * Result shape with a success flag and message; CreditNoteObj inherits both.
 */
namespace renratia
{
    public class ResponseMessage
    {
        public bool IsSucceeded { get; set; }
        public string Message { get; set; }
    }
}
