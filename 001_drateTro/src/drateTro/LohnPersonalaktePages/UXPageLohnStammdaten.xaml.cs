/*
 * Hosts the master-data form as a user control that reports its outcome to the owner through the
 * OnOk and OnCancel events and does not close itself. OK is triggered from outside through the
 * public BtnOk method, and cancel is triggered by a button click handler. Each event is raised
 * only when a handler is attached. The Taetigkeitsschluessel click passes the work to the model's
 * LookupBeruf when the DataContext is a ModelPersonalakteStammdatenSeite1Neu.
 */
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.UserControls;
using privoRo.Lohn;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaction logic for UXPageLohnStammdaten.xaml
    /// </summary>
    public partial class UXPageLohnStammdaten : MyBridalorUserControl
    {


        public UXPageLohnStammdaten()
        {
            InitializeComponent();
            // This has to come after InitializeComponent, because named XAML elements such as
            // MyBusyIndicator are only assigned there.
            _myBusyIndicator = MyBusyIndicator;
           
        }

        public void BtnOk()
        {
            this.OnOkClicked(new EventArgs());
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.OnCancelClicked(new EventArgs());
        }

        protected virtual void OnCancelClicked(EventArgs e)
        {
            this.OnCancel?.Invoke(this, e);
        }
        protected virtual void OnOkClicked(EventArgs e)
        {
            this.OnOk?.Invoke(this, e);
        }

        public event EventHandler OnOk;
        public event EventHandler OnCancel;

        private void CbTaetigkeitsschluessel_Click_1(object sender, RoutedEventArgs e)
        {
            // With any other DataContext type, this click does nothing.
            if (this.DataContext is ModelPersonalakteStammdatenSeite1Neu model) 
            {
                model.LookupBeruf();
            }
        }
    }
}
