using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.BridalorControls;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using privoRo.Lohn.Reisekosten;
using privoRo.Lohn.Workflow;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using static privoRo.Lohn.LohnRequestXamarin;

namespace drateTro.UserControls
{
    /// <summary>
    /// Settings object handed to the single-file viewer for payroll documents. The constructor
    /// resets every field, so a fresh instance means no linked record, editable, and no insert or
    /// update command.
    /// </summary>
    public class DataMySingleFileViewerLohn
    {
        /// <summary>
        /// Null wenn Dokument aus der Personalakte kommt (oder noch nicht in der Db hochgeladen wurde).
        /// Wird im <see cref="SingleFileViewer.OnSaveClickFromFile(object, System.Windows.RoutedEventArgs)">OnSaveClickFromFile</see> verwendet.
        /// </summary>
        public DataMitarbeiterportalDokumentPosteingang AktPosteingang;

        /// <summary>
        /// Null wenn Dokument aus der Personalakte kommt.
        /// Wird im <see cref="SingleFileViewer.OnSaveClickFromFile(object, System.Windows.RoutedEventArgs)">OnSaveClickFromFile</see> verwendet.
        /// </summary>
        public DataReisekostenClientReiseBase AktReise;

        public DataWorkflowAufgabeClient WorkflowAufgabe;

        /// <summary>
        /// Wird verwendet wenn diese Dokumentart im Bearbeiten-Menü ausgewählt werden kann.
        /// Werte werten sollten von <see cref="BridalorGraphik.GetDokTypeArrayFuerRadComboboxDokumente(List{eDokumentarten})">BridalorGraphik.GetDokTypeArrayFuerRadComboboxDokumente()</see> kommen.
        /// </summary>
        public RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttyp;

        public string Bezeichnung;
        public DateTime? ZeitraumMonatserfassung;
        /// <summary>
        /// Kept separately from the value shown in the date picker, so the value read from the file
        /// is still available if the user changes it.
        /// </summary>
        public DateTime? DatumDokument; // im Monatspostengrid ist hinterlegt was aus der Datei gelesen wurde. Als Sicherheitskopie, falls der User den ZdRadDatePicker verwenden möchte

        public DateTime? ZeitraumDokument; // im Monatspostengrid ist hinterlegt was aus der Datei gelesen wurde. Als Sicherheitskopie, falls der User den RadComboBoxZeitraum verwenden möchte
        /// <summary>
        /// Einfügen in Tabelle LohnPersonalakteStichwortPostart.FkLohnPersonalakteStichwortLfdNr
        /// </summary>
        public int LohnPersonalakteStichwortPostartLfdNr;
        public int FkReisekostenReiseStammLfdNr;

        public int FkArbeitsmittelStammLfdNr;
        /// <summary>
        /// Einfügen in Tabelle InternetMandantMitarbeiterStammKind.FkInternetMandantMitarbeiterStamm
        /// </summary>
        public int FkInternetMandantMitarbeiterStammKindLfdNr;

        /// <summary>
        /// Einfügen in Tabelle InternetMandantMitarbeiterStammKind.FkInternetMandantMitarbeiterStammLfdNr
        /// </summary>
        public int FkMandantMitarbeiterLfdNr;

        /// <summary>
        /// Einfügen in Tabelle LohnMonatsdatenKalenderStamm.FkLohnMonatsdatenVorerfassungContainer
        /// </summary>
        public int FkLohnMonatsdatenVorerfassungContainerLfdNr;
        /// <summary>
        /// Einfügen in Tabelle AblageDatei.FkAblageFileVorlage
        /// </summary>
        public int FkAblageFileVorlageLfdNr;
        
        /// <summary>
        /// All four flags default to false in the constructor.
        /// </summary>
        public bool IsReadOnly;
        public bool IsSchnellstmoeglichBearbeiten;
        public bool IsNichtFuerMonatserfassung;
        public bool IsAlteVersion;

        /// <summary>
        /// NoCommand: Default
        /// </summary>
        public eCommand CmdInsert;
        /// <summary>
        /// NoCommand: Default
        /// </summary>
        public eCommand CmdUpdate;

        /// <summary>
        /// Null by default. Code that reads it must handle the case where no button was passed in.
        /// </summary>
        public RadButton BtnSpeichern;

        /// <summary>
        /// Integer keys default to 0 and commands default to NoCommand. Zero is the "not set" value
        /// for every foreign key here. FkMandantMitarbeiterLfdNr is not assigned and keeps the int
        /// default of 0.
        /// </summary>
        public DataMySingleFileViewerLohn()
        {
            AktPosteingang = null;
            AktReise = null;
            WorkflowAufgabe = null;
            TableDokumenttyp = null;
            Bezeichnung = "";
            ZeitraumMonatserfassung = null;
            ZeitraumDokument = null;
            DatumDokument = null;
            LohnPersonalakteStichwortPostartLfdNr = 0;
            FkLohnMonatsdatenVorerfassungContainerLfdNr = 0;
            FkReisekostenReiseStammLfdNr = 0;
            FkArbeitsmittelStammLfdNr = 0;
            FkAblageFileVorlageLfdNr = 0;
            IsReadOnly = false;
            IsSchnellstmoeglichBearbeiten = false;
            IsNichtFuerMonatserfassung = false;
            IsAlteVersion = false;
            CmdInsert = eCommand.NoCommand;
            CmdUpdate = eCommand.NoCommand;
            BtnSpeichern = null;
            FkInternetMandantMitarbeiterStammKindLfdNr = 0;
        }
    }
}
