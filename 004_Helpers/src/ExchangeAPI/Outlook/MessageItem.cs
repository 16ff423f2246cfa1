/*
 * Top-level payload for sendmail: it wraps a Message together with the SaveToSentItems flag and
 * serializes itself to compact JSON.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;

namespace Helpers.ExchangeAPI.Outlook
{
    public sealed class MessageItem
    {
        public Message Message { get; private set; }
        public bool SaveToSentItems { get; private set; }       

        /// <summary>
        /// SaveToSentItems is sent as false unless the caller passes true.
        /// </summary>
        public MessageItem(Message message, bool saveToSentItems = false)
        {
            Message = message ?? throw new ArgumentNullException("message", "Message is missing");
            
            SaveToSentItems = saveToSentItems;
        }

        public string AsString()
        {
            // NullValueHandling.Ignore drops null properties, such as a missing Subject or
            // Attachments, instead of emitting JSON nulls.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Formatting.None, new Newtonsoft.Json.JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        }
        /// <summary>
        /// Returns a new StringContent on each call, and the caller disposes it.
        /// </summary>
        public StringContent JSONContent() => new StringContent(AsString(), Encoding.UTF8, "application/json");

    }
}
