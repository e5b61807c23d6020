/*
 * Holds one ticket author entry as a bindable object, made of an integer reference, a name,
 * optional image bytes and a current-author flag; Clear resets these, and CopyFrom takes them from
 * another entry or from the first entry of a list.
 */
using System.Collections.Generic;

namespace privoRo.Lohn.Tickets
{
    public class DataBridalorTicketAuthorClient : Global.BindableBase
    {
        private int _fkInternetMandantLohnMitarbeiterLfdNr = 0;
        private string _mitarbeitername = "";
        private byte[] _imageContent = null;
        private bool _isCurrentAuthor = false;

        public DataBridalorTicketAuthorClient()
        {
            Clear();
        }

        public void Clear()
        {
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            Mitarbeitername = "";
            // ImageContent is reset to null, not to an empty array, so code reading it must allow
            // for a missing image.
            ImageContent = null;
            IsCurrentAuthor = false;
        }

        public void CopyFrom(DataBridalorTicketAuthorClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            Mitarbeitername = source.Mitarbeitername;
            // The same array reference is handed to the setter and no copy of the bytes is made
            // here, so both entries refer to one array.
            ImageContent = source.ImageContent;
            IsCurrentAuthor = source.IsCurrentAuthor;
        }

        /// <summary>
        /// A null or empty list clears this entry; otherwise only liste[0] is copied.
        /// </summary>
        public void CopyFrom(List<DataBridalorTicketAuthorClient> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }

        public string Mitarbeitername
        {
            get { return _mitarbeitername; }
            set { SetProperty(ref _mitarbeitername, value); }
        }

        public bool IsCurrentAuthor
        {
            get { return _isCurrentAuthor; }
            set { SetProperty(ref _isCurrentAuthor, value); }
        }

        public byte[] ImageContent
        {
            get { return _imageContent; }
            set { SetProperty(ref _imageContent, value); }
        }
    }
}
