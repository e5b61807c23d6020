/*
 * Backs a settings page for payroll evaluations, keeping a settings object (Einstellungen) in step
 * with paired "selected / not selected" lists for role access, filters and absence keys, plus the
 * current aggregation, absence and absence-category picks. Init fills the role list and the lookup
 * tables through WebApiLohn.Execute and splits each item by whether its number is already stored
 * in Einstellungen. It then prepares only the sections that match Einstellungen.Auswertung and
 * sets the visibility flags. The Select/UnSelect methods move one item between a pair of lists and
 * write the same change into Einstellungen's number lists, and the dialog methods write the picked
 * numbers back. Update copies the value/colour rows into Einstellungen and sends the whole object
 * back; Einstellungen, and LohnMandant for keys and filters, must be set before Init runs.
 */
using drateTro.Global;
using drateTro.LohnAuswertungenPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Extras;
using privoRo.Global;
using privoRo.Lohn;
using System.Collections.Generic;
using Telerik.Windows.Data;

namespace drateTro.LohnAuswertungenModel
{
   /// <summary>
   /// Derives from BindableBase, so the Is...Visible, Akt... and Einstellungen properties raise
   /// change notifications through SetProperty, while the Table fields are plain fields holding
   /// observable collections.
   /// </summary>
   public class ModelLohnAuswertungenEinstellungen : BindableBase
   {

      #region Member

      /// <summary>
      /// In Init, each role returned by the server lands in exactly one of these two lists.
      /// SelectZugriff and UnSelectZugriff move entries between them and keep
      /// Einstellungen.ZugriffRollen in step.
      /// </summary>
      public RadObservableCollection<privoRo.Global.DataCombobox<int>> TableZugriffSelected;
      public RadObservableCollection<privoRo.Global.DataCombobox<int>> TableZugriffNotSelected;
      /// <summary>
      /// Contents depend on Einstellungen.Filter and are rebuilt by RefreshFilter. Both lists are
      /// empty when the filter is Alle.
      /// </summary>
      public RadObservableCollection<privoRo.Global.DataCombobox<int>> TableFilterSelected;
      public RadObservableCollection<privoRo.Global.DataCombobox<int>> TableFilterNotSelected;
      /// <summary>
      /// Filled from LohnMandant.Ausfallschluessel by InitKrankheitstage, which Init calls only for
      /// the Krankheitstage evaluation.
      /// </summary>
      public RadObservableCollection<privoRo.Lohn.DataLohnLuGAusfallschluessel> TableAusfallschluesselSelected;
      public RadObservableCollection<privoRo.Lohn.DataLohnLuGAusfallschluessel> TableAusfallschluesselNotSelected;
      /// <summary>
      /// Lookup list replaced in Init from the second server call. InitLohnFehlzeiten searches it,
      /// and SelectFehlzeiten passes it to the dialog.
      /// </summary>
      public RadObservableCollection<privoRo.Lohn.DataLohnFehlzeiten> TableLohnFehlzeiten;
      public RadObservableCollection<privoRo.Lohn.DataLohnFehlzeitenKategorie> TableLohnFehlzeitenKategorie;
      /// <summary>
      /// Editable value/colour rows for the age or tenure graphic, loaded by InitWertFarbe and
      /// written back into Einstellungen by Update.
      /// </summary>
      public RadObservableCollection<privoRo.Lohn.DataLohnAuswertungEinstellungen.DataWertFarbe<decimal>> TableWertFarbe;
      public RadObservableCollection<privoRo.Lohn.DataLohnAggregation> TableLohnAggregation;

      /// <summary>
      /// All flags start false, and Init sets them from the evaluation type.
      /// </summary>
      private bool _isKrankheitstageVisible = false;
      private bool _isMitarbeiterlisteVisible = false;
      private bool _isLohnentwicklungVisible = false;
      private bool _isLohnExportVisible = false;
      private bool _isFelderVisible = false;
      private bool _isFilterVisible = false;
      private bool _isAlterVisible = false;
      private bool _isBetriebszugehoerigkeitVisible = false;

      #endregion


      #region Construction

