/*
 * Shows a list of exception records in a grid, displays the message text of the selected record in
 * a syntax editor with C# highlighting, and deletes records both on the server and from the list.
 * The constructor copies the passed list into an observable collection that feeds the grid, so
 * removing an entry there also takes its row out of the grid. The remove handler runs on a
 * selection change: every record newly added to the selection is first removed through the web API
 * and then dropped from the collection.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Extras;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls.SyntaxEditor.Tagging.Taggers;
using Telerik.Windows.Data;

namespace drateTro.ExtrasPages
{
    [SuppressMessage("Design", "CA1031:Do not catch general exception types", Justification = "<Pending>")]
    public partial class DlgExtrasDebugExceptions : MyRadWindowBase
    {
        // Globale Variablen //////////////////////////////
        public DlgExtrasDebugExceptions(List<DataExtrasException> tableExceptions)
        {
            InitializeComponent();

            this.Owner = Application.Current.MainWindow;

            // A RadObservableCollection copy, so the caller's list stays unchanged and each
            // removal reaches the grid.
            TableExceptions  = new RadObservableCollection<DataExtrasException>(tableExceptions);

            var tagger = new CSharpTagger(MySyntaxEditor);
            MySyntaxEditor.TaggersRegistry.RegisterTagger(tagger);

            DataContext  = this;
            GridMeldungen.ItemsSource = TableExceptions;
        }

        // Ereignisbehandlungsroutinen //////////////////////////////
        private void OnRemoveClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The server call comes before the local removal; its return value is not read, so the
            // row leaves the list whatever the call returns.
            foreach (DataExtrasException exception in e.AddedItems)
            {
                // remove from database
                ExtrasRequest request = new ExtrasRequest();
                request.PrimaryKey       = exception.PrimaryKey;
                request.IsServerException= exception.IsServerException;
                WebApiExtras.Execute(ExtrasRequest.eCommand.RemoveException, request);

                // remove from table
                TableExceptions.Remove(exception);
            }

            return;
        }

        private void GridMeldungen_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // When nothing was added to the selection, a new empty document clears the editor.
            if (e.AddedItems.Count == 0) 
            { 
                MySyntaxEditor.Document = new Telerik.Windows.SyntaxEditor.Core.Text.TextDocument();
                return; 
            }
            // With several added items each one replaces the document, so the last one stays
            // shown.
            foreach (DataExtrasException meldung in e.AddedItems)
            {
                MySyntaxEditor.Document = new Telerik.Windows.SyntaxEditor.Core.Text.TextDocument(meldung.Fehlermeldung);
            }
        }

        private void OnSchliessenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }

        // Getter und Setter ////////////////////////
        private RadObservableCollection<DataExtrasException> TableExceptions { get; set; }
    }
}
