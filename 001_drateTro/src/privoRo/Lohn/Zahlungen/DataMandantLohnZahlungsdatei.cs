/*
 * Carries one payment file of a client's payroll as a bindable record: numbers, an export flag,
 * date, description, month and year, a processing mark and the raw file bytes. Clear sets the
 * reset state, which the constructor also uses. CopyFrom fills every field from another instance
 * or from the first entry of a list.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml.Serialization;
using privoRo.Global;

namespace privoRo.Lohn.Zahlungen
{
    public class DataMandantLohnZahlungsdatei : BindableBase
    {
        private int internetMandantLohnZahlungsdateiLfdNr;
        private int fkMandantLfdNr;
        private bool isExportiert;
        private DateTime datum;
        private string beschreibung;
        private int monat;
        private int jahr;
        private string verarbeitungskennzeichen;
        private byte[] content;

        public DataMandantLohnZahlungsdatei() => Clear();

        /// <summary>
        /// Content resets to null, not to an empty array, and Datum resets to DateTime.MinValue.
        /// Monat and Jahr stay 0 until they are set.
        /// </summary>
        public void Clear()
        {
            InternetMandantLohnZahlungsdateiLfdNr = 0;
            FkMandantLfdNr = 0;
            IsExportiert = false;
            Datum = DateTime.MinValue;
            Beschreibung = "";
            Monat = 0;
            Jahr = 0;
            Verarbeitungskennzeichen = "";
            Content = null;
        }

        /// <summary>
        /// Scalar and string fields are assigned directly, but Content is copied with Clone. The
        /// two instances therefore hold separate byte arrays, and writing into one does not change
        /// the other. A null Content stays null.
        /// </summary>
        public void CopyFrom(DataMandantLohnZahlungsdatei source)
        {
            if(source == null)
            {
                Clear();
                return;
            }
            InternetMandantLohnZahlungsdateiLfdNr = source.InternetMandantLohnZahlungsdateiLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            IsExportiert = source.IsExportiert;
            Datum = source.Datum;
            Beschreibung = source.Beschreibung;
            Monat = source.Monat;
            Jahr = source.Jahr;
            Verarbeitungskennzeichen = source.Verarbeitungskennzeichen;
            Content = source?.Content == null ? null : ((byte[])source.Content.Clone());
        }

        /// <summary>
        /// A null or empty list clears this instance. Otherwise only liste[0] is copied, and
        /// Content gets its own clone.
        /// </summary>
        public void CopyFrom(List<DataMandantLohnZahlungsdatei> liste)
        {
            if(liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public int InternetMandantLohnZahlungsdateiLfdNr { get => internetMandantLohnZahlungsdateiLfdNr; set => SetProperty(ref internetMandantLohnZahlungsdateiLfdNr, value); }
        public int FkMandantLfdNr { get => fkMandantLfdNr; set => SetProperty(ref fkMandantLfdNr, value); }
        public bool IsExportiert { get => isExportiert; set => SetProperty(ref isExportiert, value); }
        public DateTime Datum { get => datum; set => SetProperty(ref datum, value); }
        public string Beschreibung { get => beschreibung; set => SetProperty(ref beschreibung, value); }
        public int Monat { get => monat; set => SetProperty(ref monat, value); }
        public int Jahr { get => jahr; set => SetProperty(ref jahr, value); }
        public string Verarbeitungskennzeichen { get => verarbeitungskennzeichen; set => SetProperty(ref verarbeitungskennzeichen, value); }
        public byte[] Content { get => content; set => SetProperty(ref content, value); }
	}
}