      /// <summary>
      /// The collections are created once here. Init and the refresh methods clear and refill these
      /// same instances instead of replacing them, so bindings made to them stay attached.
      /// </summary>
      public ModelLohnAuswertungenEinstellungen()
      {
         TableZugriffSelected = new RadObservableCollection<privoRo.Global.DataCombobox<int>>();
         TableZugriffNotSelected = new RadObservableCollection<privoRo.Global.DataCombobox<int>>();
         TableFilterSelected = new RadObservableCollection<privoRo.Global.DataCombobox<int>>();
         TableFilterNotSelected = new RadObservableCollection<privoRo.Global.DataCombobox<int>>();
         TableAusfallschluesselNotSelected = new RadObservableCollection<privoRo.Lohn.DataLohnLuGAusfallschluessel>();
         TableAusfallschluesselSelected = new RadObservableCollection<privoRo.Lohn.DataLohnLuGAusfallschluessel>();
         TableLohnFehlzeiten = new RadObservableCollection<privoRo.Lohn.DataLohnFehlzeiten>();
         TableLohnFehlzeitenKategorie = new RadObservableCollection<privoRo.Lohn.DataLohnFehlzeitenKategorie>();
         TableWertFarbe = new RadObservableCollection<privoRo.Lohn.DataLohnAuswertungEinstellungen.DataWertFarbe<decimal>>();
         TableLohnAggregation = new RadObservableCollection<privoRo.Lohn.DataLohnAggregation>();

         // The current-pick objects are never null after construction; later code only calls
         // CopyFrom or Clear on them.
         AktLohnAggregation = new privoRo.Lohn.DataLohnAggregation();
         AktLohnFehlzeiten = new privoRo.Lohn.DataLohnFehlzeiten();
         AktLohnFehlzeitenKategorie = new privoRo.Lohn.DataLohnFehlzeitenKategorie();
      }

      #endregion


      #region Initialisierung

      /// <summary>
      /// Order matters: the lookup tables must be filled before InitLohnFehlzeiten and
      /// InitLohnAggregationen run, because both search those tables for the stored numbers.
      /// Example: with Auswertung Krankheitstage, Init runs InitLohnFehlzeiten and then
      /// InitKrankheitstage, and only IsKrankheitstageVisible plus the two always-on flags end up
      /// true.
      /// </summary>
      public void Init()
      {
         //Zugriffsrechte
         TableZugriffSelected.Clear();
         // The absence-key lists and TableWertFarbe are not cleared here. Their own init methods
         // clear them, and those run only for matching evaluation types.
         TableZugriffNotSelected.Clear();

         //Fehlzeiten/Kategorien/Aggregationen
         TableLohnFehlzeiten.Clear();
         TableLohnFehlzeitenKategorie.Clear();
         TableLohnAggregation.Clear();

         //Mandant
         MySession.GetMandant(Einstellungen.FkMandantLfdNr);

         //Zugriffsrechte
         LohnRequest oZendeDorRequest = new LohnRequest();
         // The request is sent without setting any fields, and the command alone selects what is
         // returned.
         LohnResult oZendeDorResult = WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectAllZugriffsrechteRollen, oZendeDorRequest);

         // Each role becomes a combobox entry with its number as Wert. Example: with ZugriffRollen
         // {1, 3} and roles 1, 2 and 3, entries 1 and 3 go to the selected list and 2 goes to the
         // not-selected list.
         foreach (DataExtrasRollenstammdaten sRolle in oZendeDorResult.ExtrasRollenstammdaten)
         {
            DataCombobox<int> sCombobox = new DataCombobox<int>();
            sCombobox.Wert = sRolle.Nummer;
            sCombobox.BezeichnungDeutsch = sRolle.Bezeichnung;

            if (Einstellungen.ZugriffRollen.Contains(sRolle.Nummer))
               TableZugriffSelected.Add(sCombobox);
            else
               TableZugriffNotSelected.Add(sCombobox);
         }

         //Filter
         RefreshFilter();

