using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.GlobalPages;
using privoRo.Lohn;
using drateTro.Global;
using drateTro.WebApi;
using privoRo.Global;
using drateTro.LohnAnleitungPages;
using drateTro.TelerikExtensions;
using Label = System.Windows.Controls.Label;

namespace drateTro.LohnAnleitungModel
{
    /// <summary>
    /// Main model of the instructions page: BeginRefresh loads the folder tree and document types
    /// from the server on the worker thread, EndRefresh builds the tree items on the UI thread, and
    /// other refresh actions are passed on to the current child page.
    /// </summary>
    public class ModelAnleitungMain : BindableBase, IMyModelBackgroundWorker
    {
        #region Members
        /// <summary>
        /// Filled from each server result in BeginRefresh; the write right
        /// "Lohn#Anleitungen#Schreiben" gates the toolbar, the all-versions option and IsReadWrite.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Raw rows from the last refresh, kept so EndRefresh can build the UI items on the UI
        /// thread instead of the worker thread.
        /// </summary>
        private List<DataLohnOrdnerTreeZeile> _tableLohnOrdnerTreeZeilen;
        /// <summary>
        /// Passed by reference to every edit dialog model, so a dialog sees whatever the last
        /// refresh loaded.
        /// </summary>
        private List<DataLohnBridalorDokumenttyp> _tableDokumenttypen;
        private bool _isAlleVersionenAnzeigen;
        /// <summary>
        /// At most one child page at a time; null means the frame is empty.
        /// </summary>
        private MyAnleitungBasePage _childPage;
        #endregion

        #region Constructor
        /// <summary>
        /// Konstruktor mit Objekten initialisieren und Property Defaultwerte zuweisen
        /// </summary>
        public ModelAnleitungMain()
        {
            // Liste initialisieren
            this._tableLohnOrdnerTreeZeilen = new List<DataLohnOrdnerTreeZeile>();
            // Created once and only cleared afterwards, because the edit dialog models keep a
            // reference to this same list.
            this._tableDokumenttypen = new List<DataLohnBridalorDokumenttyp>();

            // Zugriffsrechtsobjekt erzeugen 
            this._zugriffsrechte = new MyZugriffsrechte();

            // Property 'TableTreeDokumente' anlegen
            this.TableTreeDokumente = new RadObservableCollection<RadTreeViewItem>();

            // Property 'IsAlleVersionenAnzeigen' initialisieren
            this.IsAlleVersionenAnzeigen = false;
        }
        #endregion

        #region IMyModelBackgroundWorker
        /// <summary>
        /// OnRefresh_DoWork im BackgroundWorker
        /// </summary>
        /// <param name="action"></param>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // ohne Und mit View/JOIN
            if (action == MyPageBackgroundWorker.eAction.RefreshMandant)
            {
                // Zugriffsrechte für die Seite holen
                bool isSchreiben = this._zugriffsrechte.IsAccess("Lohn#Anleitungen#Schreiben"); // Schreibrecht?

                // Liste vorher löschen
                this._tableLohnOrdnerTreeZeilen.Clear();
                // Both lists are cleared before the request, so a failed or empty result leaves an
                // empty tree rather than the previous one.
                this._tableDokumenttypen.Clear();

                // Parameter setzen
                LohnRequest lohnRequest = new LohnRequest();
                // All versions are only requested if the user also has the write right; a set
                // checkbox without that right still asks for the normal list.
                lohnRequest.IsAlleVkzAnzeigen = this.IsAlleVersionenAnzeigen && isSchreiben; // Rechte der Uploadanwender

                // neu 
                lohnRequest.LohnarchivRequest = new privoRo.Lohn.Lohnarchiv.DataLohnarchivRequest();
                // The same flag goes on the archive sub-request, so both parts of the request stay
                // consistent.
                lohnRequest.LohnarchivRequest.IsAlleVkzAnzeigen = this.IsAlleVersionenAnzeigen && isSchreiben;


                // JSON-Message senden und Daten holen
                LohnResult lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAnleitungenMain, lohnRequest);

