/*
 * Removes password protection from PDF bytes by trying the passwords stored in the session's login
 * data. Input that is null, cannot be loaded, is not encrypted, or opens with none of the
 * passwords is returned unchanged.
 */
using GdPicture14;
using drateTro.Session;
using System.Linq;

namespace drateTro.UserControls
{
    public class MyGdPictureExtension
    {
        public static byte[] RemoveEncrpytion(byte[] content)
        {
            /* sind in App eingegeben*/
            if (content == null) return content;
            var passwords = MySession.UserLoginZusatzdaten.PdfPasswoerter;

            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(content))
            {
                ms.Seek(0, System.IO.SeekOrigin.Begin); //sonst kann er nicht lesen

                GdPicturePDF gdPicturePDF = new GdPicturePDF();
                if (gdPicturePDF.LoadFromStream(ms, false) == GdPictureStatus.OK)
                {
                    if (gdPicturePDF.IsEncrypted() == false)
                    {
                        /* nicht geschützt*/
                        return content;
                    }
                    else
                    {
                        // Passwords are tried in list order, and the first one accepted decides
                        // the output.
                        foreach (var password in passwords)
                        {
                            if (gdPicturePDF.SetPassword(password) == GdPictureStatus.OK)
                            {
                                /* save as exported data*/
                                System.IO.MemoryStream ms2 = new System.IO.MemoryStream();
                                // Writes an unencrypted copy into a new stream and returns its
                                // bytes.
                                gdPicturePDF.SaveToStream(ms2, PdfEncryption.PdfEncryptionNone, "", "", true, true, true, true, true, true, true, true);

                                ms2.Seek(0, System.IO.SeekOrigin.Begin);
                                return ms2.ToArray();
                            }
                        }
                    }
                }
            }

            // Reached when loading fails or when no password is accepted.
            return content;
        }
    }
}