         //Lohn-Einstellungen
         oZendeDorRequest = new LohnRequest();
         // Reuses the result variable, so the role result is no longer reachable after this call.
         oZendeDorResult = WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectAllLohnAuswertungEinstellungenOld, oZendeDorRequest);

         //Lohn-Fehlzeiten
         TableLohnFehlzeiten.Replace(oZendeDorResult?.LohnFehlzeiten);

         //Lohn-Fehlzeitenkategorien
         TableLohnFehlzeitenKategorie.Replace(oZendeDorResult?.LohnFehlzeitenKategorie);

         //Lohn-Aggregationen
         TableLohnAggregation.Replace(oZendeDorResult?.LohnAggregation);

         //InitializeComponents
         if (Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.Krankheitstage ||
             Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.Lohnentwicklung)
         {
            // Runs before the two blocks below so the current absence or category pick is resolved
            // from the freshly loaded tables.
            InitLohnFehlzeiten();
         }

         if (Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.Krankheitstage)
            InitKrankheitstage();
         if (Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.Lohnentwicklung)
            InitLohnAggregationen();

         if (Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.GrafikAlter ||
             Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.GrafikBetriebszugehoerigkeit)
         {
            // Only one of the two graphic types can match, so InitWertFarbe loads either age steps
            // or tenure steps.
            InitWertFarbe();
         }

         //Visibility
         IsKrankheitstageVisible = Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.Krankheitstage;
         IsMitarbeiterlisteVisible = Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.Mitarbeiterliste;
         IsLohnentwicklungVisible = Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.Lohnentwicklung;
         IsLohnExportVisible = Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.LohnExport;
         IsAlterVisible = Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.GrafikAlter;
         IsBetriebszugehoerigkeitVisible = Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.GrafikBetriebszugehoerigkeit;

