/*
 * Holds one absence entry for an employee record as a set of bindable properties: start and end
 * times, a decimal duration, several text labels, a remark, integer keys, and two display values
 * for a delete image and a row color. Every setter passes its new value and the property's name to
 * SetProperty from BindableBase, so any change handling there sees each assignment by name. The
 * constructor calls Clear, which puts every property into a defined empty state. The two CopyFrom
 * overloads fill an instance from another instance or from the first item of a list, and fall back
 * to Clear when there is nothing to copy.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Fehlzeiten
{
    public class DataFehlzeitenPersonalakte : BindableBase, IImageDelete, IGridViewRowColor
    {
        /// <summary>
        /// Backing field for RowBackground, declared apart from the others but set through the same
        /// SetProperty path.
        /// </summary>
        private MyGlobalEnums.eColor _rowBackground;


        /// <summary>
        /// Because Clear runs here, a new instance reports ImageDelete as "blank16" and
        /// RowBackground as Schwarz instead of the field initializer values.
        /// </summary>
        public DataFehlzeitenPersonalakte()
        {
            Clear();
        }

        /// <summary>
        /// Resets all sixteen public properties through their setters, so each reset passes through
        /// SetProperty just like any other assignment.
        /// </summary>
        public void Clear()
        {
            // DateTime.MinValue is the empty value for both start and end because DateTime is not
            // nullable.
            BeginnFehlzeit = DateTime.MinValue;
            BezeichnungFehlzeit = "";
            BezeichnungStatus = "";
            BezeichnungVertretung = "";
            Bemerkung = "";
            DauerFehlzeit = 0;
            EndeFehlzeit = DateTime.MinValue;
            FkFehlzeitenAntragFehlzeitLfdNr = 0;
            FkFehlzeitenArbeitsunfaehigLfdNr = 0;
            FkFehlzeitenBuchungManuellLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkInternetMandantMitarbeiterVertretungLfdNr = 0;
            FkSolratiaRueckmeldungEntgeltersatzleistungLfdNr = 0;
            FkMandantLfdNr = 0;
            // Clear gives "blank16" here, not the empty string from the field initializer, so the
            // cleared state differs from the bare field default.
            ImageDelete = "blank16";
            RowBackground = MyGlobalEnums.eColor.Schwarz;
        }

        /// <summary>
        /// Copies all sixteen properties one by one through their setters. A property added to the
        /// class needs a line here and in Clear, or copying and resetting will leave it untouched.
        /// </summary>
        public void CopyFrom(DataFehlzeitenPersonalakte source)
        {
            // A null source is treated like an empty record, so the target is cleared instead of
            // keeping its old values.
            if (source == null)
            {
                Clear();
                return;
            }
            BeginnFehlzeit = source.BeginnFehlzeit;
            BezeichnungFehlzeit = source.BezeichnungFehlzeit;
            BezeichnungStatus = source.BezeichnungStatus;
            BezeichnungVertretung = source.BezeichnungVertretung;
            Bemerkung = source.Bemerkung;
            DauerFehlzeit = source.DauerFehlzeit;
            EndeFehlzeit = source.EndeFehlzeit;
            FkFehlzeitenAntragFehlzeitLfdNr = source.FkFehlzeitenAntragFehlzeitLfdNr;
            FkFehlzeitenArbeitsunfaehigLfdNr = source.FkFehlzeitenArbeitsunfaehigLfdNr;
            FkFehlzeitenBuchungManuellLfdNr = source.FkFehlzeitenBuchungManuellLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkInternetMandantMitarbeiterVertretungLfdNr = source.FkInternetMandantMitarbeiterVertretungLfdNr;
            FkSolratiaRueckmeldungEntgeltersatzleistungLfdNr = source.FkSolratiaRueckmeldungEntgeltersatzleistungLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            ImageDelete = source.ImageDelete;
            RowBackground = source.RowBackground;

        }

        /// <summary>
        /// Uses only the first list item. With three items, liste[1] and liste[2] are ignored.
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenPersonalakte> liste)
        {
            // Null and empty lists both fall back to Clear, which matches the null case of the
            // single-item overload.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        /// <summary>
        /// Integer keys of linked records. Clear, and the null cases of both CopyFrom overloads,
        /// set each of them to 0.
        /// </summary>
        public int FkFehlzeitenAntragFehlzeitLfdNr
        {
            get { return _fkFehlzeitenAntragFehlzeitLfdNr; }
            set { SetProperty(ref _fkFehlzeitenAntragFehlzeitLfdNr, value, "FkFehlzeitenAntragFehlzeitLfdNr"); }
        }

        public int FkFehlzeitenArbeitsunfaehigLfdNr
        {
            get { return _fkFehlzeitenArbeitsunfaehigLfdNr; }
            set { SetProperty(ref _fkFehlzeitenArbeitsunfaehigLfdNr, value, "FkFehlzeitenArbeitsunfaehigLfdNr"); }
        }

        public int FkFehlzeitenBuchungManuellLfdNr
        {
            get { return _fkFehlzeitenBuchungManuellLfdNr; }
            set { SetProperty(ref _fkFehlzeitenBuchungManuellLfdNr, value, "FkFehlzeitenBuchungManuellLfdNr"); }
        }

        public int FkSolratiaRueckmeldungEntgeltersatzleistungLfdNr
        {
            get { return _fkSolratiaRueckmeldungEntgeltersatzleistungLfdNr; }
            set { SetProperty(ref _fkSolratiaRueckmeldungEntgeltersatzleistungLfdNr, value, "FkSolratiaRueckmeldungEntgeltersatzleistungLfdNr"); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value, "FkMandantLfdNr"); }
        }

        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value, "FkInternetMandantMitarbeiterLfdNr"); }
        }

        public int FkInternetMandantMitarbeiterVertretungLfdNr
        {
            get { return _fkInternetMandantMitarbeiterVertretungLfdNr; }
            set { SetProperty(ref _fkInternetMandantMitarbeiterVertretungLfdNr, value, "FkInternetMandantMitarbeiterVertretungLfdNr"); }
        }

        /// <summary>
        /// The duration is a decimal, so fractional amounts such as 0.5 fit. Clear sets it to 0.
        /// </summary>
        public decimal DauerFehlzeit
        {
            get { return _dauerFehlzeit; }
            set { SetProperty(ref _dauerFehlzeit, value, "DauerFehlzeit"); }
        }

        public string BezeichnungVertretung
        {
            get { return _bezeichnungVertretung; }
            set { SetProperty(ref _bezeichnungVertretung, value, "BezeichnungVertretung"); }
        }

        public string BezeichnungFehlzeit
        {
            get { return _bezeichnungFehlzeit; }
            set { SetProperty(ref _bezeichnungFehlzeit, value, "BezeichnungFehlzeit"); }
        }

        public string BezeichnungStatus
        {
            get { return _bezeichnungStatus; }
            set { SetProperty(ref _bezeichnungStatus, value, "BezeichnungStatus"); }
        }

        public string Bemerkung
        {
            get { return _bemerkung; }
            set { SetProperty(ref _bemerkung, value, "Bemerkung"); }
        }

        public DateTime BeginnFehlzeit
        {
            get { return _beginnFehlzeit; }
            set { SetProperty(ref _beginnFehlzeit, value, "BeginnFehlzeit"); }
        }

        public DateTime EndeFehlzeit
        {
            get { return _endeFehlzeit; }
            set { SetProperty(ref _endeFehlzeit, value, "EndeFehlzeit"); }
        }

        /// <summary>
        /// Value-type backing fields start at their defaults. The string fields below start as "",
        /// so their getters return an empty string rather than null even before Clear runs.
        /// </summary>
        private DateTime _beginnFehlzeit;
        private DateTime _endeFehlzeit;
        private decimal _dauerFehlzeit;
        private int _fkMandantLfdNr;
        private int _fkInternetMandantMitarbeiterLfdNr;
        private int _fkInternetMandantMitarbeiterVertretungLfdNr;
        private int _fkFehlzeitenAntragFehlzeitLfdNr;
        private int _fkFehlzeitenArbeitsunfaehigLfdNr;
        private int _fkFehlzeitenBuchungManuellLfdNr;
        private int _fkSolratiaRueckmeldungEntgeltersatzleistungLfdNr;
        private string _bezeichnungFehlzeit = "";
        private string _bezeichnungVertretung = "";
        private string _bezeichnungStatus = "";
        private string _imageDelete = "";
        private string _bemerkung = "";

        public string ImageDelete
        {
            get { return _imageDelete; }
            set { SetProperty(ref _imageDelete, value, "ImageDelete"); }
        }

        /// <summary>
        /// The row color is an enum value. Clear sets it to Schwarz, while the field on its own
        /// would hold the enum's default.
        /// </summary>
        public MyGlobalEnums.eColor RowBackground
        {
            get { return _rowBackground; }
            set { SetProperty(ref _rowBackground, value, "RowBackground"); }
        }
    }
}
