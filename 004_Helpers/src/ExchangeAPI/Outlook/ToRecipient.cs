/*
 * Wraps an EmailAddress as one To entry, so the JSON nests it as EmailAddress.Address.
 */
using System;

namespace Helpers.ExchangeAPI.Outlook
{
    public class ToRecipient
    {
        public EmailAddress EmailAddress { get; set; }

        public ToRecipient( EmailAddress emailaddress)
        {
            EmailAddress= emailaddress ?? throw new ArgumentNullException("emailaddress", "Email address is missing");            
        }
        /// <summary>
        /// A null string fails at Trim with a NullReferenceException, and valid input is trimmed
        /// here and again in EmailAddress.
        /// </summary>
        public ToRecipient(string emailaddress)
        {
            EmailAddress = new EmailAddress(emailaddress.Trim());
        }
    }
}
