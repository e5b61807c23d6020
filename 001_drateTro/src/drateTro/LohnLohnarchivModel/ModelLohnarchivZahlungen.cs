/*
 * Shows the payment files of the payroll archive for the month of the main model's current row and
 * lets the user inspect, edit, remove, export and print them. BeginRefresh fetches files and
 * access rights through the Web API into _result, EndRefresh moves them into TableZahlungen, and
 * Select fills TableZahlungenDetails with the payments of the chosen file. Edits and removals are
 * sent as modify requests followed by a full child-page refresh, while the export mark is sent and
 * set locally. CheckButtons sets the shared toolbar and the IsReadOnly and RemoveVisible bindings
 * from the access rights; OnPageExit resets that toolbar.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Zahlungen;
using combit.Reporting;
using Telerik.Windows.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;

namespace drateTro.LohnLohnarchivModel
{
   public class ModelLohnarchivZahlungen : ModelLohnarchivBase
   {
      public PageLohnLohnarchivZahlungen ParentPage;
      public ModelLohnarchivZahlungen()
      {
         _zugriffsrechte = new MyZugriffsrechte();
         TableZahlungen = new RadObservableCollection<DataLohnZahlungsdatei>();
         TableZahlungenDetails = new RadObservableCollection<DataLohnZahlungsdatei.DataZahlung>();
         IsReadOnly = false;
         // The remove control stays Hidden until CheckButtons first sets it from the delete right.
         RemoveVisible = Visibility.Hidden;
      }

      public override void BeginRefresh()
      {
         // Without a current row in the main model nothing is fetched and _result keeps its
         // previous contents.
         if (ParentPage?.MainModel?.AktZeile == null)
            return;

         int jahrmonat = ParentPage.MainModel.AktZeile.JahrMonat;
         // JahrMonat is split as year times 100 plus month: 202403 gives 202403 / 100 = 2024 and
         // 202403 % 100 = 3, day 1 of that month; values outside 200000 to 299900 give
         // DateTime.MinValue.
         DateTime datumVon = ((jahrmonat >= 200000) && (jahrmonat <= 299900)) ? new DateTime(jahrmonat / 100, jahrmonat % 100, 1) : DateTime.MinValue;
         if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
         {
            LohnRequest request = new LohnRequest();
            request.DatumVon = datumVon;
            // _result is filled here and read in EndRefresh, so EndRefresh of the same refresh
            // must follow; the access rights come from the same response.
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnarchivZahlungen, request);
            _zugriffsrechte.Init(_result);
         }
      }

      public override void EndRefresh()
      {
         if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
         {
            TableZahlungen.Clear();
            // Details are cleared as well, so no payments from the previous list stay shown until
            // a file is selected again.
            TableZahlungenDetails.Clear();
            if (_result?.LohnZahlungsdateien != null)
            {
               TableZahlungen.AddRange(_result.LohnZahlungsdateien);
            }
         }
         // Runs for every action, not only RefreshChildPage, so the buttons follow the current
         // tables.
         CheckButtons();
      }

      public void ZahlungsdateiBearbeiten(DataLohnZahlungsdatei zahlung)
      {
         if (zahlung == null)
            return;

         DlgZahlungEditDetails dlg = new DlgZahlungEditDetails(zahlung);
         dlg.Owner = Application.Current.MainWindow;
         dlg.ShowDialog();
         // A record number below 1 on the dialog's copy ends the action without sending anything.
         if (dlg.AktZahlung.InternetMandantLohnZahlungsdateiLfdNr < 1)
            return;

         // Marks payer and execution date as modified where the dialog changed them.
         dlg.AktZahlung.ModifyInitiatingParty = dlg.AktZahlung.InitiatingParty != zahlung.InitiatingParty;
         dlg.AktZahlung.ModifyRequestedExecutionDate = dlg.AktZahlung.RequestedExecutionDate != zahlung.RequestedExecutionDate;
         // The request carries the dialog's copy; the refresh afterwards reloads the list from the
         // server so the tables show the stored state.
         LohnRequest request = new LohnRequest();
         request.MandantLohnZahlungsdateiModify = dlg.AktZahlung;
         WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnarchivZahlung, request);
         ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
      }

      public void Select(DataLohnZahlungsdatei data)
      {
         // Details are cleared first, so a null selection leaves the table empty, and in that case
         // CheckButtons is not called here.
         TableZahlungenDetails.Clear();
         if (data == null)
            return;

         TableZahlungenDetails.AddRange(data.Zahlungen);
         CheckButtons();
      }

      public void Remove(DataLohnZahlungsdatei.DataZahlung data)
      {
         // Nothing happens for a null payment or when the user declines the confirmation.
         if ((data == null) || (!MyRadWindow.Confirm("GlobalHeader-ZahlungLoeschen")))
            return;

         DataLohnZahlungsdatei zahlung = ParentPage.GridZahlungen.SelectedItem as DataLohnZahlungsdatei;
         if (zahlung != null)
         {
            LohnRequest request = new LohnRequest();
            request.MandantLohnZahlungsdateiModify = new DataMandantLohnZahlungsdateiModify();
            // The request names the file by its number and the payment by its LfdNr as
            // RemoveZahlungIndex; without a selected file in GridZahlungen nothing is sent.
            request.MandantLohnZahlungsdateiModify.InternetMandantLohnZahlungsdateiLfdNr = zahlung.InternetMandantLohnZahlungsdateiLfdNr;
            request.MandantLohnZahlungsdateiModify.RemoveZahlungIndex = data.LfdNr;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnarchivZahlung, request);
            ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
         }
      }

      public override void OnSave()
      {
         DataLohnZahlungsdatei datei = ParentPage.GridZahlungen.SelectedItem as DataLohnZahlungsdatei;
         if (datei != null)
         {
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.Title = MyGlobal.GetTranslation("GlobalHeader-AuswahlSpeichern");
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dlg.DefaultExt = ".xml";
            // Slashes in TextBlau become dashes for the suggested file name, e.g. "A/B" becomes
            // "A-B".
            dlg.FileName = datei.TextBlau.Replace("/", "-");
            if (dlg.ShowDialog() == true)
            {
               // The stored XmlOriginal bytes are written unchanged; without them or without a
               // file name nothing is written.
               byte[] binary = datei?.XmlOriginal;
               if ((binary == null) || (string.IsNullOrWhiteSpace(dlg.FileName)))
                  return;

               try
               {
                  System.IO.File.WriteAllBytes(dlg.FileName, binary);

                  // The export mark is sent only after the file was written, since a write error
                  // jumps to the catch below; the local object is updated too, without a refresh.
                  LohnRequest request = new LohnRequest();
                  request.MandantLohnZahlungsdateiModify = new DataMandantLohnZahlungsdateiModify();
                  request.MandantLohnZahlungsdateiModify.InternetMandantLohnZahlungsdateiLfdNr = datei.InternetMandantLohnZahlungsdateiLfdNr;
                  request.MandantLohnZahlungsdateiModify.ModifyIsExportiert = true;
                  request.MandantLohnZahlungsdateiModify.IsExportiert = true;
                  WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnarchivZahlung, request);
                  datei.IsExportiert = true;

                  MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
               }
               catch (Exception err)
               {
                  DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), err);
               }
            }
         }
      }

      public override void OnPrint()
      {
         MemoryStream templUC = MyListLabelExtensions.ReadForPrint(DataListLabelReport.eAuswertung.LohnZahlungsdatei, 0);
         ListLabel lst = InitListLabel();
         try
         {
            lst.Print(LlProject.List, templUC);
         }
         catch (ListLabelException ex)
         {
            // A user abort is not reported; any other List & Label error is shown.
            if (!(ex is LL_User_Aborted_Exception))
            {
               DlgException.Fehler("List & Label", ex);
            }
         }
         lst.Dispose();   // Free list & label
      }

      public override void OnListLabel()
      {
         DataListLabelReport report;
         MemoryStream templUC = MyListLabelExtensions.ReadForDesign(DataListLabelReport.eAuswertung.LohnZahlungsdatei, 0, out report);
         ListLabel lst = InitListLabel();
         lst.Design(LlProject.List, templUC);
         MyListLabelExtensions.UpdateDatabase(report, templUC);
         lst.Dispose();   // Free list & label
      }

      private ListLabel InitListLabel()
      {
         ListLabel lst = MyListLabelExtensions.Create();
         DataLohnZahlungsdatei zahlung = ParentPage.GridZahlungen.SelectedItem as DataLohnZahlungsdatei;
         if (zahlung != null)
         {
            // The data source is TableZahlungenDetails, so the list holds the payments currently
            // shown; without a selected file no data source or variables are set.
            lst.DataSource = TableZahlungenDetails;

            lst.Variables.Add("Zusatzdaten.DebtorName", zahlung.DebtorName);
            lst.Variables.Add("Zusatzdaten.IBAN", zahlung.DebtorAccountIban);
            lst.Variables.Add("Zusatzdaten.BIC", zahlung.DebtorAgentBic);
            lst.Variables.Add("Zusatzdaten.Datum", zahlung.Datum);
            lst.Variables.Add("Zusatzdaten.Bezeichnung", zahlung.TextBlau);
            lst.Variables.Add("Zusatzdaten.Vkz", zahlung.TextGrau);
            lst.AutoShowSelectFile = false;
         }
         return (lst);
      }

      public bool IsReadOnly
      {
         get { return (isReadOnly); }
         set { SetProperty(ref isReadOnly, value); }
      }
      private bool isReadOnly;

      public Visibility RemoveVisible
      {
         get { return (removeVisible); }
         set { SetProperty(ref removeVisible, value); }
      }
      private Visibility removeVisible;

      public RadObservableCollection<DataLohnZahlungsdatei> TableZahlungen { get; set; }
      public RadObservableCollection<DataLohnZahlungsdatei.DataZahlung> TableZahlungenDetails { get; set; }

      private LohnResult _result;
      private MyZugriffsrechte _zugriffsrechte;

      public override void CheckButtons()
      {
         // Save and Print need the payment-archive right and at least one shown payment; the List
         // & Label button is visible only with the debug right and shown payments.
         bool isAccess = _zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Zahlungen") && (TableZahlungenDetails.Count > 0);
         bool isAccessTest = _zugriffsrechte.IsAccess("Hauptmenü#Debug#ListLabel") && (TableZahlungenDetails.Count > 0);
         ParentPage.MainPage.ToolbarItems.BtnSave.IsEnabled = isAccess;
         ParentPage.MainPage.ToolbarItems.BtnPrint.IsEnabled = isAccess;
         ParentPage.MainPage.ToolbarItems.BtnListLabel.Visibility = isAccessTest ? Visibility.Visible : Visibility.Collapsed;
         // Without the write right the bound views become read-only; the remove control is shown
         // only with the delete right.
         IsReadOnly = !_zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Zahlungen#Schreiben");
         RemoveVisible = _zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Zahlungen#Loeschen") ? Visibility.Visible : Visibility.Collapsed;

         base.CheckButtons();
      }

      public override void OnPageExit()
      {
         // The shared toolbar is left with Save and Print enabled but collapsed, List & Label and
         // Excel export collapsed, and the page's export handler detached so the button no longer
         // calls it after this page is left.
         ParentPage.MainPage.ToolbarItems.BtnSave.IsEnabled = true;
         ParentPage.MainPage.ToolbarItems.BtnPrint.IsEnabled = true;
         ParentPage.MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
         ParentPage.MainPage.ToolbarItems.BtnSave.Visibility = Visibility.Collapsed;
         ParentPage.MainPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
         ParentPage.MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
         ParentPage.MainPage.ToolbarItems.BtnExportExcel.Click -= ParentPage.BtnExportExcel_Click;
      }
   }
}
