/*
 * Extends Result with the service's response code and message, plus the retailer parameters. Only
 * the file-update parser fills the retailer parameters; the other parsers leave them null.
 */
namespace SydaTix
{
    public class TransactionResult: Result
    {
        private string _responseCode = string.Empty;
        public string ResponseCode
        {
            get { return _responseCode; }
            set { _responseCode = value; }
        }
        private string _message = string.Empty;
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
        private RetailerParametersXml _retailerParameters;
        public RetailerParametersXml RetailerParameters
        {
            get { return _retailerParameters; }
            set { _retailerParameters = value; }

        }

    }
}
