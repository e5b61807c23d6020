/*
 * Keeps the project list of the Reisekosten settings and one editable copy, AktProjekt, of the row
 * selected in Parent.GridProjekte. BeginRefresh loads all projects into the private _tableProjekte
 * list. EndRefresh moves them into the bound TableProjekte, clears AktProjekt and turns editing
 * off. SelectProjekt reloads a row from the server and copies it into AktProjekt. SaveProjekt
 * writes AktProjekt back into the row and sends it, which OnPageExit does for the selected row.
 * IsEditEnabled follows CheckButtons: it is true only while AktProjekt has a positive
 * ReisekostenStammProjektLfdNr.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace drateTro.LohnEinstellungenModel.Reisekosten
{
   public class ModelLohnEinstellungenReisekostenProjekte : privoRo.Global.BindableBase
   {

      /// <summary>
      /// Created once in the constructor and afterwards only filled through CopyFrom or emptied
      /// through Clear, so bindings keep the same instance.
      /// </summary>
      public privoRo.Lohn.Reisekosten.DataReisekostenStammProjekt AktProjekt { get; set; }

      public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Reisekosten.DataReisekostenStammProjekt> TableProjekte { get; set; }

      public LohnEinstellungenPages.PageLohnEinstellungenReisekostenProjekte Parent { get; set; }

      private bool isEditEnabled;
      public bool IsEditEnabled
      {
         get { return isEditEnabled; }
         set { SetProperty(ref isEditEnabled, value); }
      }

      private Global.MyZugriffsrechte _zugriffsrechte;
      /// <summary>
      /// Staging list filled by BeginRefresh and read by EndRefresh. TableProjekte itself changes
      /// only in EndRefresh and NewProjekt.
      /// </summary>
      private List<privoRo.Lohn.Reisekosten.DataReisekostenStammProjekt> _tableProjekte;

      public ModelLohnEinstellungenReisekostenProjekte()
      {
         _tableProjekte = new List<privoRo.Lohn.Reisekosten.DataReisekostenStammProjekt>();

         _zugriffsrechte = new Global.MyZugriffsrechte();

         AktProjekt = new privoRo.Lohn.Reisekosten.DataReisekostenStammProjekt();

         TableProjekte = new Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Reisekosten.DataReisekostenStammProjekt>();

         IsEditEnabled = false;
      }

      public void BeginRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
      {
         if (action == GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage)
         {
            // Cleared before the request, so a reply without rows gives an empty list rather than
            // the previous rows.
            _tableProjekte.Clear();

            privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
            privoRo.Lohn.LohnResult result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectAllReisekostenProjekte, request);

            if (result?.ReisekostenStammProjekt != null)
            {
               _tableProjekte.AddRange(result.ReisekostenStammProjekt);
            }

            _zugriffsrechte.Init(result);
         }
      }

      public void EndRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
      {
         if (action == GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage)
         {
            TableProjekte.Clear();
            // No project is active after a reload, so CheckButtons below turns editing off until a
            // project is selected again.
            AktProjekt.Clear();

            TableProjekte.AddRange(_tableProjekte);

            CheckButtons();
         }
      }

      public void NewProjekt()
      {
         privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();

         request.ReisekostenStammProjekt = new privoRo.Lohn.Reisekosten.DataReisekostenStammProjekt();
         request.ReisekostenStammProjekt.FkMandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;
         // A new project gets the fixed GueltigVon and GueltigBis range set here; the user can
         // change it later through AktProjekt.
         request.ReisekostenStammProjekt.GueltigVon = new DateTime(2000, 1, 1);
         request.ReisekostenStammProjekt.GueltigBis = new DateTime(2099, 12, 31);

         privoRo.Lohn.LohnResult result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.InsertReisekostenProjekt, request);
         // If the insert returns no project, the table stays unchanged.
         if ((result?.ReisekostenStammProjekt == null) || (result.ReisekostenStammProjekt.Count < 1))
         {
            return;
         }

         // Only the first returned project is used. It is appended to the table and made the grid
         // selection.
         privoRo.Lohn.Reisekosten.DataReisekostenStammProjekt projekt = result.ReisekostenStammProjekt.FirstOrDefault();

         TableProjekte.Add(projekt);
         Parent.GridProjekte.SelectedItem = projekt;
      }

      public void SelectProjekt(privoRo.Lohn.Reisekosten.DataReisekostenStammProjekt projekt)
      {
         // A null projekt clears AktProjekt and returns.
         if (projekt == null)
         {
            AktProjekt.Clear();
            CheckButtons();
            return;
         }

         privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
         request.ReisekostenStammProjekt = projekt;

         privoRo.Lohn.LohnResult result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectReisekostenProjekt, request);

         if (result?.ReisekostenStammProjekt != null && result.ReisekostenStammProjekt.Count > 0)
         {
            // The grid row is refreshed with the server's copy when one comes back. Otherwise the
            // row stays as it was, and AktProjekt is filled from it anyway.
            projekt.CopyFrom(result.ReisekostenStammProjekt.FirstOrDefault());
         }

         AktProjekt.CopyFrom(projekt);

         CheckButtons();
      }

      public void SaveProjekt(privoRo.Lohn.Reisekosten.DataReisekostenStammProjekt projekt)
      {
         // Nothing is saved without a row, or while AktProjekt has no positive
         // ReisekostenStammProjektLfdNr, the same condition under which CheckButtons keeps editing
         // off.
         if ((projekt == null) || (AktProjekt == null) || (AktProjekt.ReisekostenStammProjektLfdNr < 1))
         {
            return;
         }

         // The grid row takes the edited values before the update is sent, so the table shows them
         // even though the update reply is not checked.
         projekt.CopyFrom(AktProjekt);

         privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
         request.ReisekostenStammProjekt = AktProjekt;

         WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UpdateReisekostenProjekt, request);
      }

      public void LoescheProjekt(privoRo.Lohn.Reisekosten.DataReisekostenStammProjekt projekt)
      {
         // A null row or a declined confirmation ends here. After removal the whole page is
         // reloaded instead of the row being taken out of TableProjekte.
         if (projekt == null || !TelerikExtensions.MyRadWindow.Confirm("GlobalHeader-ProjektLoeschen", false, null))
         {
            return;
         }

         privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
         request.ReisekostenStammProjekt = projekt;

         WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.RemoveReisekostenProjekt, request);
         Parent.ParentPage.RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage);
      }

      public void CheckButtons()
      {
         IsEditEnabled = ((AktProjekt != null) && (AktProjekt.ReisekostenStammProjektLfdNr > 0));
      }

      public void OnPageExit()
      {
         // Saves the edits of the currently selected grid row when the page is left. A selection
         // that is not a project arrives as null, and SaveProjekt ignores it.
         SaveProjekt(Parent.GridProjekte.SelectedItem as privoRo.Lohn.Reisekosten.DataReisekostenStammProjekt);
      }
   }
}
