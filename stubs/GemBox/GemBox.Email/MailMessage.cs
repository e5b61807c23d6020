// Stand-in for GemBox.Email (licence call and reading a mail's attachments), handing on to MsgReader.
using System;
using System.Collections.Generic;
using System.IO;
using OutlookStorage = MsgReader.Outlook.Storage;

namespace GemBox.Email
{
    /// <summary>Licence call of the program's start; the stand-in neither checks nor keeps the key.</summary>
    public static class ComponentInfo
    {
        public static void SetLicense(string serialKey) { }
    }

    /// <summary>An Outlook .msg mail: its date and its file attachments.</summary>
    public sealed class MailMessage
    {
        public DateTime Date { get; private set; }

        public List<Attachment> Attachments { get; } = new List<Attachment>();

        public static MailMessage Load(string path)
        {
            using (var msg = new OutlookStorage.Message(path))
            {
                var mail = new MailMessage { Date = (msg.SentOn ?? msg.ReceivedOn)?.LocalDateTime ?? DateTime.MinValue };
                foreach (var item in msg.Attachments)
                {
                    if (item is OutlookStorage.Attachment file)
                        mail.Attachments.Add(new Attachment(file.FileName, file.Data));
                }
                return mail;
            }
        }
    }

    public sealed class Attachment
    {
        internal Attachment(string fileName, byte[] data)
        {
            FileName = fileName;
            Data = new MemoryStream(data ?? Array.Empty<byte>(), false);
        }

        public string FileName { get; }

        public MemoryStream Data { get; }
    }
}
