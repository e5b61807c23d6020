/*
 * Shows a PDF held in memory and asks the user to approve it. The caller must set PdfContent after
 * constructing the dialog and before it is shown, because the bytes are only read in the Loaded
 * handler. After ShowDialog returns, the caller reads IsFreigabe: it is true only when the approve
 * button closed the window.
 */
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

        /// <summary>
        /// true, wenn freigegeben
        /// </summary>
        public bool IsFreigabe;


        public DlgMonatsdatenMonatFreigeben()
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            DataContext = this;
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
            // With no content the viewer stays empty, but both buttons still work, so approval is
            // possible without a visible document.
            if (PdfContent != null)
            {
                MyViewer.DisplayFromByteArray(PdfContent);
                MyViewer.DisplayFirstPage();
            }
        }

        private void OnFreigebenClick(object sender, RoutedEventArgs e)
        {
            // The flag is set before Close so it is already true when the caller's ShowDialog
            // returns.
            IsFreigabe = true;
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
