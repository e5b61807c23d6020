/*
 * Keeps editable copies of the ObneLor import settings for the current Mandant and writes them
 * back. EndRefresh with RefreshChildPage clears every table and most fields, loads the settings
 * through ModelEinstellungen and fills the tables from the first row only, each sorted by its key.
 * OnPageExit copies the tables and fields back into that same row object and calls Update on it.
 * The two must run in that order: before a load, or when the Mandant has no settings row,
 * OnPageExit returns without saving anything. BeginRefresh does nothing, so all loading happens
 * when the refresh ends.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using privoRo.Global;
using privoRo.Lohn;

using System.Linq;

using Telerik.Windows.Controls;
using Telerik.Windows.Data;

using MyPageBackgroundWorker = drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.LohnImport.LohnImportObneLor
{
   public class ModelLohnEinstellungenImportObneLor : BindableBase
   {
      #region constructor
      public ModelLohnEinstellungenImportObneLor()
      {
         // The tables are created once and afterwards only cleared and refilled, so controls bound
         // to them keep the same collection instances across reloads.
         this.TableUeberleitungAusfallschlussel = new RadObservableCollection<DataLohnAusfallschluesselUeberleitungZeile>();
         this.TableLohnartenPraemie = new RadObservableCollection<DataLohnLohnartenUeberleitungZeile>();
         this.TableLohnartLoeschen = new RadObservableCollection<DataInt>();
         this.TableAusfallschluesselPraemie = new RadObservableCollection<DataString>();
         this.TableAusfallschluesselUrlaubsgeld = new RadObservableCollection<DataString>();
         this.TableAusfallschluesselLoeschen = new RadObservableCollection<DataString>();
         CodeCheckboxPraemie = "";
         CodeUrlaubsgeldJeTag = "";
         CodeCheckboxFahrtkosten = "";
         CodeCheckboxFestlohn = "";
         CodeFahrtkostenMonatsbetrag = "";
         LohnartFahrtkostenBetrag = 0;
         LohnartUrlaubsgeld = 0;
         LohnartFahrtkostenTage = 0;

         // Settings rows are loaded only by SelectAll in EndRefresh; OnPageExit works on whatever
         // Table holds at that moment.
         this.ModelEinstellungen = new ModelStammdaten<DataLohnImportEinstellungen>(null);
      }
      #endregion

      #region background worker handling
      public void BeginRefresh(MyPageBackgroundWorker.eAction action)
      {
      }
      public void EndRefresh(MyPageBackgroundWorker.eAction action)
      {
         // Any other action is ignored, so a reload happens only on a child page refresh.
         if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
         {
            // The reset comes before loading so nothing from a previous load remains if the
            // settings row is missing, and the early return below then leaves the tables empty.
            // Only some scalars are reset here: CodeCheckboxFestlohn, CodeFahrtkostenMonatsbetrag
            // and LohnartFahrtkostenBetrag keep their previous values when no row is found.
            this.TableUeberleitungAusfallschlussel.Clear();
            this.TableAusfallschluesselPraemie.Clear();
            this.TableLohnartenPraemie.Clear();
            this.TableAusfallschluesselUrlaubsgeld.Clear();
            this.TableAusfallschluesselLoeschen.Clear();
            this.TableLohnartLoeschen.Clear();
            this.CodeCheckboxPraemie = "";
            this.CodeUrlaubsgeldJeTag = "";
            this.CodeCheckboxFahrtkosten = "";
            this.LohnartUrlaubsgeld = 0;
            this.LohnartFahrtkostenTage = 0;
            
            // Loads the settings of the current Mandant by its MandantLfdNr; only Table[0] is
            // used, even when more rows come back.
            this.ModelEinstellungen.SelectAll(Session.MySession.AktMandant.MandantLfdNr);
            if (this.ModelEinstellungen.Table.Count < 1)
               return;

            var dataImportObneLor = this.ModelEinstellungen.Table[0].ImportObneLor;

            // Sorting happens only in these display copies: source keys stored as C, A, B show as
            // A, B, C. The stored lists keep their order until OnPageExit writes the sorted tables
            // back.
            this.TableUeberleitungAusfallschlussel.AddRange(dataImportObneLor.UeberleitungAusfallschlussel.OrderBy(t => t.SourceAusfallschluessel));
            this.TableLohnartenPraemie.AddRange(dataImportObneLor.LohnartenPraemie.OrderBy(t => t.SourceLohnart));
            
            // The single-value lists are sorted by Wert in the same way.
            this.TableAusfallschluesselPraemie.AddRange(dataImportObneLor.AusfallschluesselPraemie.OrderBy(t => t.Wert));
            this.TableAusfallschluesselUrlaubsgeld.AddRange(dataImportObneLor.AusfallschluesselUrlaubsgeld.OrderBy(t => t.Wert));
            this.TableAusfallschluesselLoeschen.AddRange(dataImportObneLor.AusfallschluesselLoeschen.OrderBy(t => t.Wert));
            this.TableLohnartLoeschen.AddRange(dataImportObneLor.LohnartenOhneAusfallschluesselLoeschen.OrderBy(t => t.Wert));

            // Scalars are taken over as stored, without checks, so a null code in the settings row
            // becomes null here.
            this.CodeCheckboxPraemie = dataImportObneLor.CodeCheckboxPraemie;
            this.CodeUrlaubsgeldJeTag = dataImportObneLor.CodeUrlaubsgeldJeTag;
            this.CodeCheckboxFahrtkosten = dataImportObneLor.CodeCheckboxFahrtkosten;
            this.CodeCheckboxFestlohn = dataImportObneLor.CodeCheckboxFestlohn;
            this.CodeFahrtkostenMonatsbetrag = dataImportObneLor.CodeFahrtkostenMonatsbetrag;
            this.LohnartUrlaubsgeld = dataImportObneLor.LohnartUrlaubsgeld;
            this.LohnartFahrtkostenTage = dataImportObneLor.LohnartFahrtkostenTage;
            this.LohnartFahrtkostenBetrag = dataImportObneLor.LohnartFahrtkostenBetrag;
         }
      }
      #endregion

      #region page control
      public void OnPageExit()
      {
         // Nothing is saved when no settings row was loaded, for example before the first
         // RefreshChildPage or for a Mandant without settings.
         if (this.ModelEinstellungen.Table.Count < 1)
            return;

         var dataEinstellungen = this.ModelEinstellungen.Table[0];
         var dataImportObneLor = dataEinstellungen.ImportObneLor;

         // Each stored list is cleared before the table is added, so it ends up equal to the table
         // instead of growing by a full copy on every exit. Deletions made in the grid therefore
         // reach the stored list.
         dataImportObneLor.AusfallschluesselPraemie.Clear();
         dataImportObneLor.AusfallschluesselPraemie.AddRange(TableAusfallschluesselPraemie);
         dataImportObneLor.AusfallschluesselUrlaubsgeld.Clear();
         dataImportObneLor.AusfallschluesselUrlaubsgeld.AddRange(TableAusfallschluesselUrlaubsgeld);
         dataImportObneLor.AusfallschluesselLoeschen.Clear();
         dataImportObneLor.AusfallschluesselLoeschen.AddRange(TableAusfallschluesselLoeschen);

         dataImportObneLor.LohnartenPraemie.Clear();
         dataImportObneLor.LohnartenPraemie.AddRange(TableLohnartenPraemie);
         dataImportObneLor.LohnartenOhneAusfallschluesselLoeschen.Clear();
         dataImportObneLor.LohnartenOhneAusfallschluesselLoeschen.AddRange(TableLohnartLoeschen);
         
         dataImportObneLor.UeberleitungAusfallschlussel.Clear();
         dataImportObneLor.UeberleitungAusfallschlussel.AddRange(this.TableUeberleitungAusfallschlussel);

         // All eight scalars are written back, including the three that EndRefresh does not reset.
         dataImportObneLor.CodeCheckboxPraemie = CodeCheckboxPraemie;
         dataImportObneLor.CodeUrlaubsgeldJeTag = CodeUrlaubsgeldJeTag;
         dataImportObneLor.CodeCheckboxFahrtkosten = CodeCheckboxFahrtkosten;
         dataImportObneLor.CodeCheckboxFestlohn = CodeCheckboxFestlohn;
         dataImportObneLor.CodeFahrtkostenMonatsbetrag = CodeFahrtkostenMonatsbetrag;
         dataImportObneLor.LohnartUrlaubsgeld = LohnartUrlaubsgeld;
         dataImportObneLor.LohnartFahrtkostenTage = LohnartFahrtkostenTage;
         dataImportObneLor.LohnartFahrtkostenBetrag = LohnartFahrtkostenBetrag;

         // The row object was changed in place above, so the in-memory Table[0] already holds the
         // edits before Update persists it.
         this.ModelEinstellungen.Update(dataEinstellungen, true);
      }
      #endregion

      #region properties

      public ModelStammdaten<DataLohnImportEinstellungen> ModelEinstellungen
      {
         get
         {
            return _modelEinstellungen;
         }
         set
         {
            SetProperty(ref _modelEinstellungen, value);
         }
      }

      /// <summary>
      /// EndRefresh and OnPageExit change the tables in place. Assigning a new collection through
      /// the setter notifies bindings, and OnPageExit then saves that new collection's contents.
      /// </summary>
      public RadObservableCollection<DataLohnAusfallschluesselUeberleitungZeile> TableUeberleitungAusfallschlussel
      {
         get
         {
            return _tableUeberleitungAusfallschlussel;
         }
         set
         {
            SetProperty(ref _tableUeberleitungAusfallschlussel, value);
         }
      }

      public RadObservableCollection<DataLohnLohnartenUeberleitungZeile> TableLohnartenPraemie
      {
         get
         {
            return _tableLohnartenPraemie;
         }
         set
         {
            SetProperty(ref _tableLohnartenPraemie, value);
         }
      }

      public RadObservableCollection<DataString> TableAusfallschluesselPraemie
      {
         get
         {
            return _tableAusfallschluesselPraemie;
         }
         set
         {
            SetProperty(ref _tableAusfallschluesselPraemie, value);
         }
      }
      public RadObservableCollection<DataString> TableAusfallschluesselUrlaubsgeld
      {
         get
         {
            return _tableAusfallschluesselUrlaubsgeld;
         }
         set
         {
            SetProperty(ref _tableAusfallschluesselUrlaubsgeld, value);
         }
      }
      public RadObservableCollection<DataString> TableAusfallschluesselLoeschen
      {
         get
         {
            return _tableAusfallschluesselLoeschen;
         }
         set
         {
            SetProperty(ref _tableAusfallschluesselLoeschen, value);
         }
      }
      public RadObservableCollection<DataInt> TableLohnartLoeschen
      {
         get
         {
            return _tableLohnartLoeschen;
         }
         set
         {
            SetProperty(ref _tableLohnartLoeschen, value);
         }
      }
      /// <summary>
      /// The code strings start as empty strings in the constructor and are overwritten from the
      /// settings row on each load.
      /// </summary>
      public string CodeCheckboxPraemie
      {
         get
         {
            return _codeCheckboxPraemie;
         }
         set
         {
            SetProperty(ref _codeCheckboxPraemie, value);
         }
      }
      public string CodeUrlaubsgeldJeTag
      {
         get
         {
            return _codeUrlaubsgeldJeTag;
         }
         set
         {
            SetProperty(ref _codeUrlaubsgeldJeTag, value);
         }
      }
      public string CodeCheckboxFahrtkosten
      {
         get
         {
            return _codeCheckboxFahrtkosten;
         }
         set
         {
            SetProperty(ref _codeCheckboxFahrtkosten, value);
         }
      }
      public string CodeCheckboxFestlohn
      {
         get
         {
            return _codeCheckboxFestlohn;
         }
         set
         {
            SetProperty(ref _codeCheckboxFestlohn, value);
         }
      }
      public string CodeFahrtkostenMonatsbetrag
      {
         get
         {
            return _codeFahrtkostenMonatsbetrag;
         }
         set
         {
            SetProperty(ref _codeFahrtkostenMonatsbetrag, value);
         }
      }
      /// <summary>
      /// The three Lohnart numbers start at 0 and, like the codes, are replaced by the stored
      /// values on load.
      /// </summary>
      public int LohnartFahrtkostenBetrag
      {
         get
         {
            return _lohnartFahrtkostenBetrag;
         }
         set
         {
            SetProperty(ref _lohnartFahrtkostenBetrag, value);
         }
      }
      public int LohnartUrlaubsgeld
      {
         get
         {
            return _lohnartUrlaubsgeld;
         }
         set
         {
            SetProperty(ref _lohnartUrlaubsgeld, value);
         }
      }
      public int LohnartFahrtkostenTage
      {
         get
         {
            return _lohnartFahrtkostenTage;
         }
         set
         {
            SetProperty(ref _lohnartFahrtkostenTage, value);
         }
      }
      public PageLohnEinstellungenImportObneLor Parent
      {
         get
         {
            return _parent;
         }
         set
         {
            SetProperty(ref _parent, value);
         }
      }
      #endregion

      #region fields
      private ModelStammdaten<DataLohnImportEinstellungen> _modelEinstellungen;
      private RadObservableCollection<DataLohnAusfallschluesselUeberleitungZeile> _tableUeberleitungAusfallschlussel;
      private RadObservableCollection<DataLohnLohnartenUeberleitungZeile> _tableLohnartenPraemie;
      private RadObservableCollection<DataString> _tableAusfallschluesselPraemie;
      private RadObservableCollection<DataString> _tableAusfallschluesselUrlaubsgeld;
      private RadObservableCollection<DataString> _tableAusfallschluesselLoeschen;
      private RadObservableCollection<DataInt> _tableLohnartLoeschen;
      private string _codeCheckboxPraemie;
      private string _codeUrlaubsgeldJeTag;
      private string _codeCheckboxFahrtkosten;
      private string _codeCheckboxFestlohn;
      private string _codeFahrtkostenMonatsbetrag;
      private int _lohnartFahrtkostenBetrag;
      private int _lohnartUrlaubsgeld;
      private int _lohnartFahrtkostenTage;
      private PageLohnEinstellungenImportObneLor _parent;
      #endregion
   }
}
