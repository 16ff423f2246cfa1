/*
 * Models the message inside the send payload: subject, body, To recipients and attachments,
 * serialized under these property names.
 */
using System;
using System.Collections.Generic;

namespace Helpers.ExchangeAPI.Outlook
{
    public class Message
    {

        public List<ToRecipient> ToRecipients { get; set; } = new List<ToRecipient>();
        public string Subject { get; set; }
        public Body Body { get; set; }
        public List<Attachment> Attachments { get; set; } = new List<Attachment>();

        public Message(string subject, Body body, List<ToRecipient> recipients, List<Attachment> attachments)
        {
            Subject = subject;
            Body = body;
            ToRecipients = recipients ?? throw new ArgumentNullException("recipients", "recipient is missing");
            // Only recipients are required. A null attachments list replaces the default empty
            // list and is then left out of the JSON, because MessageItem ignores nulls.
            Attachments = attachments;
        }
    }
}
