/*
 * Holds one absence master entry as seen on the remote time-recording side: an external key, a
 * label and a remark. All three are strings that start and reset as empty strings. CopyFrom takes
 * the three strings from another instance or from the first list entry.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml.Serialization;
using privoRo.Global;

namespace privoRo.Lohn.ZeiterfassungGateway
{
    public class DataZeiterfassungFehlzeitenStammRemote : BindableBase
	{
        private string _schluesselExtern = "";
        private string _beschriftung = "";
        private string _bemerkung = "";

        public DataZeiterfassungFehlzeitenStammRemote() => Clear();

        public void Clear()
        {
            SchluesselExtern = "";
            Beschriftung = "";
            Bemerkung = "";
        }

        /// <summary>
        /// Three string assignments. .NET strings are immutable, so sharing them between instances
        /// cannot carry later changes from one to the other.
        /// </summary>
        public void CopyFrom(DataZeiterfassungFehlzeitenStammRemote source)
        {
            if(source == null)
            {
                Clear();
                return;
            }
            SchluesselExtern = source.SchluesselExtern;
            Beschriftung = source.Beschriftung;
            Bemerkung = source.Bemerkung;
        }

        /// <summary>
        /// A null or empty list clears all three strings. Otherwise only the first entry is used.
        /// </summary>
        public void CopyFrom(List<DataZeiterfassungFehlzeitenStammRemote> liste)
        {
            if(liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public string SchluesselExtern { get => _schluesselExtern; set => SetProperty(ref _schluesselExtern, value); }
        public string Beschriftung { get => _beschriftung; set => SetProperty(ref _beschriftung, value); }
        public string Bemerkung { get => _bemerkung; set => SetProperty(ref _bemerkung, value); }
	}
}
