/*
 * Asks for the period of an A1 certificate using the same edit model as its DataContext, so dates
 * entered here land in that model. Each date change re-evaluates the buttons. After closing, the
 * caller reads IsVersenden, which is true only when the send button was used and stays false on
 * cancel or window close.
 */
using drateTro.Global;
using drateTro.LohnPersonalakteModel;
using drateTro.TelerikExtensions;
using privoRo;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnPersonalaktePages
{
    public partial class DlgPersonalakteA1BescheinigungEditZeitraum :GlobalPages.MyRadWindowBase
    {
        public ModelPersonalakteA1BescheinigungEdit _model { get; set; }

        /// <summary>
        /// Reset to false in the constructor and set to true only by OnVersendenClick.
        /// </summary>
        public bool IsVersenden { get; set; }

        public DlgPersonalakteA1BescheinigungEditZeitraum(ModelPersonalakteA1BescheinigungEdit model)
        {
            _model=model;
            _backgroundModel=model;
            InitializeComponent();

			IsVersenden=false;
			DataContext = _model;
		}

		private void EdtDatumVon_SelectionChanged(object? sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
            _model.CheckButtons();
		}

		private void EdtDatumBis_SelectionChanged(object? sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			_model.CheckButtons();
		}

		private void OnAbbrechenClick(object? sender, RoutedEventArgs e)
		{
			Close();
		}

		private void OnVersendenClick(object? sender, RoutedEventArgs e)
		{
			IsVersenden=true;
			Close();
		}

	}
}
