// Stand-in for Aspose.Email's MapiMessage, a paid package: only the members MsgViewer calls, reading the .msg file with MsgReader.
using System.Collections.Generic;
using System.Linq;
using MsgReader.Outlook;

namespace Aspose.Email.Mapi
{
    public enum MapiRecipientType { MAPI_TO = 1, MAPI_CC = 2 }

    public class MapiRecipient
    {
        public string EmailAddress { get; set; }

        public MapiRecipientType RecipientType { get; set; }
    }

    public class MapiMessage
    {
        public string SenderEmailAddress { get; set; }

        public string DisplayTo { get; set; }

        public string DisplayCc { get; set; }

        public string DisplayBcc { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public List<MapiRecipient> Recipients { get; set; }

        public static MapiMessage FromFile(string path)
        {
            // Recipient types are cast from MsgReader's numbers, a missing type becoming 0, so
            // only 1 and 2 match MAPI_TO and MAPI_CC.
            using (Storage.Message message = new Storage.Message(path))
                return new MapiMessage
                {
                    SenderEmailAddress = message.Sender?.Email,
                    DisplayTo = message.GetMapiProperty("0E04") as string,
                    DisplayCc = message.GetMapiProperty("0E03") as string,
                    DisplayBcc = message.GetMapiProperty("0E02") as string,
                    Subject = message.Subject,
                    Body = message.BodyText,
                    Recipients = message.Recipients.Select(r => new MapiRecipient { EmailAddress = r.Email, RecipientType = (MapiRecipientType)r.Type.GetValueOrDefault() }).ToList()
                };
        }
    }
}
