using System;
using System.Net;
using System.Net.Http;
using Helpers.ExchangeAPI.Outlook;

namespace Helpers.ExchangeAPI
{
    public sealed class ExchangeAPI
    {
        private readonly ExchangeConfig _ExchangeConfig = null;
        private string _ExchangeAPIUrl => "https://" + _ExchangeConfig.ExchangeServer+ "/api/v2.0/";
        /// <summary>
        /// Each public method checks this flag first and throws NotImplementedException when it is
        /// false.
        /// </summary>
        private bool _BasicAuthentication = true;

        public ExchangeAPI(ExchangeConfig exchangeConfig)
        {
            // A null config is rejected here, so the methods below read _ExchangeConfig without
            // null checks.
            _ExchangeConfig = exchangeConfig ?? throw new ArgumentNullException("exchangeConfig", "ExchangeConfig missing");
        }

        /// <summary>
        /// Returns the body of the GET unparsed. GetStringAsync throws HttpRequestException on a
        /// non-success status, and GetResult rethrows it directly rather than wrapping it in an
        /// AggregateException.
        /// </summary>
        public string GetSentMessagesSync()
        {
            if (!_BasicAuthentication) { throw new NotImplementedException("only Basic Authentication is supported"); }
            using (var handler = new HttpClientHandler())
            {
                handler.Credentials = new NetworkCredential() { UserName = _ExchangeConfig.ExchangeUserDomainName, Password = _ExchangeConfig.ExchangeUserPassword };

                var client = new HttpClient(handler);
                client.BaseAddress = new Uri(_ExchangeAPIUrl);
                string requestURL = _ExchangeAPIUrl + "me/MailFolders/sentitems/messages";
                var task = client.GetStringAsync(requestURL);
                return task.GetAwaiter().GetResult();
            }

        }
        /// <summary>
        /// Blocks until the POST completes. A 2xx status gives SendResult(true, body, ""), and any
        /// other status gives SendResult(false, "", reason phrase). Network failures still escape
        /// as exceptions.
        /// </summary>
        public SendResult SendAndSaveSync(MessageItem messageitem)
        {
            if (!_BasicAuthentication) { throw new NotImplementedException("only Basic Authentication is supported"); }
            using (var handler = new HttpClientHandler())
            {
                handler.Credentials = new NetworkCredential() { UserName = _ExchangeConfig.ExchangeUserDomainName, Password = _ExchangeConfig.ExchangeUserPassword };

                var client = new HttpClient(handler);
                string requestURL = _ExchangeAPIUrl + "me/sendmail";
                using (var content = messageitem.JSONContent())
                {
                    // Labels the payload as application/json, the media type the endpoint reads.
                    content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                    var task = client.PostAsync(requestURL, content);
                    var response = task.GetAwaiter().GetResult();
                    // The finally block disposes the response even if reading the body throws.
                    try
                    {
                        if (response.IsSuccessStatusCode)
                        {
                            var result = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                            return new SendResult(true, result, "");
                        }
                        else
                        {
                            return new SendResult(false, "", response.ReasonPhrase);
                        }
                    }
                    finally
                    {
                        if (response != null) response.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same request and result mapping as SendAndSaveSync. ConfigureAwait(false) lets
        /// the continuations run without the caller's synchronization context.
        /// </summary>
        public async System.Threading.Tasks.Task<SendResult> SendAndSaveAsync(MessageItem messageitem)
        {
            if (!_BasicAuthentication) { throw new NotImplementedException("only Basic Authentication is supported"); }
            using (var handler = new HttpClientHandler())
            {
                handler.Credentials = new NetworkCredential() { UserName = _ExchangeConfig.ExchangeUserDomainName, Password = _ExchangeConfig.ExchangeUserPassword };

                var client = new HttpClient(handler);
                string requestURL = _ExchangeAPIUrl + "me/sendmail";
                using (var content = messageitem.JSONContent())
                {
                    content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                    // The response is disposed only after the body has been read into result.
                    using (var response = await client.PostAsync(requestURL, content).ConfigureAwait(false))
                    {
                        if (response.IsSuccessStatusCode)
                        {
                            var result = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            return new SendResult(true, result, "");
                        }
                        else
                        {
                            return new SendResult(false, "", response.ReasonPhrase);
                        }
                    }
                }
            }
        }
    }
}
