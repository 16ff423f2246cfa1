/*
 * Describes one file attachment in the send payload. The "@odata.type" property name tags it as a
 * file attachment, and ContentType defaults to text/plain.
 */
using Newtonsoft.Json;
using System;
using System.IO;

namespace Helpers.ExchangeAPI.Outlook
{
    public class Attachment
    {
        [JsonProperty("@odata.type")]
        public string dataType { get; set; } = "#Microsoft.OutlookServices.FileAttachment";
        public string Name { get; set; }
        public string ContentType { get; set; } = "text/plain";
        public string ContentBytes { get; set; }

        /// <summary>
        /// No encoding happens here: content goes into ContentBytes exactly as passed.
        /// </summary>
        public Attachment(string name, string content)
        {
            Name = name;
            ContentBytes = content;
        }

        /// <summary>
        /// Reads the whole file into memory and base64-encodes it. Name keeps only the file name
        /// without its directory, and ContentType stays text/plain whatever the file holds.
        /// </summary>
        public Attachment(string filefullname)
        {
            if (!File.Exists(filefullname)) { throw new ArgumentNullException("filefullname", "File " + filefullname + " not found"); }
            Name = Path.GetFileName(filefullname);
            ContentBytes = Convert.ToBase64String(File.ReadAllBytes(filefullname));
        }
    }
}