         // Fields and filter are shown for every evaluation type, independent of Auswertung.
         IsFelderVisible = true;
         IsFilterVisible = true;
      }

      /// <summary>
      /// Rebuilds both absence-key lists from all keys of LohnMandant. If Krankheitstage is null,
      /// it returns after clearing, leaving both lists empty rather than listing every key as not
      /// selected.
      /// </summary>
      private void InitKrankheitstage()
      {
         //Ausfallschlüssel
         TableAusfallschluesselSelected.Clear();
         TableAusfallschluesselNotSelected.Clear();

         // Stays empty for other evaluation types, so all keys go to the not-selected list in that
         // case.
         List<int> liAf = new List<int>();
         if (Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.Krankheitstage)
         {
            if (Einstellungen.Krankheitstage == null)
               return;

            liAf.AddRange(Einstellungen.Krankheitstage.AusfallschluesselAusgewaehlt);
         }

         // Example: with keys 10, 20 and 30 and AusfallschluesselAusgewaehlt {20}, key 20 goes to
         // selected and keys 10 and 30 go to not selected.
         foreach (DataLohnLuGAusfallschluessel oAf in LohnMandant.Ausfallschluessel.Values)
         {
            if (liAf.Contains(oAf.Nummer))
               TableAusfallschluesselSelected.Add(oAf);
            else
               TableAusfallschluesselNotSelected.Add(oAf);
         }
      }

      /// <summary>
      /// Looks up the stored aggregation number in TableLohnAggregation and copies the match into
      /// AktLohnAggregation. Without a match, or without Lohnentwicklung, AktLohnAggregation is
      /// left as it was.
      /// </summary>
      private void InitLohnAggregationen()
      {
         if (Einstellungen.Lohnentwicklung == null)
            return;

         // Aggregation
         foreach (DataLohnAggregation sAggregation in TableLohnAggregation)
         {
            if (sAggregation.DatevLohnAggregationLfdNr == Einstellungen.Lohnentwicklung.LohnAggregationLfdNr)
            {
               AktLohnAggregation.CopyFrom(sAggregation);
            }
         }
      }

      /// <summary>
      /// Each branch clears its current pick before the null check, so a missing section leaves the
      /// pick empty. The early return in the first branch cannot skip the second, because
      /// Auswertung holds only one value.
      /// </summary>
      private void InitLohnFehlzeiten()
      {
         if (Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.Krankheitstage)
         {
            AktLohnFehlzeiten.Clear();

            if (Einstellungen.Krankheitstage == null)
               return;

            // As with aggregations, the last entry with a matching number wins.
            foreach (DataLohnFehlzeiten fehlzeit in TableLohnFehlzeiten)
            {
               if (fehlzeit.DatevLohnFehlzeitenLfdNr == Einstellungen.Krankheitstage.LohnFehlzeitenLfdNr)
               {
                  AktLohnFehlzeiten.CopyFrom(fehlzeit);
               }
            }
         }

         if (Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.Lohnentwicklung)
         {
            AktLohnFehlzeitenKategorie.Clear();

            if (Einstellungen.Lohnentwicklung == null)
               return;

            foreach (DataLohnFehlzeitenKategorie fehlzeitenKategorie in TableLohnFehlzeitenKategorie)
            {
               if (fehlzeitenKategorie.DatevLohnFehlzeitenKategorieLfdNr == Einstellungen.Lohnentwicklung.LohnFehlzeitenKategorieLfdNr)
               {
                  AktLohnFehlzeitenKategorie.CopyFrom(fehlzeitenKategorie);
               }
            }
         }
      }

      /// <summary>
      /// Clears the rows and then loads the steps stored for the active graphic type. If that
      /// section is null, the table stays empty.
      /// </summary>
      private void InitWertFarbe()
      {
         TableWertFarbe.Clear();

         if (Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.GrafikAlter && Einstellungen.GrafikAlter != null)
            TableWertFarbe.AddRange(Einstellungen.GrafikAlter.Altersstufen);

         if (Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.GrafikBetriebszugehoerigkeit && Einstellungen.GrafikBetriebszugehoerigkeit != null)
            TableWertFarbe.AddRange(Einstellungen.GrafikBetriebszugehoerigkeit.Zeitstufen);
      }

      /// <summary>
      /// Public so the page can rebuild the lists after the filter mode changes. It always starts
      /// from two empty lists and returns right away for Alle.
      /// </summary>
      public void RefreshFilter()
      {
         //Filter
         TableFilterSelected.Clear();
         TableFilterNotSelected.Clear();

         if (Einstellungen.Filter == DataLohnAuswertungEinstellungen.eFilter.Alle)
            return;

         if (Einstellungen.Filter == DataLohnAuswertungEinstellungen.eFilter.Mitarbeiter)
         {
            // Employees are keyed by their Mitarbeiternummer and shown by Kurzname; membership in
            // FilterMitarbeiterNummer decides the list.
            foreach (KeyValuePair<int, DataLohnLuGMitarbeiter> kvp in LohnMandant.Mitarbeiter)
            {
               DataCombobox<int> sCombobox = new DataCombobox<int>();
               sCombobox.Wert = kvp.Value.Mitarbeiternummer;
               sCombobox.BezeichnungDeutsch = kvp.Value.Kurzname;

               if (Einstellungen.FilterMitarbeiterNummer.Contains(sCombobox.Wert))
                  TableFilterSelected.Add(sCombobox);
               else
                  TableFilterNotSelected.Add(sCombobox);
            }
         }
         else if (Einstellungen.Filter == DataLohnAuswertungEinstellungen.eFilter.Abteilungen)
         {
            foreach (KeyValuePair<string, DataLohnLuGAbteilung> kvp in LohnMandant.Abteilungen)
            {
               // Department numbers are strings. int.TryParse leaves iNr at 0 when parsing fails,
               // so "12" becomes 12 but "A1" becomes 0, and every non-numeric department then
               // shares the value 0.
               int iNr = 0;
               int.TryParse(kvp.Value.Nummer, out iNr);

               DataCombobox<int> sCombobox = new DataCombobox<int>();
               sCombobox.BezeichnungDeutsch = kvp.Value.Bezeichnung;
               sCombobox.Wert = iNr;

               if (Einstellungen.FilterAbteilungNummer.Contains(sCombobox.Wert))
                  TableFilterSelected.Add(sCombobox);
               else
                  TableFilterNotSelected.Add(sCombobox);
            }
         }
         else if (Einstellungen.Filter == DataLohnAuswertungEinstellungen.eFilter.Mitarbeitergruppen)
         {
            // Groups already have integer numbers, so no parsing is needed.
            foreach (KeyValuePair<int, DataLohnLuGMitarbeitergruppe> kvp in LohnMandant.Mitarbeitergruppen)
            {
               DataCombobox<int> sCombobox = new DataCombobox<int>();
               sCombobox.BezeichnungDeutsch = kvp.Value.Bezeichnung;
               sCombobox.Wert = kvp.Value.Nummer;

               if (Einstellungen.FilterMitarbeiterGruppe.Contains(sCombobox.Wert))
                  TableFilterSelected.Add(sCombobox);
               else
                  TableFilterNotSelected.Add(sCombobox);
            }
         }
      }

      #endregion
      #region Commands (Selektion)

      /// <summary>
      /// Items of any other type are ignored. The entry is added to the selected list before it is
      /// removed from the other list.
      /// </summary>
      public void SelectAusfallschluessel(object item)
      {
         DataLohnLuGAusfallschluessel oAf = item as DataLohnLuGAusfallschluessel;
         if (oAf == null)
            return;

         TableAusfallschluesselSelected.Add(oAf);
         TableAusfallschluesselNotSelected.Remove(oAf);

         // The Contains check keeps AusfallschluesselAusgewaehlt free of duplicate numbers when
         // the same key is selected twice.
         if (Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.Krankheitstage &&
             !Einstellungen.Krankheitstage.AusfallschluesselAusgewaehlt.Contains(oAf.Nummer))
         {
            Einstellungen.Krankheitstage.AusfallschluesselAusgewaehlt.Add(oAf.Nummer);
         }
      }

      /// <summary>
      /// Mirror of SelectAusfallschluessel: it moves the key back and drops its number from the
      /// stored list if present.
      /// </summary>
      public void UnSelectAusfallschluessel(object item)
      {
         DataLohnLuGAusfallschluessel oAf = item as DataLohnLuGAusfallschluessel;
         if (oAf == null)
            return;

         TableAusfallschluesselNotSelected.Add(oAf);
         TableAusfallschluesselSelected.Remove(oAf);

         if (Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.Krankheitstage &&
             Einstellungen.Krankheitstage.AusfallschluesselAusgewaehlt.Contains(oAf.Nummer))
         {
            Einstellungen.Krankheitstage.AusfallschluesselAusgewaehlt.Remove(oAf.Nummer);
         }
      }

      /// <summary>
      /// Only the stored number list that belongs to the current filter mode is changed. With Alle,
      /// only the two display lists move.
      /// </summary>
      public void SelectFilter(object item)
      {
         DataCombobox<int> sFilter = item as DataCombobox<int>;
         if (sFilter == null)
            return;

         TableFilterSelected.Add(sFilter);
         TableFilterNotSelected.Remove(sFilter);

         if (Einstellungen.Filter == DataLohnAuswertungEinstellungen.eFilter.Mitarbeiter && !Einstellungen.FilterMitarbeiterNummer.Contains(sFilter.Wert))
            Einstellungen.FilterMitarbeiterNummer.Add(sFilter.Wert);
         if (Einstellungen.Filter == DataLohnAuswertungEinstellungen.eFilter.Abteilungen && !Einstellungen.FilterAbteilungNummer.Contains(sFilter.Wert))
            Einstellungen.FilterAbteilungNummer.Add(sFilter.Wert);
         if (Einstellungen.Filter == DataLohnAuswertungEinstellungen.eFilter.Mitarbeitergruppen && !Einstellungen.FilterMitarbeiterGruppe.Contains(sFilter.Wert))
            Einstellungen.FilterMitarbeiterGruppe.Add(sFilter.Wert);
      }

      /// <summary>
      /// Mirror of SelectFilter: it removes the number from the list for the current filter mode
      /// only.
      /// </summary>
      public void UnSelectFilter(object item)
      {
         DataCombobox<int> sFilter = item as DataCombobox<int>;
         if (sFilter == null)
            return;

         TableFilterNotSelected.Add(sFilter);
         TableFilterSelected.Remove(sFilter);

         if (Einstellungen.Filter == DataLohnAuswertungEinstellungen.eFilter.Mitarbeiter && Einstellungen.FilterMitarbeiterNummer.Contains(sFilter.Wert))
            Einstellungen.FilterMitarbeiterNummer.Remove(sFilter.Wert);
         if (Einstellungen.Filter == DataLohnAuswertungEinstellungen.eFilter.Abteilungen && Einstellungen.FilterAbteilungNummer.Contains(sFilter.Wert))
            Einstellungen.FilterAbteilungNummer.Remove(sFilter.Wert);
         if (Einstellungen.Filter == DataLohnAuswertungEinstellungen.eFilter.Mitarbeitergruppen && Einstellungen.FilterMitarbeiterGruppe.Contains(sFilter.Wert))
            Einstellungen.FilterMitarbeiterGruppe.Remove(sFilter.Wert);
      }

      /// <summary>
      /// Role numbers are added to ZugriffRollen only once, whatever the filter or evaluation type.
      /// </summary>
      public void SelectZugriff(object item)
      {
         DataCombobox<int> sCombobox = item as DataCombobox<int>;
         if (sCombobox == null)
            return;

         TableZugriffSelected.Add(sCombobox);
         TableZugriffNotSelected.Remove(sCombobox);

         if (!Einstellungen.ZugriffRollen.Contains(sCombobox.Wert))
            Einstellungen.ZugriffRollen.Add(sCombobox.Wert);
      }


      /// <summary>
      /// Removes the role number from ZugriffRollen if present, and moves the entry back to the
      /// not-selected list.
      /// </summary>
      public void UnSelectZugriff(object item)
      {
         DataCombobox<int> sCombobox = item as DataCombobox<int>;
         if (sCombobox == null)
            return;

         TableZugriffNotSelected.Add(sCombobox);
         TableZugriffSelected.Remove(sCombobox);

         if (Einstellungen.ZugriffRollen.Contains(sCombobox.Wert))
            Einstellungen.ZugriffRollen.Remove(sCombobox.Wert);
      }

      /// <summary>
      /// Opens the aggregation dialog with the current selection. When the dialog returns no
      /// choice, the stored number is set to 0 and AktLohnAggregation is cleared.
      /// </summary>
      public void SelectAggregation()
      {
         // Without a Lohnentwicklung section, no dialog is shown and nothing changes.
         if (Einstellungen.Lohnentwicklung == null)
            return;
         
         // The dialog receives the full table and the current pick, and its Auswahl is read right
         // after ShowDialog returns.
         DlgLohnAggregationAuswaehlen dlg = new DlgLohnAggregationAuswaehlen(TableLohnAggregation, AktLohnAggregation);
         dlg.ShowDialog();

         if (dlg.Auswahl != null)
            AktLohnAggregation.CopyFrom(dlg.Auswahl);
         else
            AktLohnAggregation.Clear();

         // Example: picking an aggregation whose DatevLohnAggregationLfdNr is 7 stores 7, and an
         // empty choice stores 0.
         if (Einstellungen.Lohnentwicklung != null)
            Einstellungen.Lohnentwicklung.LohnAggregationLfdNr = dlg.Auswahl == null ? 0 : AktLohnAggregation.DatevLohnAggregationLfdNr;
      }

      /// <summary>
      /// When both Lohnentwicklung and Krankheitstage are set, two dialogs open one after the
      /// other: first categories, then Fehlzeiten. An empty choice in either stores 0 for that
      /// section and clears its current selection.
      /// </summary>
      public void SelectFehlzeiten()
      {
         if (Einstellungen.Lohnentwicklung == null &&
            Einstellungen.Krankheitstage == null)
            return;

         if (Einstellungen.Lohnentwicklung != null)
         {
            // The same dialog class serves both sections, fed with the category table here and the
            // absence table below.
            DlgLohnFehlzeitenAuswaehlen dlgLohn = new DlgLohnFehlzeitenAuswaehlen(TableLohnFehlzeitenKategorie, AktLohnFehlzeitenKategorie);
            dlgLohn.ShowDialog();

            // The type test treats null, or an object of the other type, as no choice.
            if (dlgLohn.Auswahl is DataLohnFehlzeitenKategorie)
               AktLohnFehlzeitenKategorie.CopyFrom(dlgLohn.Auswahl as DataLohnFehlzeitenKategorie);
            else
               AktLohnFehlzeitenKategorie.Clear();

            // Example: picking a category numbered 4 stores 4, and an empty choice stores 0.
            Einstellungen.Lohnentwicklung.LohnFehlzeitenKategorieLfdNr = dlgLohn.Auswahl is DataLohnFehlzeitenKategorie
                                                                       ? AktLohnFehlzeitenKategorie.DatevLohnFehlzeitenKategorieLfdNr
                                                                       : 0;
         }

         if (Einstellungen.Krankheitstage != null)
         {
            DlgLohnFehlzeitenAuswaehlen dlgKrank = new DlgLohnFehlzeitenAuswaehlen(TableLohnFehlzeiten, AktLohnFehlzeiten);
            dlgKrank.ShowDialog();

            if (dlgKrank.Auswahl is DataLohnFehlzeiten)
               AktLohnFehlzeiten.CopyFrom(dlgKrank.Auswahl as DataLohnFehlzeiten);
            else
               AktLohnFehlzeiten.Clear();

            // Same rule for the Krankheitstage section, using the absence number instead of the
            // category number.
            Einstellungen.Krankheitstage.LohnFehlzeitenLfdNr = dlgKrank.Auswahl is DataLohnFehlzeiten
                                                             ? AktLohnFehlzeiten.DatevLohnFehlzeitenLfdNr
                                                             : 0;
         }
      }

      public void Reload()
      {

      }

      /// <summary>
      /// Selections and dialog picks already live in Einstellungen, because the other methods write
      /// into it directly. Only the value/colour rows need copying here before the whole object is
      /// sent with the update command.
      /// </summary>
      public void Update()
      {
         //Einstellungen
         if (Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.GrafikAlter && Einstellungen.GrafikAlter != null)
         {
            // Clearing first replaces the stored steps instead of appending. Example: 3 stored
            // steps and 4 rows in the table give 4 steps, not 7.
            Einstellungen.GrafikAlter.Altersstufen.Clear();
            Einstellungen.GrafikAlter.Altersstufen.AddRange(TableWertFarbe);
         }

         if (Einstellungen.Auswertung == DataLohnAuswertungEinstellungen.eAuswertung.GrafikBetriebszugehoerigkeit && Einstellungen.GrafikBetriebszugehoerigkeit != null)
         {
            Einstellungen.GrafikBetriebszugehoerigkeit.Zeitstufen.Clear();
            Einstellungen.GrafikBetriebszugehoerigkeit.Zeitstufen.AddRange(TableWertFarbe);
         }

         LohnRequest request = new LohnRequest();
         request.LohnAuswertungEinstellungen = Einstellungen;

         WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UpdateLohnAuswertungEinstellungen, request);
      }

      #endregion


      #region Get / Set Properties

      /// <summary>
      /// The visibility flags are set by Init from Auswertung, and each change is announced through
      /// SetProperty under the property's own name.
      /// </summary>
      public bool IsKrankheitstageVisible
      {
         get
         {
            return _isKrankheitstageVisible;
         }
         set
         {
            SetProperty<bool>(ref _isKrankheitstageVisible, value, "IsKrankheitstageVisible");         
         }
      }

      public bool IsMitarbeiterlisteVisible
      {
         get
         {
            return _isMitarbeiterlisteVisible;
         }
         set
         {
            SetProperty<bool>(ref _isMitarbeiterlisteVisible, value, "IsMitarbeiterlisteVisible");         
         }
      }

      public bool IsLohnentwicklungVisible
      {
         get
         {
            return _isLohnentwicklungVisible;
         }
         set
         {
            SetProperty<bool>(ref _isLohnentwicklungVisible, value, "IsLohnentwicklungVisible");         
         }
      }

      public bool IsLohnExportVisible
      {
         get
         {
            return _isLohnExportVisible;
         }
         set
         {
             SetProperty<bool>(ref _isLohnExportVisible, value, "IsLohnExportVisible");
         }
      }

      /// <summary>
      /// IsFelderVisible and IsFilterVisible are set to true on every Init.
      /// </summary>
      public bool IsFelderVisible
      {
         get
         {
            return _isFelderVisible;
         }
         set
         {
            SetProperty<bool>(ref _isFelderVisible, value, "IsFelderVisible");
         }
      }

      public bool IsFilterVisible
      {
         get
         {
            return _isFilterVisible;
         }
         set
         {
            SetProperty<bool>(ref _isFilterVisible, value, "IsFilterVisible");
         }
      }

      public bool IsAlterVisible
      {
         get
         {
            return _isAlterVisible;
         }
         set
         {
            SetProperty<bool>(ref _isAlterVisible, value, "IsAlterVisible");
         }
      }

      public bool IsBetriebszugehoerigkeitVisible
      {
         get
         {
            return _isBetriebszugehoerigkeitVisible;
         }
         set
         {
            SetProperty<bool>(ref _isBetriebszugehoerigkeitVisible, value, "IsBetriebszugehoerigkeitVisible");
         }
      }

      private privoRo.Lohn.DataLohnAggregation _aktLohnAggregation;
      /// <summary>
      /// The dialog and init methods change the object held here through CopyFrom and Clear rather
      /// than assigning a new one, so this property's change notification is not raised by those
      /// edits.
      /// </summary>
      public privoRo.Lohn.DataLohnAggregation AktLohnAggregation
      {
         get
         {
            return _aktLohnAggregation;
         }
         set
         {
            SetProperty<privoRo.Lohn.DataLohnAggregation>(ref _aktLohnAggregation, value, "AktLohnAggregation");
         }
      }

      private privoRo.Lohn.DataLohnFehlzeiten _aktLohnFehlzeiten;
      public privoRo.Lohn.DataLohnFehlzeiten AktLohnFehlzeiten
      {
         get
         {
            return _aktLohnFehlzeiten;
         }
         set
         {
            SetProperty<privoRo.Lohn.DataLohnFehlzeiten>(ref _aktLohnFehlzeiten, value, "AktLohnFehlzeiten");
         }
      }

      private privoRo.Lohn.DataLohnFehlzeitenKategorie _aktLohnFehlzeitenKategorie;
      public privoRo.Lohn.DataLohnFehlzeitenKategorie AktLohnFehlzeitenKategorie
      {
         get
         {
            return _aktLohnFehlzeitenKategorie;
         }
         set
         {
            SetProperty<privoRo.Lohn.DataLohnFehlzeitenKategorie>(ref _aktLohnFehlzeitenKategorie, value, "AktLohnFehlzeitenKategorie");
         }
      }

      private privoRo.Lohn.DataLohnAuswertungEinstellungen _einstellungen;
      /// <summary>
      /// Central settings object read by Init and by every selection method, which write their
      /// changes straight into its lists and numbers.
      /// </summary>
      public privoRo.Lohn.DataLohnAuswertungEinstellungen Einstellungen
      {
         get
         {
            return _einstellungen;
         }
         set
         {
            SetProperty<privoRo.Lohn.DataLohnAuswertungEinstellungen>(ref _einstellungen, value, "Einstellungen");
         }
      }

      private privoRo.Lohn.DataLohnLuGMandant _lohnMandant;
      /// <summary>
      /// Source of the absence keys, employees, departments and employee groups used by
      /// InitKrankheitstage and RefreshFilter.
      /// </summary>
      public privoRo.Lohn.DataLohnLuGMandant LohnMandant
      {
         get
         {
            return _lohnMandant;
         }
         set
         {
            SetProperty<privoRo.Lohn.DataLohnLuGMandant>(ref _lohnMandant, value, "LohnMandant");
         }
      }

      public DlgLohnAuswertungenEinstellungen ParentPage { get; internal set; }

      #endregion

   }
}