                // Zugriffsrechte initialisieren
                this._zugriffsrechte.Init(lohnResult);

                // Tabelle wurde gefüllt. 
                if (lohnResult?.LohnOrdnerTreeZeile != null)
                {
                    // Liste weiterreichen
                    this._tableLohnOrdnerTreeZeilen.AddRange(lohnResult.LohnOrdnerTreeZeile);
                }

                // Tabelle wurde gefüllt. 
                if (lohnResult?.BridalorDokumenttypen != null)
                {
                    // Liste weiterreichen
                    this._tableDokumenttypen.AddRange(lohnResult.BridalorDokumenttypen);
                }
            }
            else
            {
                // BackgroundWorker weiterstellen
                this._childPage?.Model?.BeginRefresh(action);
            }
        }

        /// <summary>
        /// OnRefresh_RunWorkerCompleted im BackgroundWorker
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            // ohne Und mit View/JOIN
            if (action == MyPageBackgroundWorker.eAction.RefreshMandant)
            {
                // einen vorhandenen Kind-Page schliessen
                this._childPage?.Model?.ClearPage();
                // The child page is closed before the tree is rebuilt, because its selected item
                // belongs to tree items that are about to be replaced.
                this.OnExitChildPage();

                // Tabelle löschen
                this.TableTreeDokumente.Clear();

                // Dokumententree aufbauen
                foreach (var DataLohnOrdnerTreeZeile in this._tableLohnOrdnerTreeZeilen)
                {
                    // Zurodnungsordner erzeugen und merken
                    RadTreeViewItem radTreeViewItem = this.CreateTreeViewItem(DataLohnOrdnerTreeZeile);

                    // Rekursiv die Kindzeilen anhängen
                    this.CreateChildZeilen(radTreeViewItem, DataLohnOrdnerTreeZeile.Children, DataLohnOrdnerTreeZeile.Dokumente);

                    // an die ObserverableCollection anhängen
                    this.TableTreeDokumente.Add(radTreeViewItem);
                }

                // Zugriffsrecht holen
                bool isAccessWrite = this._zugriffsrechte.IsAccess("Lohn#Anleitungen#Schreiben");

                /// Oberfläche aktualisieren
                ///
                this.MainPage.CbAlleVersionen.Visibility = (isAccessWrite ? Visibility.Visible : Visibility.Collapsed); // zeigen/verbergen
                // Add and Delete share the visibility of the all-versions checkbox, since all
                // three depend on the same write right.
                this.MainPage.ToolbarItems.BtnDocumentAdd.Visibility = (isAccessWrite ? Visibility.Visible : Visibility.Collapsed); // zeigen/verbergen
                this.MainPage.ToolbarItems.BtnDocumentDelete.Visibility = (isAccessWrite ? Visibility.Visible : Visibility.Collapsed); // zeigen/verbergen
                // Delete starts disabled after every rebuild, because no item is selected yet;
                // OnSelectZeile enables it again when a document is picked.
                this.MainPage.ToolbarItems.BtnDocumentDelete.IsEnabled = false; // nicht aktiv
            }
            else
            {
                // BackgroundWorker weiterstellen
                this._childPage?.Model?.EndRefresh(action);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Methode zum Hinzufügen der Kindzeilen - rekursiv 
        /// </summary>
        /// <param name="parent">Parent Zeile</param>
        /// <param name="children">Liste</param>
        private void CreateChildZeilen(RadTreeViewItem parent, List<DataLohnOrdnerTreeZeile> children, List<DataDmsDocumentLohn> documents)
        {
            // ermittelte Kindzeilen
            foreach (var DataLohnOrdnerTreeZeile in children)
            {
                // Zurodnungsordner erzeugen und merken
                RadTreeViewItem radTreeViewItem = this.CreateTreeViewItem(DataLohnOrdnerTreeZeile);

                // Rekursiv die Kindzeilen anhängen
                this.CreateChildZeilen(radTreeViewItem, DataLohnOrdnerTreeZeile.Children, DataLohnOrdnerTreeZeile.Dokumente);

                // an die Parent Zeile anhängen
                parent.Items.Add(radTreeViewItem);
            }

            // ermittelte Kindzeilen Dokumente
            foreach (var DataDmsDocumentLohn in documents)
            {
                // Dokument erzeugen und merken
                RadTreeViewItem radTreeViewItem = this.CreateTreeViewItemDocument(DataDmsDocumentLohn);

                // an die Parent Zeile anhängen
                parent.Items.Add(radTreeViewItem);
            }
        }

        /// <summary>
        /// Ordnerzeile als RadTreeViewItem erzeugen
        /// </summary>
        private RadTreeViewItem CreateTreeViewItem(DataLohnOrdnerTreeZeile zeile)
        {
            // Binding setzen - einfach
            Binding binding = new Binding();
            // Two-way binding on Bezeichnung, so label and folder row stay in sync in both
            // directions.
            binding.Path = new PropertyPath("Bezeichnung");
            binding.Mode = BindingMode.TwoWay;

            // Label setzen
            Label label = new Label();
            label.FontWeight = System.Windows.FontWeights.Bold;
            // The label binds to the folder row through DataContext; the tree item gets the same
            // row so OnSelectZeile and OnDeleteDocument can read it back.
            label.DataContext = zeile;
            label.Height = 20;
            label.Padding = new Thickness(0, 0, 5, 00);

            // Binding setzen
            BindingOperations.SetBinding(label, ContentControl.ContentProperty, binding);

            // RadTreeViewItem erzeugen
            RadTreeViewItem radTreeViewItem =  new RadTreeViewItem()
            {
                IsExpanded = true,
                Header = label,
                DataContext = zeile
            };

            // Ergebnis
            return radTreeViewItem;
        }

        /// <summary>
        /// Builds a document node as three labels in a row (blue, black, grey), bound to TextBlau,
        /// TextSchwarz and TextGrau of the document; DataContext holds the document for selection
        /// and deletion.
        /// </summary>
        private RadTreeViewItem CreateTreeViewItemDocument(DataDmsDocumentLohn doc)
        {
            // StackPanel erzeugen für das Label aus drei unterschiedlichen Farben
            StackPanel panel = new StackPanel() { Orientation = Orientation.Horizontal};
            panel.Height = 20;
            panel.Margin = new Thickness(0);

            // blauer Text
            Binding binding1 = new Binding("TextBlau");
            binding1.Source = doc;
            Label label1 = new Label() { Foreground = Brushes.Blue};
            label1.Padding = new Thickness(0,0,5,0);
            label1.SetBinding(ContentControl.ContentProperty, binding1);
            panel.Children.Add(label1);

            // schwarzer Text
            Binding binding2 = new Binding("TextSchwarz");
            binding2.Source = doc;
            Label label2 = new Label() { Foreground = Brushes.Black};
            label2.Padding = new Thickness(0,0,5,0);
            label2.SetBinding(ContentControl.ContentProperty, binding2);
            panel.Children.Add(label2);

            // grauer Text
            Binding binding3 = new Binding("TextGrau");
            binding3.Source = doc;
            Label label3 = new Label() { Foreground = Brushes.Gray};
            label3.Padding = new Thickness(0, 0, 5, 0);
            label3.SetBinding(ContentControl.ContentProperty, binding3);
            panel.Children.Add(label3);

            // RadTreeViewItem erzeugen
            RadTreeViewItem radTreeViewItem =  new RadTreeViewItem()
            {
                IsExpanded = true,
                Header = panel,
                DataContext = doc
            };

            // Ergebnis
            return radTreeViewItem;
        }

        /// <summary>
        /// Dokument hinzufügen
        /// </summary>
        public void OnNewDocument()
        {
            // Modell erzeugen
            ModelAnleitungEditDokument model = new ModelAnleitungEditDokument(this._tableDokumenttypen);
            // ShowDialog blocks, and the page is refreshed afterwards whether the dialog was saved
            // or cancelled.
            DlgAnleitungEditDocument dialog = new DlgAnleitungEditDocument(model);
            dialog.ShowDialog();

            // Seite refresh
            this.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshMandant);
        }

        /// <summary>
        /// Dokument editieren
        /// </summary>
        /// <param name="doc"></param>
        public void OnEditDocument(DataDmsDocumentLohn doc)
        {
            // Modell erzeugen
            ModelAnleitungEditDokument model = new ModelAnleitungEditDokument(this._tableDokumenttypen);
            // The document is selected before the dialog is created, so the dialog opens already
            // filled.
            model.SelectDocument(doc);
            DlgAnleitungEditDocument dialog = new DlgAnleitungEditDocument(model);
            dialog.ShowDialog();

            // Seite refresh
            this.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshMandant);
        }

        /// <summary>
        /// FIle löschen
        /// </summary>
        public void OnDeleteDocument()
        {
            // entsprechenden Treeview-Eintrag ermitteln
            if (this.MainPage.TreeDokumente.SelectedItem is RadTreeViewItem tvi)
            {
                // entsprechendes Dataobjekt holen
                if (tvi.DataContext is DataDmsDocumentLohn doc)
                {
                    // Zugriff prüfen
                    if ((doc.Zugriff != MyGlobalEnums.eZugriff.Write || doc.FkLohnPersonalakteStichwortPostartLfdNr <= 0) || !MyRadWindow.Confirm("GlobalHeader-DokumentLoeschen"))
                    {
                        // Stops without a server call unless the document has write access,
                        // FkLohnPersonalakteStichwortPostartLfdNr is greater than zero and the
                        // user confirms; the confirm prompt only appears once the first two checks
                        // pass.
                        return;
                    }

                    // Request erzeugen
                    LohnRequest request = new LohnRequest();
                    // The whole document object is sent; the server call's result is not checked
                    // and the refresh follows in any case.
                    request.LohnPersonalakteDatei = doc;

                    // JSON-Message senden und Daten holen (löschen)
                    WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveAnleitungenDatei, request);

                    // Seite refresh
                    this.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshMandant);
                }
            }
        }

        /// <summary>
        /// Zeile im Tree gewählt
        /// </summary>
        /// <param name="item"></param>
        public void OnSelectZeile(object item)
        {
            // Document gewählt
            if (item is DataDmsDocumentLohn doc)
            {
                // vorhandenen Child schließen
                if (this._childPage != null && !(this._childPage is PageLohnAnleitungDokumente))
                {
                    // Another kind of child page is unloaded first; an existing document page is
                    // kept and only gets the newly selected document.
                    this.OnExitChildPage();
                }

                // Child neu aus Page erzeugen - wenn nicht bestehend
                if (!(this._childPage is PageLohnAnleitungDokumente))
                {
                    // MainModel and MainPage are set before the page goes into the frame, so the
                    // page has both references when it is shown.
                    this._childPage = new PageLohnAnleitungDokumente();
                    this._childPage.MainModel = this;
                    this._childPage.MainPage = this.MainPage;
                    this.MainPage.MyFrame.Content = this._childPage;
                }

                /// Oberfläche aktualisieren
                ///
                this.MainPage.ToolbarItems.BtnDocumentDelete.IsEnabled = true; // Activ

                // Document-Subpage anzeigen
                if (this._childPage is PageLohnAnleitungDokumente page)
                {
                    // Modell aktualisieren
                    if (page.Model is ModelAnleitungDokumente model)
                    {
                        // Selecting a document does not trigger RefreshData; the existing document
                        // page model is just given the new document.
                        model.SelectDocument(doc);
                    }
                }
            }
            // Zeile aus dem Ordnertree gewählt?
            else if (item is DataLohnOrdnerTreeZeile zeile)
            {
                // vorhandenen ChildPage Entladen - Falls klick auf den selben Ordner - ID nicht vergleichen da verschiedene Instanzen
                this.OnExitChildPage();

                ///
                /// Leere ChildPage erzeugen
                ///
                this._childPage = new MyAnleitungEmptyPage();

                // neue ChildPage erzeugen
                this._childPage.MainModel = this;
                // Same setup order as for the document page: model links first, then the frame.
                this._childPage.MainPage = this.MainPage;
                this.MainPage.MyFrame.Content = this._childPage;

                /// Oberfläche aktualisieren
                ///
                this.MainPage.ToolbarItems.BtnDocumentDelete.IsEnabled = false; // nicht aktiv
                // The empty page loads its data through a RefreshChildPage action, which
                // BeginRefresh and EndRefresh pass on to the child model.
                this.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
            }
            else
            {
                // vorhandenen ChildPage Entladen - Falls klick auf den selben Ordner - ID nicht vergleichen da verschiedene Instanzen
                this.OnExitChildPage();

                ///
                /// Leere ChildPage erzeugen
                ///
                this._childPage = new MyAnleitungEmptyPage();

                /// Child-Object erzeugen, initialisieren und an Frame anhängen
                ///
                this._childPage.MainModel = this;
                // Any other selection, including null, shows the same empty page as a folder does.
                this._childPage.MainPage = this.MainPage;
                this.MainPage.MyFrame.Content = this._childPage;

                /// Oberfläche aktualisieren
                ///
                this.MainPage.ToolbarItems.BtnDocumentDelete.IsEnabled = false; // nicht aktiv
                // Same child refresh as in the folder branch.
                this.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
            }
        }

        /// <summary>
        /// MainPage verlässt seine Childpage
        /// </summary>
        public void OnExitChildPage()
        {
            // Child Daten entladen
            this._childPage?.Model?.OnPageExit();
            // OnPageExit is called before the reference is dropped, so the child can unload its
            // data.
            this._childPage = null;
            // Clearing the frame also removes the child page and with it its data context.
            this.MainPage.MyFrame.Content = null; // Datacontext löschen = Model

            /// Oberfläche aktualisieren
            ///
            this.MainPage.ToolbarItems.BtnDocumentDelete.IsEnabled = false; // nicht aktiv
        }

        /// <summary>
        /// Buttons überprüfen und aktivieren
        /// </summary>
        public void CheckButtons()
        {
            // The following members only pass the call on to the current child page and do nothing
            // while there is none.
            this._childPage?.Model?.CheckButtons();
        }

        /// <summary>
        /// MainPage wird geschlossen
        /// </summary>
        public void OnPageExit()
        {
            this._childPage?.Model?.OnPageExit();
        }

        /// <summary>
        /// Druck an Childpage
        /// </summary>
        public void OnPrint()
        {
            this._childPage?.Model?.OnPrint();
        }

        /// <summary>
        /// Save-PDF an Childpage
        /// </summary>
        public void OnSavePdf()
        {
            this._childPage?.Model?.OnSavePdf();
        }

        /// <summary>
        /// Kopie an Childpage
        /// </summary>
        public void OnClipboardCopy()
        {
            // Model is accessed without a null check here, unlike the other forwarding methods.
            this._childPage?.Model.OnClipboardCopy();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Bound to the all-versions checkbox; it only takes effect on the next RefreshMandant.
        /// </summary>
        public bool IsAlleVersionenAnzeigen { get { return this._isAlleVersionenAnzeigen; } set => SetProperty(ref this._isAlleVersionenAnzeigen, value); }

        /// <summary>
        /// Zugriffsrechte
        /// </summary>
        public bool IsReadWrite { get { return this._zugriffsrechte?.IsAccess("Lohn#Anleitungen#Schreiben") == true; } }

        /// <summary>
        /// Tabelle mit dem Dokumententree zu dieser Seite
        /// </summary>
        public RadObservableCollection<RadTreeViewItem> TableTreeDokumente { get; set; }

        /// <summary>
        /// Set from outside; BeginRefresh does not touch it, but EndRefresh and the On... handlers
        /// use it and assume it is set.
        /// </summary>
        public PageLohnAnleitungMain MainPage { get; set; }

        #endregion
    }
}
