/*
 * Holds a mail subject and body as two strings that start empty. Clear resets both, and the
 * CopyFrom overloads take them from another instance or from the first entry of a list.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn
{
    public class DataMailMessage : BindableBase
    {
        #region Private Felder
        private string _subject = "";
        private string _body =  "";
        #endregion Private Felder

        public DataMailMessage()
        {
            Clear();
        }

        #region Public Methoden
        public virtual void Clear()
        {
            Subject = "";
            Body = "";
        }

        /// <summary>
        /// A null source clears this instance instead of leaving the old text in place.
        /// </summary>
        public void CopyFrom(DataMailMessage source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            Subject = source.Subject;
            Body = source.Body;
        }
        /// <summary>
        /// Only liste[0] is used, and a null or empty list clears this instance. With three
        /// entries, for example, the last two are ignored.
        /// </summary>
        public void CopyFrom(List<DataMailMessage> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public string Subject
        {
            get => _subject;
            set => SetProperty(ref _subject, value);
        }

        public string Body
        {
            get => _body;
            set => SetProperty(ref _body, value);
        }
        #endregion Public Methoden
    }
}
