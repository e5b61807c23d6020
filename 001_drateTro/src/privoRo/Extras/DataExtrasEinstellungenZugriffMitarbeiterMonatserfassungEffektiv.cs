/*
 * Holds one effective access set, split into parallel read (Lesend) and write (Schreibend) lists
 * of keyword groups, codes, standard and individual fields and Vorerfassung entries, plus four
 * flattened keyword lists. The constructor allocates every list once and Clear only empties them,
 * so the list objects keep their identity for the lifetime of the instance. Read and write lists
 * are independent: nothing here copies or checks one against the other, so a value may appear in a
 * write list without being in the matching read list.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Extras
{
    public class DataExtrasEinstellungenZugriffMitarbeiterMonatserfassungEffektiv
    {
        public List<int> ZugriffStichwortGruppeMitarbeiterLesend; // jede Pos ist eine StwGrpLfdNr aus einer der Stamm-Tabellen
        public List<int> ZugriffStichwortGruppeMandantLesend; // jede Pos ist eine StwGrpLfdNr aus einer der Stamm-Tabellen
        public List<DataExtrasEinstellungenRolle.eCode> ZugriffCodesLesend; // die verpixten
        public List<MyGlobalEnums.eFeldStammdaten> ZugriffFelderStandardLesend;
        /// <summary>
        /// Individual fields are identified by plain int numbers, unlike the standard fields, which
        /// use the eFeldStammdaten enum.
        /// </summary>
        public List<int> ZugriffFelderIndividuellLesend;
        public List<int> ZugriffVorerfassungLesend;


        public List<int> ZugriffStichwortGruppeMitarbeiterSchreibend; // jede Pos ist eine StwGrpLfdNr aus einer der Stamm-Tabellen
        public List<int> ZugriffStichwortGruppeMandantSchreibend; // jede Pos ist eine StwGrpLfdNr aus einer der Stamm-Tabellen
        public List<DataExtrasEinstellungenRolle.eCode> ZugriffCodesSchreibend; // die verpixten
        public List<MyGlobalEnums.eFeldStammdaten> ZugriffFelderStandardSchreibend;
        public List<int> ZugriffFelderIndividuellSchreibend;
        public List<int> ZugriffVorerfassungSchreibend;

        // zur Vereinfachung im Programm
        public List<int> ZugriffStichworteMitarbeiterLesend; // hier und nachfolgend werden die Arrays mit LfdNrn von Stw aus den jeweiligen GrpLfdNrn vom Script befüllt, je nach Berechtigung
        /// <summary>
        /// These keyword lists are filled separately from the group lists, and nothing in this
        /// class keeps the two in step, so after a group list changes the matching keyword list has
        /// to be refilled as well.
        /// </summary>
        public List<int> ZugriffStichworteMandantLesend;
        public List<int> ZugriffStichworteMitarbeiterSchreibend;
        public List<int> ZugriffStichworteMandantSchreibend;

        // Grunddaten bei Programmstart aufbauen
        public DataExtrasEinstellungenZugriffMitarbeiterMonatserfassungEffektiv()
        {
            // Every list is created here, so each field starts non-null and callers can add to it
            // without a null check.
            ZugriffStichwortGruppeMitarbeiterLesend = new List<int>();
            ZugriffStichwortGruppeMandantLesend = new List<int>();
            ZugriffCodesLesend = new List<DataExtrasEinstellungenRolle.eCode>();
            ZugriffFelderStandardLesend = new List<MyGlobalEnums.eFeldStammdaten>();
            ZugriffFelderIndividuellLesend = new List<int>();
            ZugriffVorerfassungLesend = new List<int>();
            ZugriffStichworteMitarbeiterLesend = new List<int>();
            ZugriffStichworteMandantLesend = new List<int>();

            ZugriffStichwortGruppeMitarbeiterSchreibend = new List<int>();
            ZugriffStichwortGruppeMandantSchreibend = new List<int>();
            ZugriffCodesSchreibend = new List<DataExtrasEinstellungenRolle.eCode>();
            ZugriffFelderStandardSchreibend = new List<MyGlobalEnums.eFeldStammdaten>();
            ZugriffFelderIndividuellSchreibend = new List<int>();
            ZugriffVorerfassungSchreibend = new List<int>();
            ZugriffStichworteMitarbeiterSchreibend = new List<int>();
            ZugriffStichworteMandantSchreibend = new List<int>();
        }

        /// <summary>
        /// Empties the lists in place instead of replacing them, so any code holding a reference to
        /// one of these lists sees it become empty rather than keeping stale entries.
        /// </summary>
        public void Clear()
        {
            ZugriffStichwortGruppeMitarbeiterLesend.Clear();
            ZugriffStichwortGruppeMandantLesend.Clear();
            ZugriffCodesLesend.Clear();
            ZugriffFelderStandardLesend.Clear();
            ZugriffFelderIndividuellLesend.Clear();
            ZugriffVorerfassungLesend.Clear();
            ZugriffStichworteMitarbeiterLesend.Clear();
            ZugriffStichworteMandantLesend.Clear();

            ZugriffStichwortGruppeMitarbeiterSchreibend.Clear();
            ZugriffStichwortGruppeMandantSchreibend.Clear();
            ZugriffCodesSchreibend.Clear();
            ZugriffFelderStandardSchreibend.Clear();
            ZugriffFelderIndividuellSchreibend.Clear();
            ZugriffVorerfassungSchreibend.Clear();
            ZugriffStichworteMitarbeiterSchreibend.Clear();
            ZugriffStichworteMandantSchreibend.Clear();
        }
    }
}
