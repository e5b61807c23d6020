/*
 * Hosts the model that exports Hinweistexte for the given period. The constructor gives the model
 * the period and this window, Init runs once the window has loaded, and the export button calls
 * ExportHinweise. Unlike the grid dialogs, this code binds nothing itself.
 */
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungBetaModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn;

namespace drateTro.LohnMonatserfassungBetaPages
{
	/// <summary>
	/// Interaktionslogik für DlgLohnMonatserfassungBetaExportHinweistexte.xaml
	/// </summary>
	public partial class DlgLohnMonatserfassungBetaExportHinweistexte : MyRadWindowBase
	{
		private ModelLohnMonatserfassungBetaExportHinweistexte _model;
		public DlgLohnMonatserfassungBetaExportHinweistexte(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum)
		{
			_model = new ModelLohnMonatserfassungBetaExportHinweistexte();
			InitializeComponent();
			WindowBaseShadowEx.SetIsShadow(this, true);
			MyRadWindow.MyResizeToPercent(this, Application.Current.MainWindow, 80);
			_model.AktZeitraum = aktZeitraum;
			_model.Parent = this;
			// Init is deferred to Loaded, so the model starts its work only after the window has
			// been built and shown, not during construction.
			Loaded += DlgLohnMonatserfassungBetaExportHinweistexte_Loaded;
		}

		private void DlgLohnMonatserfassungBetaExportHinweistexte_Loaded(object sender, RoutedEventArgs e)
		{
			_model.Init();
		}

		private void OnExportHinweise(object sender, RoutedEventArgs e)
		{
			_model?.ExportHinweise();
		}

		private void OnZurueckClick(object sender, RoutedEventArgs e)
		{
			Close();
		}
	}
}
