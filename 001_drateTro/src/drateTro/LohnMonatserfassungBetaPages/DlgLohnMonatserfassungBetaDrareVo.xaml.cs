/*
 * Keeps the chosen period on the window and creates no model; closing is the only action that has
 * any effect.
 */
using System.Windows;
using drateTro.TelerikExtensions;

using privoRo.Lohn;
namespace drateTro.LohnMonatserfassungBetaPages
{
	/// <summary>
	/// Interaktionslogik für DlgLohnMonatserfassungBetaDrareVo.xaml
	/// </summary>
	public partial class DlgLohnMonatserfassungBetaDrareVo : drateTro.GlobalPages.MyRadWindowBase
	{
		private DataLohnMonatsdatenVorerfassungMainShort _aktZeitraum;
		public DlgLohnMonatserfassungBetaDrareVo(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum)
		{
			InitializeComponent();
			WindowBaseShadowEx.SetIsShadow(this, true);
			MyRadWindow.MyResizeToPercent(this, Application.Current.MainWindow, 80);
			AktZeitraum = aktZeitraum;
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void OnOkClick(object sender, RoutedEventArgs e)
		{
		}

		/// <summary>
		/// The constructor assigns this property after InitializeComponent, so the value passes
		/// through SetProperty under the name AktZeitraum rather than going straight into the
		/// field.
		/// </summary>
		public DataLohnMonatsdatenVorerfassungMainShort AktZeitraum
		{
			get { return _aktZeitraum; }
			set { this.SetProperty(ref _aktZeitraum, value, nameof(this.AktZeitraum)); }
		}
	}
}
