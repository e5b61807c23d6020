/*
 * Backs a payroll settings page for monthly data capture by building the list of targets to which
 * each of four billing kinds (Abruf1, Abruf2, Abruf3, Abschlag) can be assigned, and showing each
 * target as either selected or not selected. BeginRefresh fills _zuordnung from the employer
 * payroll data returned by the web API, and EndRefresh then needs that list: it loads the stored
 * assignments and sorts a separate copy of every target into each Selected/UnSelected pair. The
 * Select and UnSelect methods move a single item within one pair and insert or remove its stored
 * assignment at once. Keyword-group choices only change AktEinstellungen, which OnPageExit hands
 * to the session and saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo;
using privoRo.Dms;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel
{
  public class ModelLohnEinstellungenMonatserfassungAllgemein : BindableBase
  {
    /// <summary>
    /// Candidate targets not yet tied to a billing kind; filled by BeginRefresh and read only by
    /// EndRefresh, so the two must run in that order for the same refresh.
    /// </summary>
    private List<DataLohnMonatsdatenVorerfassungAbrufZuordnung> _zuordnung;
    /// <summary>
    /// Stored assignments; its Table is reloaded for the current mandant in EndRefresh, and the
    /// Select/UnSelect methods insert and remove rows through it.
    /// </summary>
    public ModelStammdaten<DataLohnMonatsdatenVorerfassungAbrufZuordnung> ModelLohnVorerfassungAbrufZuordnung { get; set; }
    /// <summary>
    /// Replaced on every refresh by the web API result; when it is null, BeginRefresh leaves
    /// _zuordnung empty, without even the "all" entry.
    /// </summary>
    public DataLohnLuGMandant LohnMandant;
    /// <summary>
    /// Each billing kind has a Selected/UnSelected pair; after EndRefresh every candidate target
    /// appears exactly once across each pair.
    /// </summary>
    public RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung> TableAbschlagSelected { get; set; }
    public RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung> TableAbschlagUnSelected { get; set; }
    public RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung> TableAbruf1Selected { get; set; }
    public RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung> TableAbruf1UnSelected { get; set; }
    public RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung> TableAbruf2Selected { get; set; }
    public RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung> TableAbruf2UnSelected { get; set; }
    public RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung> TableAbruf3Selected { get; set; }
    public RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung> TableAbruf3UnSelected { get; set; }
    /// <summary>
    /// Working copy of the global settings; the two dialog methods edit its Lohn part, and
    /// OnPageExit saves it.
    /// </summary>
    public DataGlobalEinstellungen AktEinstellungen { get; set; }

    public ModelStammdaten<DataDmsLohnStichwortGruppe> DmsLohnStichwortGruppe { get; set; }

    /// <summary>
    /// Never replaced, only cleared or overwritten through CopyFrom, so anything holding this
    /// instance sees the changes.
    /// </summary>
    public DataDmsLohnStichwortGruppe AktGruppeMandant { get; set; }

    public DataDmsLohnStichwortGruppe AktGruppeMitarbeiter { get; set; }

    public PageLohnEinstellungenMonatserfassungAllgemein Parent { get; set; }

    /// <summary>
    /// Creates every collection and the Lohn sub-object up front, so the months lookup in
    /// BeginRefresh and the key comparisons in EndRefresh have an object to read before any session
    /// settings are loaded.
    /// </summary>
    public ModelLohnEinstellungenMonatserfassungAllgemein()
    {
      AktEinstellungen = new DataGlobalEinstellungen();
      AktEinstellungen.Lohn = new DataGlobalEinstellungen.DataEinstellungenLohn();

      AktGruppeMandant = new DataDmsLohnStichwortGruppe();
      AktGruppeMitarbeiter = new DataDmsLohnStichwortGruppe();

      DmsLohnStichwortGruppe = new ModelStammdaten<DataDmsLohnStichwortGruppe>(null);
      ModelLohnVorerfassungAbrufZuordnung = new ModelStammdaten<DataLohnMonatsdatenVorerfassungAbrufZuordnung>(null);

      TableAbschlagSelected = new RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung>();
      TableAbruf1Selected = new RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung>();
      TableAbruf2Selected = new RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung>();
      TableAbruf3Selected = new RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung>();

      TableAbschlagUnSelected = new RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung>();
      TableAbruf1UnSelected = new RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung>();
      TableAbruf2UnSelected = new RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung>();
      TableAbruf3UnSelected = new RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung>();

      _zuordnung = new List<DataLohnMonatsdatenVorerfassungAbrufZuordnung>();
    }

    /// <summary>
    /// Acts only for RefreshChildPage; any other action leaves all state untouched.
    /// </summary>
    public void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
      if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
      {
        // Cleared first so that repeated refreshes do not add the same targets twice.
        _zuordnung.Clear();
        DmsLohnStichwortGruppe.SelectAll(MySession.AktMandant.MandantLfdNr);

        LohnRequest req = new LohnRequest();
        // The request is sent without any fields set; only LohnMandant is taken from the result.
        LohnResult res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterStammdaten, req);
        LohnMandant = res.LohnMandant;

        if (LohnMandant != null)
        {

          {
            // The "all" entry is added before any other target and gets no Nummer here, only a
            // kind, a translated label and the mandant key.
            DataLohnMonatsdatenVorerfassungAbrufZuordnung z = new DataLohnMonatsdatenVorerfassungAbrufZuordnung();
            z.Art = DataLohnMonatsdatenVorerfassungZuordnung.eArt.Alle;
            z.Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-Alle");
            z.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            _zuordnung.Add(z);
          }

          // The months value read below comes from the session settings when they exist, and
          // otherwise from AktEinstellungen.
          foreach (var item in LohnMandant.Mitarbeiter.Values)
          {
            // DateTime.MinValue stands for no exit date, so such employees are always listed.
            if (item.Austritt != DateTime.MinValue)
            {
              // Hides employees whose exit lies on or before the cutoff. Example with 3 months and
              // today 15 June: cutoff 15 March, so an exit on 10 March is skipped and one on 20
              // March is kept; with 0 months everyone who has already left is hidden.
              if (item.Austritt <= System.DateTime.Now.AddMonths(-(MySession.AktLohnEinstellungenGlobal ?? AktEinstellungen).Lohn.AusgeschiedeneMitarbeiterAusblendenMonate))
              {
                continue;
              }
            }

            DataLohnMonatsdatenVorerfassungAbrufZuordnung z = new DataLohnMonatsdatenVorerfassungAbrufZuordnung();
            z.Art = DataLohnMonatsdatenVorerfassungZuordnung.eArt.Mitarbeiter;
            // The number is stored as text because EndRefresh matches targets on the trimmed
            // Nummer string together with Art.
            z.Nummer = item.Mitarbeiternummer.ToString();
            z.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            z.Bezeichnung = $"{item.Kurzname} ({item.Mitarbeiternummer})";
            _zuordnung.Add(z);
          }

          foreach (var item in LohnMandant.Mitarbeitergruppen.Values)
          {
            string wort = MyGlobal.GetTranslation("GlobalHeader-Mitarbeitergruppe");
            DataLohnMonatsdatenVorerfassungAbrufZuordnung z = new DataLohnMonatsdatenVorerfassungAbrufZuordnung();
            z.Art = DataLohnMonatsdatenVorerfassungZuordnung.eArt.DatevMitarbeitergruppe;
            z.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            z.Nummer = item.Nummer.ToString();
            z.Bezeichnung = $"{wort}: {item.Bezeichnung} ({item.Nummer})";
            _zuordnung.Add(z);
          }

          foreach (var item in LohnMandant.Abteilungen.Values)
          {
            string wort = MyGlobal.GetTranslation("GlobalHeader-Abteilung");
            DataLohnMonatsdatenVorerfassungAbrufZuordnung z = new DataLohnMonatsdatenVorerfassungAbrufZuordnung();
            z.Art = DataLohnMonatsdatenVorerfassungZuordnung.eArt.DatevAbteilung;
            z.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            // The department number is assigned as is, while the other kinds convert theirs with
            // ToString.
            z.Nummer = item.Nummer;
            z.Bezeichnung = $"{wort}: {item.Bezeichnung} ({item.Nummer})";
            _zuordnung.Add(z);
          }

          foreach (var item in LohnMandant.Gruppe01.Values)
          {
            string wort = MyGlobal.GetTranslation("GlobalHeader-Gruppe1");
            DataLohnMonatsdatenVorerfassungAbrufZuordnung z = new DataLohnMonatsdatenVorerfassungAbrufZuordnung();
            z.Art = DataLohnMonatsdatenVorerfassungZuordnung.eArt.DatevGruppe1;
            z.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            z.Nummer = item.Nummer.ToString();
            z.Bezeichnung = $"{wort}: {item.Bezeichnung} ({item.Nummer})";
            _zuordnung.Add(z);
          }

          foreach (var item in LohnMandant.Gruppe02.Values)
          {
            string wort = MyGlobal.GetTranslation("GlobalHeader-Gruppe2");
            DataLohnMonatsdatenVorerfassungAbrufZuordnung z = new DataLohnMonatsdatenVorerfassungAbrufZuordnung();
            z.Art = DataLohnMonatsdatenVorerfassungZuordnung.eArt.DatevGruppe2;
            z.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            z.Nummer = item.Nummer.ToString();
            z.Bezeichnung = $"{wort}: {item.Bezeichnung} ({item.Nummer})";
            _zuordnung.Add(z);
          }
        }
      }
    }

    /// <summary>
    /// Acts only for RefreshChildPage and rebuilds every table from _zuordnung and the stored
    /// assignments.
    /// </summary>
    public void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
      if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
      {
        // Cleared first, so a group key that matches no row in the keyword-group table leaves the
        // group empty.
        AktGruppeMandant.Clear();
        AktGruppeMitarbeiter.Clear();

        var akteinstellung = MySession.AktLohnEinstellungenGlobal;
        if (akteinstellung != null)
        {
          // When the session holds no settings, the values already in AktEinstellungen stay in
          // place.
          AktEinstellungen.CopyFrom(akteinstellung);
        }

        foreach (DataDmsLohnStichwortGruppe I in DmsLohnStichwortGruppe.Table)
        {
          // The two checks are independent, so one row can fill both the mandant and the employee
          // group.
          if (I.PrimaryKey == AktEinstellungen.Lohn.FkPersonalakteStichwortGruppeMandantLfdNr)
          {
            AktGruppeMandant.CopyFrom(I);
          }

          if (I.PrimaryKey == AktEinstellungen.Lohn.FkPersonalakteStichwortGruppeMitarbeiterLfdNr)
          {
            AktGruppeMitarbeiter.CopyFrom(I);
          }
        }

        TableAbschlagSelected.Clear();
        TableAbruf1Selected.Clear();
        TableAbruf2Selected.Clear();
        TableAbruf3Selected.Clear();

        TableAbschlagUnSelected.Clear();
        TableAbruf1UnSelected.Clear();
        TableAbruf2UnSelected.Clear();
        TableAbruf3UnSelected.Clear();

        // Reloaded on every refresh so that the Selected tables reflect what is stored for the
        // current mandant.
        ModelLohnVorerfassungAbrufZuordnung.SelectAll(MySession.AktMandant.MandantLfdNr);

        // Targets are grouped by the enum value of their kind and sorted by label inside each
        // group, so all four tables share this order.
        foreach (var item in _zuordnung.OrderBy(z => z.Art).ThenBy(z => z.Bezeichnung))
        {
          // One separate copy per billing kind, so a target can be selected for one kind and not
          // for another, and moving one copy leaves the other three tables unchanged.
          var abruf1 = new DataLohnMonatsdatenVorerfassungAbrufZuordnung();
          var abruf2 = new DataLohnMonatsdatenVorerfassungAbrufZuordnung();
          var abruf3 = new DataLohnMonatsdatenVorerfassungAbrufZuordnung();
          var abruf4 = new DataLohnMonatsdatenVorerfassungAbrufZuordnung();

          abruf1.CopyFrom(item);
          abruf2.CopyFrom(item);
          abruf3.CopyFrom(item);
          abruf4.CopyFrom(item);

          abruf1.Abrechnungsart = DataLohnMonatsdatenVorerfassungStamm.eAbrechnungsart.Abruf1;
          abruf2.Abrechnungsart = DataLohnMonatsdatenVorerfassungStamm.eAbrechnungsart.Abruf2;
          abruf3.Abrechnungsart = DataLohnMonatsdatenVorerfassungStamm.eAbrechnungsart.Abruf3;
          abruf4.Abrechnungsart = DataLohnMonatsdatenVorerfassungStamm.eAbrechnungsart.Abschlag;

          foreach (DataLohnMonatsdatenVorerfassungAbrufZuordnung zuordnung in ModelLohnVorerfassungAbrufZuordnung.Table)
          {
            // A stored row belongs to this target only when kind and trimmed number both match;
            // for example, a stored "42 " matches the candidate "42".
            if (item.Nummer.Trim() != zuordnung.Nummer.Trim() || item.Art != zuordnung.Art)
            {
              continue;
            }

            // Its billing kind decides which of the four copies receives the key of the stored
            // row; if several rows match the same kind, the last one read wins, and other kinds
            // are ignored.
            switch (zuordnung.Abrechnungsart)
            {
              case DataLohnMonatsdatenVorerfassungStamm.eAbrechnungsart.Abruf1:
                abruf1.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr = zuordnung.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr;
                break;
              case DataLohnMonatsdatenVorerfassungStamm.eAbrechnungsart.Abruf2:
                abruf2.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr = zuordnung.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr;
                break;
              case DataLohnMonatsdatenVorerfassungStamm.eAbrechnungsart.Abruf3:
                abruf3.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr = zuordnung.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr;
                break;
              case DataLohnMonatsdatenVorerfassungStamm.eAbrechnungsart.Abschlag:
                abruf4.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr = zuordnung.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr;
                break;
            }
          }

          // Only a positive key taken from a stored row counts as selected; copies that no row
          // matched go to the UnSelected table.
          if (abruf1.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr > 0)
          {
            TableAbruf1Selected.Add(abruf1);
          }
          else
          {
            TableAbruf1UnSelected.Add(abruf1);
          }

          if (abruf2.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr > 0)
          {
            TableAbruf2Selected.Add(abruf2);
          }
          else
          {
            TableAbruf2UnSelected.Add(abruf2);
          }

          if (abruf3.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr > 0)
          {
            TableAbruf3Selected.Add(abruf3);
          }
          else
          {
            TableAbruf3UnSelected.Add(abruf3);
          }

          if (abruf4.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr > 0)
          {
            TableAbschlagSelected.Add(abruf4);
          }
          else
          {
            TableAbschlagUnSelected.Add(abruf4);
          }
        }
      }
    }

    /// <summary>
    /// The dialog starts from the current mandant group; a null selection leaves everything
    /// unchanged, and a choice only updates AktEinstellungen, which is saved no earlier than
    /// OnPageExit.
    /// </summary>
    public void SelectDokumenttypgruppeMandant()
    {
      DlgStichwortgruppeAuswaehlen dlgDokumenttypgruppeAuswaehlen =
        new DlgStichwortgruppeAuswaehlen(DmsLohnStichwortGruppe.Table, AktGruppeMandant);

      dlgDokumenttypgruppeAuswaehlen.ShowDialog();

      if (dlgDokumenttypgruppeAuswaehlen.Auswahl != null)
      {
        AktGruppeMandant.CopyFrom(dlgDokumenttypgruppeAuswaehlen.Auswahl);
        AktEinstellungen.Lohn.FkPersonalakteStichwortGruppeMandantLfdNr = dlgDokumenttypgruppeAuswaehlen.Auswahl.PrimaryKey;
      }
    }

    /// <summary>
    /// Same flow as for the mandant group, but it sets the employee group key.
    /// </summary>
    public void SelectDokumenttypgruppeMitarbeiter()
    {
      DlgStichwortgruppeAuswaehlen dlgDokumenttypgruppeAuswaehlen =
        new DlgStichwortgruppeAuswaehlen(DmsLohnStichwortGruppe.Table, AktGruppeMitarbeiter);

      dlgDokumenttypgruppeAuswaehlen.ShowDialog();

      if (dlgDokumenttypgruppeAuswaehlen.Auswahl != null)
      {
        AktGruppeMitarbeiter.CopyFrom(dlgDokumenttypgruppeAuswaehlen.Auswahl);
        AktEinstellungen.Lohn.FkPersonalakteStichwortGruppeMitarbeiterLfdNr = dlgDokumenttypgruppeAuswaehlen.Auswahl.PrimaryKey;
      }
    }

    /// <summary>
    /// The session then refers to this model's settings object itself, so the next EndRefresh
    /// copies that object onto itself.
    /// </summary>
    public void OnPageExit()
    {
      MySession.AktLohnEinstellungenGlobal = AktEinstellungen;
      MySession.SaveGlobalEinstellungen(AktEinstellungen);
    }

    /// <summary>
    /// Null is ignored; otherwise the item moves from the unselected to the selected table and its
    /// assignment is stored at once, without waiting for the page to close.
    /// </summary>
    public void SelectAbruf1(DataLohnMonatsdatenVorerfassungAbrufZuordnung item)
    {
      if (item == null) return;
      TableAbruf1UnSelected.Remove(item);
      TableAbruf1Selected.Add(item);
      ModelLohnVorerfassungAbrufZuordnung.Insert(item);
    }

    /// <summary>
    /// Same move and store as SelectAbruf1, for the Abruf2 tables.
    /// </summary>
    public void SelectAbruf2(DataLohnMonatsdatenVorerfassungAbrufZuordnung item)
    {
      if (item == null) return;
      TableAbruf2UnSelected.Remove(item);
      TableAbruf2Selected.Add(item);
      ModelLohnVorerfassungAbrufZuordnung.Insert(item);
    }

    /// <summary>
    /// Same move and store as SelectAbruf1, for the Abruf3 tables.
    /// </summary>
    public void SelectAbruf3(DataLohnMonatsdatenVorerfassungAbrufZuordnung item)
    {
      if (item == null) return;
      TableAbruf3UnSelected.Remove(item);
      TableAbruf3Selected.Add(item);
      ModelLohnVorerfassungAbrufZuordnung.Insert(item);
    }

    /// <summary>
    /// Same move and store as SelectAbruf1, for the Abschlag tables.
    /// </summary>
    public void SelectAbschlag(DataLohnMonatsdatenVorerfassungAbrufZuordnung item)
    {
      if (item == null) return;
      TableAbschlagUnSelected.Remove(item);
      TableAbschlagSelected.Add(item);
      ModelLohnVorerfassungAbrufZuordnung.Insert(item);
    }

    /// <summary>
    /// Reverse of SelectAbruf1: null is ignored, the item moves back to the unselected table, and
    /// its stored assignment is removed at once.
    /// </summary>
    public void UnSelectAbruf1(DataLohnMonatsdatenVorerfassungAbrufZuordnung item)
    {
      if (item == null) return;
      TableAbruf1Selected.Remove(item);
      TableAbruf1UnSelected.Add(item);
      ModelLohnVorerfassungAbrufZuordnung.Remove(item);
    }

    /// <summary>
    /// Same move back and removal as UnSelectAbruf1, for the Abruf2 tables.
    /// </summary>
    public void UnSelectAbruf2(DataLohnMonatsdatenVorerfassungAbrufZuordnung item)
    {
      if (item == null) return;
      TableAbruf2Selected.Remove(item);
      TableAbruf2UnSelected.Add(item);
      ModelLohnVorerfassungAbrufZuordnung.Remove(item);
    }

    /// <summary>
    /// Same move back and removal as UnSelectAbruf1, for the Abruf3 tables.
    /// </summary>
    public void UnSelectAbruf3(DataLohnMonatsdatenVorerfassungAbrufZuordnung item)
    {
      if (item == null) return;
      TableAbruf3Selected.Remove(item);
      TableAbruf3UnSelected.Add(item);
      ModelLohnVorerfassungAbrufZuordnung.Remove(item);
    }

    /// <summary>
    /// Same move back and removal as UnSelectAbruf1, for the Abschlag tables.
    /// </summary>
    public void UnSelectAbschlag(DataLohnMonatsdatenVorerfassungAbrufZuordnung item)
    {
      if (item == null) return;
      TableAbschlagSelected.Remove(item);
      TableAbschlagUnSelected.Add(item);
      ModelLohnVorerfassungAbrufZuordnung.Remove(item);
    }
  }
}
