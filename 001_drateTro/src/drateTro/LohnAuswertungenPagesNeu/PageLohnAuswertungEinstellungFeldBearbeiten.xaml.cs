using System;
using System.Collections.Generic;
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenNeu;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Einstellungen;
using privoRo.Lohn.Funktionsmatrix;

namespace drateTro.LohnAuswertungenPagesNeu
{
    /// <summary>
    /// Edits the settings of one report column on a copy of the field. Result holds the copy after
    /// "Übernehmen" and stays null after a cancel, so the caller keeps the field unchanged.
    /// </summary>
    public partial class PageLohnAuswertungEinstellungFeldBearbeiten : MyRadWindowBase
    {
        public PageLohnAuswertungEinstellungFeldBearbeiten(DataLohnAuswertungEinstellungenFeld feld,
            IEnumerable<DataLohnAggregationKategorie> lohnAggregationKategorien,
            IEnumerable<DataLohnFehlzeitenKategorie> lohnFehlzeitenKategorien,
            IEnumerable<DataLohnBridalorFunktionsmatrixGruppe> bridalorFunktionmatrixGruppen,
            List<DataLohnAuswertungEinstellungenFeld> alleFelder,
            List<DataLohnAuswertungEinstellungenFeld> ausgewaehlteFelder,
            Type typeFelder)
        {
            var kopie = new DataLohnAuswertungEinstellungenFeld();
            kopie.CopyFrom(feld);

            Model = new ModelLohnAuswertungEinstellungFeldBearbeiten(kopie, lohnAggregationKategorien, lohnFehlzeitenKategorien,
                bridalorFunktionmatrixGruppen, alleFelder, ausgewaehlteFelder, typeFelder);
            Model.ParentPage = this;
            _backgroundModel = Model;

            InitializeComponent();
            Owner = Application.Current.MainWindow;
            DataContext = Model;
        }

        public ModelLohnAuswertungEinstellungFeldBearbeiten Model { get; }

        public DataLohnAuswertungEinstellungenFeld Result { get; private set; }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Result = null;
            Close();
        }

        private void OnUebernehmenClick(object sender, RoutedEventArgs e)
        {
            // Settings hidden for this field are cleared before the copy is handed back.
            Model.ResetUnusedProps();
            Result = Model.Feld;
            Close();
        }
    }
}
