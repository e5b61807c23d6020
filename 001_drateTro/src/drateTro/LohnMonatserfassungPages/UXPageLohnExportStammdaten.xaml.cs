/*
 * Code-behind for a user control that shows DataMonatserfassungTrackChanges records in a tree list
 * and lets the user edit them and accept or ignore values. Editing is limited to records of the
 * String type: BeginningEdit cancels every other type, and CellEditEnded writes a changed cell
 * value into the record's WertAngefordert as text. The two value buttons call CheckAll or
 * UncheckAll on the model found in the button's DataContext. OK and Cancel are passed on to the
 * host through the OnOk and OnCancel events.
 */
using System.Windows;
using System.Windows.Controls;

using privoRo.Lohn.Monatserfassung;

using drateTro.GlobalPages;
using drateTro.Global;
using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;
using drateTro.WebApi;
using Telerik.Windows.Controls;
using System;
using drateTro.LohnMonatserfassungModel;
using drateTro.UserControls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnMonatserfassungPages
{
    /// <summary>
    /// Interaction logic for UXPageLohnExportStammdaten.xaml
    /// </summary>
    public partial class UXPageLohnExportStammdaten : MyBridalorUserControl
    {
        public event EventHandler OnOk;
        public event EventHandler OnCancel;

        #region ctor

        public UXPageLohnExportStammdaten()
        {
            InitializeComponent();
            // Hands the indicator declared in XAML to the base-class field, so the base class
            // works with that control.
            _myBusyIndicator = MyBusyIndicator;
        }

        #endregion ctor

        private void RadTreeListView1_CellEditEnded(object sender, GridViewCellEditEndedEventArgs e)
        {
            // Cells whose DataContext is not a DataMonatserfassungTrackChanges are ignored, and
            // the null-conditional chain also covers a missing cell.
            DataMonatserfassungTrackChanges record = (e?.Cell?.DataContext) as DataMonatserfassungTrackChanges;
            if (record != null)
            {
                // Only a differing new value is stored, and a cleared cell whose NewData is null
                // stores null.
                if (e.OldData != e.NewData)
                {
                    record.WertAngefordert = e.NewData?.ToString();
                }
            }
        }

        private void RadTreeListView1_BeginningEdit(object sender, GridViewBeginningEditRoutedEventArgs e)
        {
            DataMonatserfassungTrackChanges record = (e?.Cell?.DataContext) as DataMonatserfassungTrackChanges;

            //mit Inhalt
            if (record != null)
            {
                // Any non-String Datentyp cancels the edit before the editor opens, so only string
                // values reach CellEditEnded. Cells without such a record stay editable.
                if (record.Datentyp != DataMonatserfassungTrackChanges.eDatentyp.String)
                {
                    e.Cancel = true;
                }
            }
        }

        private void BtnWerteUebernehmen_Click(object sender, RoutedEventArgs e)
        {
            RadButton btn = sender as RadButton;
            if (btn != null)
            {
                // The model comes from the button's own DataContext, and a context of any other
                // type does nothing.
                ModelMonatserfassungStammdatenbereinigung model = btn.DataContext as ModelMonatserfassungStammdatenbereinigung;
                model?.CheckAll();
            }
        }

        private void BtnWerteIgnorieren_Click(object sender, RoutedEventArgs e)
        {
            RadButton btn = sender as RadButton;
            if (btn != null)
            {
                ModelMonatserfassungStammdatenbereinigung model = btn.DataContext as ModelMonatserfassungStammdatenbereinigung;
                model?.UncheckAll();
            }
        }

        /// <summary>
        /// Public and takes no event arguments, so code outside the control can raise OnOk through
        /// it.
        /// </summary>
        public void BtnOk()
        {
            OnOkClicked(new EventArgs());
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            OnCancelClicked(new EventArgs());
        }

        /// <summary>
        /// Virtual so a subclass can change how the event is raised; with no subscribers nothing
        /// happens.
        /// </summary>
        protected virtual void OnCancelClicked(EventArgs e)
        {
            OnCancel?.Invoke(this, e);
        }

        protected virtual void OnOkClicked(EventArgs e)
        {
            OnOk?.Invoke(this, e);
        }
    }
}
