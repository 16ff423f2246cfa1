/*
 * Wraps one address and trims surrounding whitespace when it is constructed.
 */
namespace Helpers.ExchangeAPI.Outlook
{
    public class EmailAddress
    {
        public string Address { get; private set; }

        public EmailAddress(string emailaddress)
        {
            Address = emailaddress.Trim();
        }
    }
}
