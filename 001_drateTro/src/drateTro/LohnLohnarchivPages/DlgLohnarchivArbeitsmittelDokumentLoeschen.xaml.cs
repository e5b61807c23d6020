/*
 * A dialog that either deletes an Arbeitsmittel document or assigns it elsewhere, leaving both
 * actions to the model. The model gets a reference to the dialog through ParentPage before
 * binding, and each button closes the window once its model call returns.
 */
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivModel;
using privoRo;
using privoRo.Lohn;
using System.Windows;

namespace drateTro.LohnLohnarchivPages
{
	/// <summary>
	/// Interaktionslogik für DlgLohnarchivArbeitsmittelDokumentLoeschen.xaml
	/// </summary>
	public partial class DlgLohnarchivArbeitsmittelDokumentLoeschen : MyRadWindowBase
	{
		public ModelLohnarchivArbeitsmittelDokumentLoeschen Model { get; set; }

		public DlgLohnarchivArbeitsmittelDokumentLoeschen(ModelLohnarchivArbeitsmittelDokumentLoeschen model)
		{
			this.Model = model;
			this.InitializeComponent();
			Model.ParentPage = this;
			this.DataContext = Model;
		}

		private void BtnAbbrechen_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		private void BtnLoeschen_Click(object sender, RoutedEventArgs e)
		{
			Model.LoescheDokument();
			this.Close();
		}

		private void BtnZuordnen_Click(object sender, RoutedEventArgs e)
		{
			Model.ZuordnungDokument();
			this.Close();
		}
	}
}
