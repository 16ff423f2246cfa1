/*
 * Holds a send attempt's outcome: a success flag, the raw response text and error text, all set
 * only by the constructor.
 */
namespace Helpers
{
    public class SendResult
    {
        public bool Result { get; private set; }
        public string ErrorInfo { get; private set; }
        public string RawResult { get; private set; }
        public SendResult(bool result, string raw, string errorinfo)
        {
            this.Result = result;
            this.RawResult = raw;
            this.ErrorInfo = errorinfo;

        }
    }
}
