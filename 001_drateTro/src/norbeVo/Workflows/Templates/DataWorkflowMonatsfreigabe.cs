/*
 * Stores the settings of one workflow whose Category is Monatsfreigabe, as private fields exposed
 * through properties whose setters all pass through the inherited SetProperty. The constructor
 * sets the category and then calls Clear, so a new instance starts from the same defaults that
 * Clear restores later. CopyFrom copies the base data first and then every field of this class.
 * CopyWorkflow builds a copy for another Mandant by giving CreateCopyForMandant two delegates: one
 * runs CopyFrom, and one reassigns the Fk values through GetMappedGruppenLfdNr. Three static
 * properties supply combobox entries for the three nested enums.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using privoRo.Global;

namespace norbeVo.Workflows.Templates
{
    // ReSharper disable once InconsistentNaming
    public class DataWorkflowMonatsfreigabe : DataWorkflow, IWorkflowCopyable
    {
        /// <summary>
        /// The members carry no explicit values, so they are numbered from 0 in declaration order.
        /// Keine is 0, which makes it both default(eArtBenachrichtigung) and the value Clear
        /// assigns. Adding a member anywhere but at the end shifts the numbers of every member
        /// after it. TableArtBenachrichtigung lists the members in this same order.
        /// </summary>
        public enum eArtBenachrichtigung
        {
            Keine,
            BenachrichtigungPushUndSms,
            BenachrichtigungAufgabeUndSms,
            BenachrichtigungPush,
            BenachrichtigungAufgabe,
            BenachrichtigungSms,
            BenachrichtigungOffice365
        }

        /// <summary>
        /// This is the type of both ArtMonatsfreigabeMitarbeiter and its Abruf2 counterpart.
        /// Manuell is member 0 and is the value Clear sets. A new member also needs its own entry
        /// in TableArtMonatsfreigabe, which has exactly one entry per member, in declaration order.
        /// </summary>
        public enum eArtMonatsfreigabeMitarbeiter
        {
            Manuell,
            DirektNachDemUpload,
            AmTagDesUploads,
            TageVorMonatsende,
            WerktageOhneSamstagVorMonatsende,
            TageNachUpload,
            FestesDatum
        }

        /// <summary>
        /// Unbekannt is member 0, so an instance that was never configured, or was cleared, reports
        /// Unbekannt rather than any of the approval variants. TableFreigabeProbeabrechnungMandant
        /// lists all seven members, Unbekannt included, in this order.
        /// </summary>
        public enum eFreigabeProbeabrechnungMandant
        {
            Unbekannt,
            EineFreigabeGesamt,
            ZweiFreigabenGesamt,
            DreiFreigabenGesamt,
            EineFreigabeJeAbrechnung,
            ZweiFreigabenJeAbrechnungZweiFreigabenGesamt,
            ZweiFreigabenGesamtZweiteFreigabeOptional
        }

        /// <summary>
        /// These are the backing fields for the properties further down. Inside this class each one
        /// is written only through its property setter, which passes it by ref to SetProperty.
        /// Every field here is reset in Clear and copied in CopyFrom. A new field needs an entry in
        /// both, or it keeps stale values after a reset and is missing from copies.
        /// </summary>
        private eArtMonatsfreigabeMitarbeiter _artMonatsfreigabeMitarbeiter;
        /// <summary>
        /// The Abruf2 fields form a second, parallel set of the Art, ArtBenachrichtigung, Tage and
        /// Uhrzeit settings. Clear and CopyFrom handle each pair side by side, and nothing in this
        /// class links the value of one set to the other.
        /// </summary>
        private eArtMonatsfreigabeMitarbeiter _artMonatsfreigabeMitarbeiterAbruf2;
        private eArtBenachrichtigung _artBenachrichtigungMitarbeiter;
        private eArtBenachrichtigung _artBenachrichtigungMitarbeiterAbruf2;
        /// <summary>
        /// This is a plain int, and its setter has no range check, so zero, negative and very large
        /// values are all stored as given. Clear puts it back to 0.
        /// </summary>
        private int _tageMonatsfreigabeMitarbeiter;
        private int _tageMonatsfreigabeMitarbeiterAbruf2;
        /// <summary>
        /// The value is held as a double. No setter in this class rounds or bounds it, and Clear
        /// resets it to 0.0.
        /// </summary>
        private double _uhrzeitMonatsfreigabeMitarbeiter;
        private double _uhrzeitMonatsfreigabeMitarbeiterAbruf2;
        /// <summary>
        /// The fields CopyWorkflow remaps are exactly the int fields whose names start with Fk.
        /// Other ints, such as the Tage values and BenachrichtigungProbeabrechnungNachMinuten,
        /// reach a copy unchanged. Clear sets every Fk field to 0.
        /// </summary>
        private int _fkBenachrichtigenLeitungWorkflowUeberzahlungGruendeErgaenzenFunktionMatrixGruppeLfdNr;
        private int _fkBenachrichtigenLeitungWorkflowUeberzahlungAbstimmenFunktionMatrixGruppeLfdNr;
        private int _fkBenachrichtigenLeitungPersonalabteilung1FunktionMatrixGruppeLfdNr;
        private int _fkBenachrichtigenLeitungPersonalabteilung2FunktionMatrixGruppeLfdNr;
        /// <summary>
        /// Clear resets this flag to false and CopyFrom copies it. It takes no part in the Mandant
        /// mapping.
        /// </summary>
        private bool _isMonatsdatenAktualisieren;
        private int _fkBenachrichtigenLeitung1PruefungFunktionMatrixGruppeLfdNr;
        private int _fkBenachrichtigenLeitung2PruefungFunktionMatrixGruppeLfdNr;
        /// <summary>
        /// There are three channel flags (Push, Aufgabe, Email) for each of the two
        /// Personalabteilung slots, plus one global e-mail flag. All of them start false after
        /// Clear and are copied one by one in CopyFrom.
        /// </summary>
        private bool _isBenachrichtigungPersonalabteilung1Push;
        private bool _isBenachrichtigungPersonalabteilung2Push;
        private bool _isBenachrichtigungPersonalabteilung1Aufgabe;
        private bool _isBenachrichtigungPersonalabteilung2Aufgabe;
        private bool _isBenachrichtigungPersonalabteilung1Email;
        private bool _isBenachrichtigungPersonalabteilung2Email;
        private bool _isBenachrichtigungPersonalabteilungGlobalEmail;
        private string _emailGlobalPersonalabteilung;
        private eFreigabeProbeabrechnungMandant _freigabeProbeabrechnungMandant;
        /// <summary>
        /// This int sits next to the Probeabrechnung Fk fields but is not one of them, so
        /// CopyWorkflow copies it without mapping. Clear sets it to 0.
        /// </summary>
        private int _benachrichtigungProbeabrechnungNachMinuten;
        private int _fkBenachrichtigenProbeabrechnungFunktionMatrixGruppeLfdNr;
        private int _fkFreigabeProbeabrechnung1FunktionsmatrixGruppeLfdNr;
        private int _fkFreigabeProbeabrechnung2FunktionsmatrixGruppeLfdNr;
        private int _fkFreigabeProbeabrechnung3FunktionsmatrixGruppeLfdNr;
        /// <summary>
        /// Category is assigned before Clear runs. Clear then calls ClearWorkflow and resets every
        /// field of this class, so a fresh instance and a cleared one hold the same values here.
        /// </summary>
        public DataWorkflowMonatsfreigabe()
        {
            Category = eWorkflowCategory.Monatsfreigabe;
            Clear();
        }

        /// <summary>
        /// Resets the base data through ClearWorkflow, then sets every property of this class to
        /// its zero value. That means 0 for ints, 0.0 for doubles, false for flags, member 0 of
        /// each enum, and an empty string for the e-mail address. CopyFrom also uses this method as
        /// the result of copying from null.
        /// </summary>
        public void Clear()
        {
            // The base reset comes first, so the assignments below happen after whatever
            // ClearWorkflow does.
            ClearWorkflow();

            // Values are assigned through the properties rather than the fields, so each reset
            // passes through SetProperty just like an ordinary change.
            TageMonatsfreigabeMitarbeiter = 0;
            TageMonatsfreigabeMitarbeiterAbruf2 = 0;
            UhrzeitMonatsfreigabeMitarbeiter = 0.0;
            UhrzeitMonatsfreigabeMitarbeiterAbruf2 = 0.0;
            ArtMonatsfreigabeMitarbeiter = eArtMonatsfreigabeMitarbeiter.Manuell;
            ArtMonatsfreigabeMitarbeiterAbruf2 = eArtMonatsfreigabeMitarbeiter.Manuell;
            FkBenachrichtigenLeitungPersonalabteilung1FunktionMatrixGruppeLfdNr = 0;
            FkBenachrichtigenLeitungPersonalabteilung2FunktionMatrixGruppeLfdNr = 0;
            IsBenachrichtigungPersonalabteilung1Push = false;
            IsBenachrichtigungPersonalabteilung2Push = false;
            IsBenachrichtigungPersonalabteilung1Aufgabe = false;
            IsBenachrichtigungPersonalabteilung2Aufgabe = false;
            IsBenachrichtigungPersonalabteilung1Email = false;
            IsBenachrichtigungPersonalabteilung2Email = false;
            IsBenachrichtigungPersonalabteilungGlobalEmail = false;
            FkBenachrichtigenProbeabrechnungFunktionMatrixGruppeLfdNr = 0;
            FkFreigabeProbeabrechnung1FunktionsmatrixGruppeLfdNr = 0;
            FkFreigabeProbeabrechnung2FunktionsmatrixGruppeLfdNr = 0;
            FkFreigabeProbeabrechnung3FunktionsmatrixGruppeLfdNr = 0;
            BenachrichtigungProbeabrechnungNachMinuten = 0;
            FreigabeProbeabrechnungMandant = eFreigabeProbeabrechnungMandant.Unbekannt;
            EmailGlobalPersonalabteilung = "";
            ArtBenachrichtigungMitarbeiter = eArtBenachrichtigung.Keine;
            ArtBenachrichtigungMitarbeiterAbruf2 = eArtBenachrichtigung.Keine;
            FkBenachrichtigenLeitungWorkflowUeberzahlungGruendeErgaenzenFunktionMatrixGruppeLfdNr = 0;
            FkBenachrichtigenLeitungWorkflowUeberzahlungAbstimmenFunktionMatrixGruppeLfdNr = 0;
            IsMonatsdatenAktualisieren = false;
            FkBenachrichtigenLeitung1PruefungFunktionMatrixGruppeLfdNr = 0;
            FkBenachrichtigenLeitung2PruefungFunktionMatrixGruppeLfdNr = 0;
        }

        /// <summary>
        /// This overload takes the derived type. C# overload resolution can only choose it when the
        /// argument's static type is DataWorkflowMonatsfreigabe, so a call with a
        /// DataWorkflow-typed argument never reaches the fields of this class. The values are
        /// copied as they are, Fk references included, with no mapping.
        /// </summary>
        public void CopyFrom(DataWorkflowMonatsfreigabe source)
        {
            // A null source does not throw. The target is reset with Clear instead, which also
            // clears the base part through ClearWorkflow.
            if (source == null)
            {
                Clear();
                return;
            }

            // The base data is copied before this class's fields, which are then assigned one by
            // one through their setters.
            base.CopyFrom(source);

            TageMonatsfreigabeMitarbeiter = source.TageMonatsfreigabeMitarbeiter;
            TageMonatsfreigabeMitarbeiterAbruf2 = source.TageMonatsfreigabeMitarbeiterAbruf2;
            UhrzeitMonatsfreigabeMitarbeiter = source.UhrzeitMonatsfreigabeMitarbeiter;
            UhrzeitMonatsfreigabeMitarbeiterAbruf2 = source.UhrzeitMonatsfreigabeMitarbeiterAbruf2;
            ArtMonatsfreigabeMitarbeiter = source.ArtMonatsfreigabeMitarbeiter;
            ArtMonatsfreigabeMitarbeiterAbruf2 = source.ArtMonatsfreigabeMitarbeiterAbruf2;
            ArtBenachrichtigungMitarbeiter = source.ArtBenachrichtigungMitarbeiter;
            ArtBenachrichtigungMitarbeiterAbruf2 = source.ArtBenachrichtigungMitarbeiterAbruf2;
            FkBenachrichtigenLeitungWorkflowUeberzahlungGruendeErgaenzenFunktionMatrixGruppeLfdNr = source.FkBenachrichtigenLeitungWorkflowUeberzahlungGruendeErgaenzenFunktionMatrixGruppeLfdNr;
            FkBenachrichtigenLeitungWorkflowUeberzahlungAbstimmenFunktionMatrixGruppeLfdNr = source.FkBenachrichtigenLeitungWorkflowUeberzahlungAbstimmenFunktionMatrixGruppeLfdNr;
            IsMonatsdatenAktualisieren = source.IsMonatsdatenAktualisieren;
            FkBenachrichtigenLeitung1PruefungFunktionMatrixGruppeLfdNr = source.FkBenachrichtigenLeitung1PruefungFunktionMatrixGruppeLfdNr;
            FkBenachrichtigenLeitung2PruefungFunktionMatrixGruppeLfdNr = source.FkBenachrichtigenLeitung2PruefungFunktionMatrixGruppeLfdNr;
            FkBenachrichtigenLeitungPersonalabteilung1FunktionMatrixGruppeLfdNr = source.FkBenachrichtigenLeitungPersonalabteilung1FunktionMatrixGruppeLfdNr;
            FkBenachrichtigenLeitungPersonalabteilung2FunktionMatrixGruppeLfdNr = source.FkBenachrichtigenLeitungPersonalabteilung2FunktionMatrixGruppeLfdNr;
            IsBenachrichtigungPersonalabteilung1Push = source.IsBenachrichtigungPersonalabteilung1Push;
            IsBenachrichtigungPersonalabteilung2Push = source.IsBenachrichtigungPersonalabteilung2Push;
            IsBenachrichtigungPersonalabteilung1Aufgabe = source.IsBenachrichtigungPersonalabteilung1Aufgabe;
            IsBenachrichtigungPersonalabteilung2Aufgabe = source.IsBenachrichtigungPersonalabteilung2Aufgabe;
            IsBenachrichtigungPersonalabteilung1Email = source.IsBenachrichtigungPersonalabteilung1Email;
            IsBenachrichtigungPersonalabteilung2Email = source.IsBenachrichtigungPersonalabteilung2Email;
            IsBenachrichtigungPersonalabteilungGlobalEmail = source.IsBenachrichtigungPersonalabteilungGlobalEmail;
            // Strings are immutable, so sharing the reference with the source has the same effect
            // as copying the text. A null held by the source arrives as null.
            EmailGlobalPersonalabteilung = source.EmailGlobalPersonalabteilung;
            FkBenachrichtigenProbeabrechnungFunktionMatrixGruppeLfdNr = source.FkBenachrichtigenProbeabrechnungFunktionMatrixGruppeLfdNr;
            FkFreigabeProbeabrechnung1FunktionsmatrixGruppeLfdNr = source.FkFreigabeProbeabrechnung1FunktionsmatrixGruppeLfdNr;
            FkFreigabeProbeabrechnung2FunktionsmatrixGruppeLfdNr = source.FkFreigabeProbeabrechnung2FunktionsmatrixGruppeLfdNr;
            FkFreigabeProbeabrechnung3FunktionsmatrixGruppeLfdNr = source.FkFreigabeProbeabrechnung3FunktionsmatrixGruppeLfdNr;

            // These last two assignments complete the list. Together with the lines above they
            // cover every field declared in this class, the same set Clear resets.
            BenachrichtigungProbeabrechnungNachMinuten = source.BenachrichtigungProbeabrechnungNachMinuten;
            FreigabeProbeabrechnungMandant = source.FreigabeProbeabrechnungMandant;
        }

        /// <summary>
        /// Implements the copy for another Mandant by delegating to CreateCopyForMandant. It passes
        /// this instance, the target number, mappingTuples and skipMapping, plus two delegates: one
        /// fills the new workflow through CopyFrom, and one assigns its Fk values. The result is
        /// whatever CreateCopyForMandant returns, typed as DataWorkflow.
        /// </summary>
        public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping = false)
        {
            return CreateCopyForMandant(this, targetMandantLfdNr,
                w =>
                {
                    // This copies every field, the Fk values included in their source form. Only
                    // the second delegate assigns mapped values to those fields.
                    w.CopyFrom(this);
                },
                mappingTuples, skipMapping,
                nw =>
                {
                    // The mapped values are read from this source instance, not from nw. Because
                    // of that, the result does not depend on what CopyFrom left in nw. The
                    // ten references assigned in this block go through GetMappedGruppenLfdNr.
                    nw.FkBenachrichtigenLeitung1PruefungFunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkBenachrichtigenLeitung1PruefungFunktionMatrixGruppeLfdNr);
                    nw.FkBenachrichtigenLeitung2PruefungFunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkBenachrichtigenLeitung2PruefungFunktionMatrixGruppeLfdNr);
                    nw.FkBenachrichtigenLeitungPersonalabteilung1FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkBenachrichtigenLeitungPersonalabteilung1FunktionMatrixGruppeLfdNr);
                    nw.FkBenachrichtigenLeitungPersonalabteilung2FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkBenachrichtigenLeitungPersonalabteilung2FunktionMatrixGruppeLfdNr);
                    nw.FkBenachrichtigenLeitungWorkflowUeberzahlungAbstimmenFunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkBenachrichtigenLeitungWorkflowUeberzahlungAbstimmenFunktionMatrixGruppeLfdNr);
                    nw.FkBenachrichtigenLeitungWorkflowUeberzahlungGruendeErgaenzenFunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkBenachrichtigenLeitungWorkflowUeberzahlungGruendeErgaenzenFunktionMatrixGruppeLfdNr);
                    nw.FkBenachrichtigenProbeabrechnungFunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkBenachrichtigenProbeabrechnungFunktionMatrixGruppeLfdNr);
                    nw.FkFreigabeProbeabrechnung1FunktionsmatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkFreigabeProbeabrechnung1FunktionsmatrixGruppeLfdNr);
                    nw.FkFreigabeProbeabrechnung2FunktionsmatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkFreigabeProbeabrechnung2FunktionsmatrixGruppeLfdNr);
                    // Fields outside this block, such as
                    // BenachrichtigungProbeabrechnungNachMinuten, the Tage and Uhrzeit values and
                    // the flags, are set in nw only by the CopyFrom delegate. A new Fk field
                    // therefore has to be added here as well, or it will not be remapped.
                    nw.FkFreigabeProbeabrechnung3FunktionsmatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkFreigabeProbeabrechnung3FunktionsmatrixGruppeLfdNr);
                }
            );
        }

        // ##########################################################################
        // Felder
        // ##########################################################################

        public int TageMonatsfreigabeMitarbeiter
        {
            // The getter returns the backing field directly, and the setter hands the field by ref
            // to SetProperty. Every property in this section follows this same pattern.
            get { return _tageMonatsfreigabeMitarbeiter; }
            set { SetProperty(ref _tageMonatsfreigabeMitarbeiter, value); }
        }

        /// <summary>
        /// This is the Abruf2 counterpart of TageMonatsfreigabeMitarbeiter. It has the same absence
        /// of range checks and is also 0 after Clear.
        /// </summary>
        public int TageMonatsfreigabeMitarbeiterAbruf2
        {
            get { return _tageMonatsfreigabeMitarbeiterAbruf2; }
            set { SetProperty(ref _tageMonatsfreigabeMitarbeiterAbruf2, value); }
        }

        public double UhrzeitMonatsfreigabeMitarbeiter
        {
            get { return _uhrzeitMonatsfreigabeMitarbeiter; }
            set { SetProperty(ref _uhrzeitMonatsfreigabeMitarbeiter, value); }
        }

        public double UhrzeitMonatsfreigabeMitarbeiterAbruf2
        {
            get { return _uhrzeitMonatsfreigabeMitarbeiterAbruf2; }
            set { SetProperty(ref _uhrzeitMonatsfreigabeMitarbeiterAbruf2, value); }
        }

        /// <summary>
        /// Clear leaves this at Manuell. It is stored independently of the Tage and Uhrzeit values
        /// beside it; no setter here reads or changes one when another is set.
        /// </summary>
        public eArtMonatsfreigabeMitarbeiter ArtMonatsfreigabeMitarbeiter
        {
            get { return _artMonatsfreigabeMitarbeiter; }
            set { SetProperty(ref _artMonatsfreigabeMitarbeiter, value); }
        }

        public eArtMonatsfreigabeMitarbeiter ArtMonatsfreigabeMitarbeiterAbruf2
        {
            get { return _artMonatsfreigabeMitarbeiterAbruf2; }
            set { SetProperty(ref _artMonatsfreigabeMitarbeiterAbruf2, value); }
        }

        /// <summary>
        /// Clear sets this to Keine, and CopyFrom carries the source value over unchanged.
        /// </summary>
        public eArtBenachrichtigung ArtBenachrichtigungMitarbeiter
        {
            get { return _artBenachrichtigungMitarbeiter; }
            set { SetProperty(ref _artBenachrichtigungMitarbeiter, value); }
        }

        public eArtBenachrichtigung ArtBenachrichtigungMitarbeiterAbruf2
        {
            get { return _artBenachrichtigungMitarbeiterAbruf2; }
            set { SetProperty(ref _artBenachrichtigungMitarbeiterAbruf2, value); }
        }

        public int FkBenachrichtigenLeitungWorkflowUeberzahlungGruendeErgaenzenFunktionMatrixGruppeLfdNr
        {
            get { return _fkBenachrichtigenLeitungWorkflowUeberzahlungGruendeErgaenzenFunktionMatrixGruppeLfdNr; }
            set { SetProperty(ref _fkBenachrichtigenLeitungWorkflowUeberzahlungGruendeErgaenzenFunktionMatrixGruppeLfdNr, value); }
        }

        public int FkBenachrichtigenLeitungWorkflowUeberzahlungAbstimmenFunktionMatrixGruppeLfdNr
        {
            get { return _fkBenachrichtigenLeitungWorkflowUeberzahlungAbstimmenFunktionMatrixGruppeLfdNr; }
            set { SetProperty(ref _fkBenachrichtigenLeitungWorkflowUeberzahlungAbstimmenFunktionMatrixGruppeLfdNr, value); }
        }

        public bool IsMonatsdatenAktualisieren
        {
            get { return _isMonatsdatenAktualisieren; }
            set { SetProperty(ref _isMonatsdatenAktualisieren, value); }
        }

        public int FkBenachrichtigenLeitung1PruefungFunktionMatrixGruppeLfdNr
        {
            get { return _fkBenachrichtigenLeitung1PruefungFunktionMatrixGruppeLfdNr; }
            set { SetProperty(ref _fkBenachrichtigenLeitung1PruefungFunktionMatrixGruppeLfdNr, value); }
        }

        public int FkBenachrichtigenLeitung2PruefungFunktionMatrixGruppeLfdNr
        {
            get { return _fkBenachrichtigenLeitung2PruefungFunktionMatrixGruppeLfdNr; }
            set { SetProperty(ref _fkBenachrichtigenLeitung2PruefungFunktionMatrixGruppeLfdNr, value); }
        }

        public int FkBenachrichtigenLeitungPersonalabteilung1FunktionMatrixGruppeLfdNr
        {
            get { return _fkBenachrichtigenLeitungPersonalabteilung1FunktionMatrixGruppeLfdNr; }
            set { SetProperty(ref _fkBenachrichtigenLeitungPersonalabteilung1FunktionMatrixGruppeLfdNr, value); }
        }

        public int FkBenachrichtigenLeitungPersonalabteilung2FunktionMatrixGruppeLfdNr
        {
            get { return _fkBenachrichtigenLeitungPersonalabteilung2FunktionMatrixGruppeLfdNr; }
            set { SetProperty(ref _fkBenachrichtigenLeitungPersonalabteilung2FunktionMatrixGruppeLfdNr, value); }
        }

        public bool IsBenachrichtigungPersonalabteilung1Push
        {
            get { return _isBenachrichtigungPersonalabteilung1Push; }
            set { SetProperty(ref _isBenachrichtigungPersonalabteilung1Push, value); }
        }

        public bool IsBenachrichtigungPersonalabteilung1Aufgabe
        {
            get { return _isBenachrichtigungPersonalabteilung1Aufgabe; }
            set { SetProperty(ref _isBenachrichtigungPersonalabteilung1Aufgabe, value); }
        }

        public bool IsBenachrichtigungPersonalabteilung1Email
        {
            get { return _isBenachrichtigungPersonalabteilung1Email; }
            set { SetProperty(ref _isBenachrichtigungPersonalabteilung1Email, value); }
        }

        public bool IsBenachrichtigungPersonalabteilung2Push
        {
            get { return _isBenachrichtigungPersonalabteilung2Push; }
            set { SetProperty(ref _isBenachrichtigungPersonalabteilung2Push, value); }
        }

        public bool IsBenachrichtigungPersonalabteilung2Aufgabe
        {
            get { return _isBenachrichtigungPersonalabteilung2Aufgabe; }
            set { SetProperty(ref _isBenachrichtigungPersonalabteilung2Aufgabe, value); }
        }

        public bool IsBenachrichtigungPersonalabteilung2Email
        {
            get { return _isBenachrichtigungPersonalabteilung2Email; }
            set { SetProperty(ref _isBenachrichtigungPersonalabteilung2Email, value); }
        }

        public bool IsBenachrichtigungPersonalabteilungGlobalEmail
        {
            get { return _isBenachrichtigungPersonalabteilungGlobalEmail; }
            set { SetProperty(ref _isBenachrichtigungPersonalabteilungGlobalEmail, value); }
        }

        /// <summary>
        /// The setter passes any value on without checking it, so a caller can store null here. A
        /// new or cleared instance holds an empty string instead.
        /// </summary>
        public string EmailGlobalPersonalabteilung
        {
            get { return _emailGlobalPersonalabteilung; }
            set { SetProperty(ref _emailGlobalPersonalabteilung, value); }
        }

        /// <summary>
        /// A minutes count stored as a plain int with no bound. Clear sets it to 0.
        /// </summary>
        public int BenachrichtigungProbeabrechnungNachMinuten
        {
            get { return _benachrichtigungProbeabrechnungNachMinuten; }
            set { SetProperty(ref _benachrichtigungProbeabrechnungNachMinuten, value); }
        }

        public int FkBenachrichtigenProbeabrechnungFunktionMatrixGruppeLfdNr
        {
            get { return _fkBenachrichtigenProbeabrechnungFunktionMatrixGruppeLfdNr; }
            set { SetProperty(ref _fkBenachrichtigenProbeabrechnungFunktionMatrixGruppeLfdNr, value); }
        }

        public int FkFreigabeProbeabrechnung1FunktionsmatrixGruppeLfdNr
        {
            get { return _fkFreigabeProbeabrechnung1FunktionsmatrixGruppeLfdNr; }
            set { SetProperty(ref _fkFreigabeProbeabrechnung1FunktionsmatrixGruppeLfdNr, value); }
        }

        public int FkFreigabeProbeabrechnung2FunktionsmatrixGruppeLfdNr
        {
            get { return _fkFreigabeProbeabrechnung2FunktionsmatrixGruppeLfdNr; }
            set { SetProperty(ref _fkFreigabeProbeabrechnung2FunktionsmatrixGruppeLfdNr, value); }
        }

        public int FkFreigabeProbeabrechnung3FunktionsmatrixGruppeLfdNr
        {
            get { return _fkFreigabeProbeabrechnung3FunktionsmatrixGruppeLfdNr; }
            set { SetProperty(ref _fkFreigabeProbeabrechnung3FunktionsmatrixGruppeLfdNr, value); }
        }

        /// <summary>
        /// Clear sets Unbekannt, and CopyFrom carries the source value over unchanged.
        /// </summary>
        public eFreigabeProbeabrechnungMandant FreigabeProbeabrechnungMandant
        {
            get { return _freigabeProbeabrechnungMandant; }
            set { SetProperty(ref _freigabeProbeabrechnungMandant, value); }
        }


        /// <summary>
        /// Expression-bodied property: each read builds a new list, so a caller can change its list
        /// without affecting later reads. The list has seven entries, one per
        /// eArtMonatsfreigabeMitarbeiter member in declaration order. Each BezeichnungKey is the
        /// text Combobox- followed by the member name.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eArtMonatsfreigabeMitarbeiter>> TableArtMonatsfreigabe => new List<DataCombobox<eArtMonatsfreigabeMitarbeiter>>()
        {
            new DataCombobox<eArtMonatsfreigabeMitarbeiter> { Wert = eArtMonatsfreigabeMitarbeiter.Manuell, BezeichnungKey = "Combobox-Manuell" },
            new DataCombobox<eArtMonatsfreigabeMitarbeiter> { Wert = eArtMonatsfreigabeMitarbeiter.DirektNachDemUpload, BezeichnungKey = "Combobox-DirektNachDemUpload" },
            new DataCombobox<eArtMonatsfreigabeMitarbeiter> { Wert = eArtMonatsfreigabeMitarbeiter.AmTagDesUploads, BezeichnungKey = "Combobox-AmTagDesUploads" },
            new DataCombobox<eArtMonatsfreigabeMitarbeiter> { Wert = eArtMonatsfreigabeMitarbeiter.TageVorMonatsende, BezeichnungKey = "Combobox-TageVorMonatsende" },
            new DataCombobox<eArtMonatsfreigabeMitarbeiter> { Wert = eArtMonatsfreigabeMitarbeiter.WerktageOhneSamstagVorMonatsende, BezeichnungKey = "Combobox-WerktageOhneSamstagVorMonatsende" },
            new DataCombobox<eArtMonatsfreigabeMitarbeiter> { Wert = eArtMonatsfreigabeMitarbeiter.TageNachUpload, BezeichnungKey = "Combobox-TageNachUpload" },
            new DataCombobox<eArtMonatsfreigabeMitarbeiter> { Wert = eArtMonatsfreigabeMitarbeiter.FestesDatum, BezeichnungKey = "Combobox-FestesDatum" }
        };


        /// <summary>
        /// This list is also built fresh on each read, here with a target-typed new(). It covers
        /// all seven eArtBenachrichtigung members, with Keine first. Each key is Combobox- followed
        /// by the member name.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eArtBenachrichtigung>> TableArtBenachrichtigung => new()
        {
            new DataCombobox<eArtBenachrichtigung> { Wert = eArtBenachrichtigung.Keine, BezeichnungKey = "Combobox-Keine" },
            new DataCombobox<eArtBenachrichtigung> { Wert = eArtBenachrichtigung.BenachrichtigungPushUndSms, BezeichnungKey = "Combobox-BenachrichtigungPushUndSms" },
            new DataCombobox<eArtBenachrichtigung> { Wert = eArtBenachrichtigung.BenachrichtigungAufgabeUndSms, BezeichnungKey = "Combobox-BenachrichtigungAufgabeUndSms" },
            new DataCombobox<eArtBenachrichtigung> { Wert = eArtBenachrichtigung.BenachrichtigungPush, BezeichnungKey = "Combobox-BenachrichtigungPush" },
            new DataCombobox<eArtBenachrichtigung> { Wert = eArtBenachrichtigung.BenachrichtigungAufgabe, BezeichnungKey = "Combobox-BenachrichtigungAufgabe" },
            new DataCombobox<eArtBenachrichtigung> { Wert = eArtBenachrichtigung.BenachrichtigungSms, BezeichnungKey = "Combobox-BenachrichtigungSms" },
            new DataCombobox<eArtBenachrichtigung> { Wert = eArtBenachrichtigung.BenachrichtigungOffice365, BezeichnungKey = "Combobox-BenachrichtigungOffice365" }
        };


        /// <summary>
        /// This is also a new list on every read. Its seven entries cover every member including
        /// Unbekannt, so the list also offers the value that Clear sets.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eFreigabeProbeabrechnungMandant>> TableFreigabeProbeabrechnungMandant => new()
        {
            new DataCombobox<eFreigabeProbeabrechnungMandant> { Wert = eFreigabeProbeabrechnungMandant.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
            new DataCombobox<eFreigabeProbeabrechnungMandant> { Wert = eFreigabeProbeabrechnungMandant.EineFreigabeGesamt, BezeichnungKey = "Combobox-EineFreigabeGesamt" },
            new DataCombobox<eFreigabeProbeabrechnungMandant> { Wert = eFreigabeProbeabrechnungMandant.ZweiFreigabenGesamt, BezeichnungKey = "Combobox-ZweiFreigabenGesamt" },
            new DataCombobox<eFreigabeProbeabrechnungMandant> { Wert = eFreigabeProbeabrechnungMandant.DreiFreigabenGesamt, BezeichnungKey = "Combobox-DreiFreigabenGesamt" },
            new DataCombobox<eFreigabeProbeabrechnungMandant> { Wert = eFreigabeProbeabrechnungMandant.EineFreigabeJeAbrechnung, BezeichnungKey = "Combobox-EineFreigabeJeAbrechnung" },
            new DataCombobox<eFreigabeProbeabrechnungMandant> { Wert = eFreigabeProbeabrechnungMandant.ZweiFreigabenJeAbrechnungZweiFreigabenGesamt, BezeichnungKey = "Combobox-ZweiFreigabenJeAbrechnungZweiFreigabenGesamt" },
            new DataCombobox<eFreigabeProbeabrechnungMandant> { Wert = eFreigabeProbeabrechnungMandant.ZweiFreigabenGesamtZweiteFreigabeOptional, BezeichnungKey = "Combobox-ZweiFreigabenGesamtZweiteFreigabeOptional" }
        };
    }
}
