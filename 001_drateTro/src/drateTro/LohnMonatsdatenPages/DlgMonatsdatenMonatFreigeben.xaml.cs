using System;
using System.Windows;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using drateTro.Global;
using privoRo;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;

namespace drateTro.LohnMonatsdatenPages
{
    /// <summary>
    /// PDF-Anzeige
    /// </summary>
    public partial class DlgMonatsdatenMonatFreigeben
    {
        /// <summary>
        /// Der externe Anzunzeigene PDF-Inhalt
        /// </summary>
        public Byte[] PdfContent;

        private bool _isFreigabe;

        /// <summary>
        /// true, wenn freigegeben
        /// </summary>
        public bool IsFreigabe
        {
            get { return _isFreigabe; }
            set { SetProperty(ref _isFreigabe, value); }
        }


        public DlgMonatsdatenMonatFreigeben()
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            DataContext = this;
            // Callers must set PdfContent after construction but before showing the dialog, since
            // it is read only once when the window loads.
            PdfContent = null;
            IsFreigabe = false;

            this.MyResize(1200, 1100);
            Loaded += DlgMonatsdatenMonatFreigeben_Loaded;
        }

        /// <summary>
        /// Anzeigen beendet
        /// </summary>
        private void DlgMonatsdatenMonatFreigeben_Loaded(object sender, RoutedEventArgs e)
        {
            // Without content the viewer stays empty but approval is still possible.
            if (PdfContent != null)
            {
                MyViewer.DisplayFromByteArray(PdfContent);
                MyViewer.DisplayFirstPage();
            }
        }

        private void OnFreigebenClick(object sender, RoutedEventArgs e)
        {
            // The button approves whether or not the checkbox is ticked.
            IsFreigabe = true;
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancel approves nothing, even with the checkbox ticked.
            IsFreigabe = false;
            Close();
        }
    }
}
