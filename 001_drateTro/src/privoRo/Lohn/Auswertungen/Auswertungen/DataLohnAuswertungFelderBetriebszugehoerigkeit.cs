/*
 * Holds eight decimal staff figures for one employee row of a payroll evaluation, on top of the
 * base employee fields, each behind a backing field written through SetProperty. Clear zeroes them
 * after resetting the base. The CopyFrom overloads chain the same way as in the company-pension
 * class: the base-typed override sends a matching type on, the typed overload copies base and then
 * own fields, and the list overload takes only the first element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;


namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    public class DataLohnAuswertungFelderBetriebszugehoerigkeit : DataLohnAuswertungFelderMitarbeiterBase
    {

        public DataLohnAuswertungFelderBetriebszugehoerigkeit()
        {
            Clear();
        }


        /// <summary>
        /// Resets the base part first and then sets each of the eight figures to 0.0m, the same
        /// value the field initializers use.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            MitarbeiteranzahlEintritt = 0.0m;
            MitarbeiteranzahlAustrittProbezeit = 0.0m;
            MitarbeiteranzahlEintrittInternship = 0.0m;
            MitarbeiteranzahlAustrittKuendigungArbeitnehmer = 0.0m;
            MitarbeiteranzahlAustrittKuendigungArbeitgeber = 0.0m;
            MitarbeiteranzahlAustrittRente = 0.0m;
            MitarbeiteranzahlElternzeit = 0.0m;
            MitarbeiteranzahlLangzeitkrank = 0.0m;
        }

        /// <summary>
        /// A source of any other runtime type copies only the base fields and leaves the eight
        /// figures unchanged. A null source fails the pattern test and goes to base.CopyFrom.
        /// </summary>
        public override void CopyFrom(DataLohnAuswertungFelderMitarbeiterBase source)
        {
            if (source is DataLohnAuswertungFelderBetriebszugehoerigkeit felder)
            {
                CopyFrom(felder);
                return;
            }
            base.CopyFrom(source);
        }
        /// <summary>
        /// A null source clears this instance instead of copying, so no figure from an earlier
        /// source remains.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungFelderBetriebszugehoerigkeit source)
        {
            if (source is null)
            {
                Clear();
                return;
            }

            // The base. prefix avoids virtual dispatch. An unqualified call would bind to this
            // typed overload again and recurse.
            base.CopyFrom(source);
            MitarbeiteranzahlEintritt = source.MitarbeiteranzahlEintritt;
            MitarbeiteranzahlAustrittProbezeit = source.MitarbeiteranzahlAustrittProbezeit;
            MitarbeiteranzahlEintrittInternship = source.MitarbeiteranzahlEintrittInternship;
            MitarbeiteranzahlAustrittKuendigungArbeitnehmer = source.MitarbeiteranzahlAustrittKuendigungArbeitnehmer;
            MitarbeiteranzahlAustrittKuendigungArbeitgeber = source.MitarbeiteranzahlAustrittKuendigungArbeitgeber;
            MitarbeiteranzahlAustrittRente = source.MitarbeiteranzahlAustrittRente;
            MitarbeiteranzahlElternzeit = source.MitarbeiteranzahlElternzeit;
            MitarbeiteranzahlLangzeitkrank = source.MitarbeiteranzahlLangzeitkrank;
        }

        /// <summary>
        /// Only liste[0] is copied. A null or empty list clears this instance, and so does a null
        /// first element, through the typed overload's null check.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungFelderBetriebszugehoerigkeit> liste)
        {
            if (liste is null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }


        #region Properties

        /// <summary>
        /// Unlike the pension properties, these eight properties carry no evaluation attribute and
        /// no JSON attributes, only the backing field and the SetProperty setter.
        /// </summary>
        private decimal _mitarbeiteranzahlEintritt = 0.0m;

        public decimal MitarbeiteranzahlEintritt
        {
            get => _mitarbeiteranzahlEintritt;
            set => this.SetProperty(ref _mitarbeiteranzahlEintritt, value);
        }

        private decimal _mitarbeiteranzahlAustrittProbezeit = 0.0m;

        public decimal MitarbeiteranzahlAustrittProbezeit
        {
            get => _mitarbeiteranzahlAustrittProbezeit;
            set => this.SetProperty(ref _mitarbeiteranzahlAustrittProbezeit, value);
        }


        private decimal _mitarbeiteranzahlEintrittInternship = 0.0m;

        public decimal MitarbeiteranzahlEintrittInternship
        {
            get => _mitarbeiteranzahlEintrittInternship;
            set => this.SetProperty(ref _mitarbeiteranzahlEintrittInternship, value);
        }

        private decimal _mitarbeiteranzahlAustrittKuendigungArbeitnehmer = 0.0m;

        public decimal MitarbeiteranzahlAustrittKuendigungArbeitnehmer
        {
            get => _mitarbeiteranzahlAustrittKuendigungArbeitnehmer;
            set => this.SetProperty(ref _mitarbeiteranzahlAustrittKuendigungArbeitnehmer, value);
        }

        private decimal _mitarbeiteranzahlAustrittKuendigungArbeitgeber = 0.0m;

        public decimal MitarbeiteranzahlAustrittKuendigungArbeitgeber
        {
            get => _mitarbeiteranzahlAustrittKuendigungArbeitgeber;
            set => this.SetProperty(ref _mitarbeiteranzahlAustrittKuendigungArbeitgeber, value);
        }

        private decimal _mitarbeiteranzahlAustrittRente = 0.0m;

        public decimal MitarbeiteranzahlAustrittRente
        {
            get => _mitarbeiteranzahlAustrittRente;
            set => this.SetProperty(ref _mitarbeiteranzahlAustrittRente, value);
        }

        private decimal _mitarbeiteranzahlElternzeit = 0.0m;

        public decimal MitarbeiteranzahlElternzeit
        {
            get => _mitarbeiteranzahlElternzeit;
            set => this.SetProperty(ref _mitarbeiteranzahlElternzeit, value);
        }

        private decimal _mitarbeiteranzahlLangzeitkrank = 0.0m;

        /// <summary>
        /// A new figure needs a backing field, a property, a reset in Clear and an assignment in
        /// the typed CopyFrom.
        /// </summary>
        public decimal MitarbeiteranzahlLangzeitkrank
        {
            get => _mitarbeiteranzahlLangzeitkrank;
            set => this.SetProperty(ref _mitarbeiteranzahlLangzeitkrank, value);
        }

        #endregion
    }
}
