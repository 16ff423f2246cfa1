/*
 * Holds a message body whose ContentType is serialized as the string "Text" or "HTML", chosen from
 * the enum.
 */
namespace Helpers.ExchangeAPI.Outlook
{
    public enum BodyContentType
    {
        Text,
        HTML
    }
    public class Body
    {
        public string ContentType { get; private set; }
        public string Content { get; private set; }

        public Body(BodyContentType contentType, string content)
        {
            // Any enum value other than Text maps to "HTML".
            ContentType = contentType.Equals(BodyContentType.Text) ? "Text" : "HTML";
            Content = content;
        }
    }
}
