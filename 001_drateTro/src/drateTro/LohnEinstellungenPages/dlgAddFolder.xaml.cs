/*
 * Dialog that asks where a new archive folder should go relative to the current folder and reports
 * the choice as a code in Art, which the caller reads after Close. The constructor sets
 * visibility, preselection and the two labels from the current folder, and the create button maps
 * the checked option to a code.
 */
using System;
using System.Windows;
using drateTro.GlobalPages;
using privoRo.Lohn;
using static drateTro.Global.MyGlobal;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages;

public partial class DlgAddFolder : MyRadWindowBase
{
	#region public

	public int Art; // -1 = Abbrechen, 1 = Hauptknoten, 2 = Unterknoten, 3 = Gleiche Ebene

	public string TextUntergeordnet { get; set; }
	public string TextGleichgeordnet { get; set; }

	#endregion

	#region private

	private DataLohnBridalorArchivFolder _aktFolder;

	#endregion

	public DlgAddFolder(DataLohnBridalorArchivFolder aktFolder)
	{
		InitializeComponent();
		_aktFolder = aktFolder;
		Art = -1; // saveste Einstellung

		// A folder whose BridalorArchivFolderLfdNr is 0 counts as the top level: only Hauptknoten
		// is offered and preselected. Otherwise "same level" is preselected.
		bool istHauptEbene = _aktFolder.BridalorArchivFolderLfdNr == 0;
		RbChild.Visibility = istHauptEbene ? Visibility.Collapsed : Visibility.Visible;
		RbSilbing.Visibility = istHauptEbene ? Visibility.Collapsed : Visibility.Visible;
		RbRoot.IsChecked = istHauptEbene;
		RbSilbing.IsChecked = !istHauptEbene;

		String aktName = GetTranslation(aktFolder.BezeichnungKey).Trim();
		// Both labels are set before DataContext is assigned below, so bindings read the finished
		// text. On the top level they stay empty.
		TextUntergeordnet = istHauptEbene ? "" : GetTranslation("GlobalHeader-UnterpunktVon") + " " + aktName;
		TextGleichgeordnet = istHauptEbene ? "" : GetTranslation("GlobalHeader-GleicheEbeneWie") + " " + aktName;

		this.DataContext = this;
	}

	private void OnAbbrechenClick(Object sender, RoutedEventArgs e)
	{
		Art = -1;
		Close();
	}

	private void OnAnlegenClick(Object sender, RoutedEventArgs e)
	{
		// The checks run in order, so if several options were checked the last one wins. With none
		// checked, Art keeps the -1 set in the constructor.
		if (RbRoot.IsChecked == true) Art = 1;
		if (RbChild.IsChecked == true) Art = 2;
		if (RbSilbing.IsChecked == true) Art = 3;

		Close();
	}
}
