/*
 * Carries the identity fields that the payment service sends back, along with the authorization
 * number and the update-file flag. Transaction fills it from parsed replies, and TransactionResult
 * extends it with a response code, a message and retailer parameters.
 */
namespace SydaTix
{
    public class Result
    {
        /// <summary>
        /// Every field starts as an empty string, so a result that no parser has filled still
        /// returns text from its getters.
        /// </summary>
        private string _clientRequestId = string.Empty;
        public string ClientRequestId
        {
            get { return _clientRequestId; }
            set { _clientRequestId = value; }
        }

        private string _clientRequestCode = string.Empty;
        public string ClientRequestCode
        {
            get { return _clientRequestCode; }
            set { _clientRequestCode = value; }
        }

        /// <summary>
        /// Stored as text here, although Transaction holds the same identifier as an int; the
        /// parsers copy the reply text or call ToString.
        /// </summary>
        private string _weltezoMId = string.Empty;
        public string WeltezoMId
        {
            get { return _weltezoMId; }
            set { _weltezoMId = value; }
        }

        private string _manufacturerId = string.Empty;
        public string ManufacturerId
        {
            get { return _manufacturerId; }
            set { _manufacturerId = value; }
        }

        private string _manufacturerVersion = string.Empty;
        public string ManufacturerVersion
        {
            get { return _manufacturerVersion; }
            set { _manufacturerVersion = value; }
        }

        private string _requestUniqueId = string.Empty;
        public string RequestUniqueId
        {
            get { return _requestUniqueId; }
            set { _requestUniqueId = value; }
        }

        private string _authorizationNumber = string.Empty;
        public string AuthorizationNumber
        {
            get { return _authorizationNumber; }
            set { _authorizationNumber = value; }
        }

        private string _requiredUpdateFile = string.Empty;
        public string RequiredUpdateFile
        {
            get { return _requiredUpdateFile; }
            set { _requiredUpdateFile = value; }
        }

    }
}
