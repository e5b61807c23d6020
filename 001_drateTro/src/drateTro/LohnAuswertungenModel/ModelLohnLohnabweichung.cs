/*
 * Shows a pay-deviation report that puts each employee's amounts per category for a month beside a
 * comparison month and a delta. BeginRefresh asks WebApiLohn for the report rows, the display
 * settings and a ready-made Excel file for PeriodeVon. EndRefresh then rebuilds the grid's column
 * groups and columns from the returned categories and binds the rows. Column groups and columns
 * are linked only by the names Gruppe00, Gruppe01 and so on, which Gruppierung and Spalten
 * generate the same way. Export does no formatting itself; it writes the bytes received in the
 * last BeginRefresh to disk.
 */
using System;
using System.Collections.Generic;
using Telerik.Windows.Data;
using drateTro.Formatter;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenModelExcel;
using drateTro.LohnAuswertungenPages;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using privoRo.Lohn.Auswertungen;
using GemBox.Document;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.FormatProviders;
using Telerik.Windows.Documents.Fixed.Model;
using System.IO;

namespace drateTro.LohnAuswertungenModel
{
    public class ModelLohnLohnabweichung : BindableBase, IMyLohnAuswertungenModel
    {
        /// <summary>
        /// Display settings returned with the report; only IsAbteilungAnzeigen is read here, to add
        /// the department column.
        /// </summary>
        private DataLohnAuswertungEinstellungenLohnabweichung _aktEinstellungenDetails;
        /// <summary>
        /// Last report received. It is null before the first refresh or when the call fails, and in
        /// that case EndRefresh leaves the grid without groups, columns or rows.
        /// </summary>
        private DataLohnMitarbeiterlisteLohnabweichung _resultLohnabweichung;

        // 2025.05.16
        private byte[] _content;

        // 2023.12.08
        private DateTime _periodeVon;
        /// <summary>
        /// Sent as DatumVon unchanged, without being moved to the start of its month; it defaults
        /// to now.
        /// </summary>
        public DateTime PeriodeVon
        {
            get => _periodeVon;
            set => SetProperty(ref _periodeVon, value);
        }

        private RadObservableCollection<DataLohnMitarbeiterlisteLohnabweichung.DataLohnMitarbeiterlisteLohnabweichungZeile> _tableMitarbeiter;
        public RadObservableCollection<DataLohnMitarbeiterlisteLohnabweichung.DataLohnMitarbeiterlisteLohnabweichungZeile> TableMitarbeiter
        {
            get => _tableMitarbeiter;
            set => SetProperty(ref _tableMitarbeiter, value);
        }

        private MyLohnAuswertungenPage.eAction _backgroundAction;
        public MyLohnAuswertungenPage.eAction BackgroundAction
        {
            get => _backgroundAction;
            set => SetProperty(ref _backgroundAction, value);
        }

        private DataLohnLuGMandant _lohnLuGMandant;
        public DataLohnLuGMandant LohnLuGMandant
        {
            get => _lohnLuGMandant;
            set => SetProperty(ref _lohnLuGMandant, value);
        }

        private DataLohnAuswertungEinstellungen _aktEinstellungen;
        public DataLohnAuswertungEinstellungen AktEinstellungen
        {
            get => _aktEinstellungen;
            set => SetProperty(ref _aktEinstellungen, value);
        }

        private PageLohnAuswertungenLohnabweichung _parentPage;
        public PageLohnAuswertungenLohnabweichung ParentPage
        {
            get => _parentPage;
            set => SetProperty(ref _parentPage, value);
        }

        public ModelLohnLohnabweichung()
        {
            AktEinstellungen = new DataLohnAuswertungEinstellungen();
            _aktEinstellungenDetails = new DataLohnAuswertungEinstellungenLohnabweichung();

            TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteLohnabweichung.DataLohnMitarbeiterlisteLohnabweichungZeile>();

            PeriodeVon = DateTime.Now;
            _resultLohnabweichung = null;
        }

        /// <summary>
        /// Unlike EndRefresh, this does not check BackgroundAction. It only stores results and
        /// touches no page or grid element.
        /// </summary>
        public void BeginRefresh()
        {
            // Old results are cleared first, so a failed call leaves nothing for EndRefresh or
            // Export to use.
            _resultLohnabweichung = null;
            _content = null;


            // IsCreateExcelFile requests a server-built workbook, which comes back in Content and
            // is what Export saves.
            var lohnRequest = new LohnRequest
            {
                IsCreateExcelFile = true
            };
            lohnRequest.DatumVon = PeriodeVon;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAuswertungenLohnabweichung, lohnRequest);

            _resultLohnabweichung = result?.LohnMitarbeiterlisteLohnabweichung;
            // Because of the null-conditional access, CopyFrom is called with null when the call
            // returned no result.
            _aktEinstellungenDetails.CopyFrom(result?.LohnAuswertungEinstellungenLohnabweichung);
            _content = result?.Content;
        }

        public void EndRefresh()
        {
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.RefreshAuswertungen)
            {
                // Rows are removed before the columns are rebuilt and are added again only after
                // the new columns exist.
                TableMitarbeiter.Clear();

                // Groups are built first because each column created in Spalten refers to its
                // group by ColumnGroupName.
                Gruppierung();
                Spalten();

                if (_resultLohnabweichung != null)
                {
                    TableMitarbeiter.AddRange(_resultLohnabweichung.Zeilen);
                }
            }
        }

        /// <summary>
        /// Rebuilds the column groups: a fixed Mitarbeiter group for the identity columns, then one
        /// group per entry of Kategorie, in order, with the category text as header. With three
        /// categories the groups are named Gruppe00, Gruppe01 and Gruppe02.
        /// </summary>
        private void Gruppierung()
        {
            ParentPage.GridMitarbeiterliste.ColumnGroups.Clear();

            if (_resultLohnabweichung == null)
            {
                return;
            }


            var columnGroup = new GridViewColumnGroup
            {
                Name = "Mitarbeiter",
                Header = MyGlobal.GetTranslation("GlobalHeader-Mitarbeiter")
            };
            ParentPage.GridMitarbeiterliste.ColumnGroups.Add(columnGroup);


            int i = 0;
            foreach (var kateg in _resultLohnabweichung.Kategorie)
            {
                // Each group gets a new header style based on the page's CommonColumnHeader
                // resource, which centres the category title over its columns.
                var style = new Style(typeof(CommonColumnHeader));
                style.BasedOn = (Style)ParentPage.FindResource(typeof(CommonColumnHeader));
                style.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Center));

                // Two-digit index: from the hundredth category on, the name gets three digits, and
                // Spalten produces the same names the same way.
                var g = new GridViewColumnGroup
                {
                    Header = kateg,
                    Name = "Gruppe" + i.ToString("00"),
                    HeaderStyle = style
                };
                i++;

                ParentPage.GridMitarbeiterliste.ColumnGroups.Add(g);
            }
        }

        /// <summary>
        /// Rebuilds all columns: three identity columns (number, family name, first name), an
        /// optional department column, then four columns per category bound by index into the row's
        /// arrays.
        /// </summary>
        private void Spalten()
        {
            ParentPage.GridMitarbeiterliste.Columns.Clear();

            if (_resultLohnabweichung == null)
            {
                return;
            }

            // Matches the identity columns added below so they stay fixed when scrolling sideways:
            // 3 without the department column, 4 with it.
            int frozenColumnCount = 3;

            if (_aktEinstellungenDetails.IsAbteilungAnzeigen)
            {
                frozenColumnCount++;
            }

            var mitarbeiternummer = new GridViewDataColumn
            {
                Width = 70,
                TextAlignment = TextAlignment.Right,
                ColumnGroupName = "Mitarbeiter",
                Header = MyGlobal.GetTranslation("GlobalHeader-MitarNr"),
                HeaderTextAlignment = TextAlignment.Right
            };
            // Binding paths name row properties as strings; a renamed property shows an empty
            // column instead of failing to compile.
            mitarbeiternummer.DataMemberBinding = new Binding("Mitarbeiternummer");
            ParentPage.GridMitarbeiterliste.Columns.Add(mitarbeiternummer);

            var name = new GridViewDataColumn
            {
                Width = 200,
                ColumnGroupName = "Mitarbeiter",
                Header = MyGlobal.GetTranslation("GlobalHeader-Name"),
            };
            name.DataMemberBinding = new Binding("Familienname");
            ParentPage.GridMitarbeiterliste.Columns.Add(name);

            var vorname = new GridViewDataColumn
            {
                Width = 200,
                ColumnGroupName = "Mitarbeiter",
                Header = MyGlobal.GetTranslation("GlobalHeader-Vorname"),
            };
            vorname.DataMemberBinding = new Binding("Vorname");
            ParentPage.GridMitarbeiterliste.Columns.Add(vorname);

            if (_aktEinstellungenDetails.IsAbteilungAnzeigen)
            {
                var abteilung = new GridViewDataColumn
                {
                    Width = 200,
                    ColumnGroupName = "Mitarbeiter",
                    Header = MyGlobal.GetTranslation("GlobalHeader-Abteilung"),
                };
                abteilung.DataMemberBinding = new Binding("Abteilung");
                ParentPage.GridMitarbeiterliste.Columns.Add(abteilung);
            }

            ParentPage.GridMitarbeiterliste.FrozenColumnCount = frozenColumnCount;

            var monat = MyGlobal.GetTranslation("GlobalHeader-Monat");
            var vergleichsMonat = MyGlobal.GetTranslation("GlobalHeader-Vergleichsmonat");
            var delta = MyGlobal.GetTranslation("GlobalHeader-Delta");

            // The loop index i picks both the group name and the array position. For i = 2 the
            // columns join Gruppe02 and bind BetragMonat[2], BetragVormonate[2], Abweichung[2] and
            // ImageAbweichung[2], so each row needs an array entry at every category index.
            for (var i = 0; i < _resultLohnabweichung.Kategorie.Length; i++)
            {
                var columnGroup = "Gruppe" + i.ToString("00");

                var betragMonat = new GridViewDataColumn
                {
                    Width = 95,
                    Header = monat,
                    HeaderTextAlignment = TextAlignment.Right,
                    TextAlignment = TextAlignment.Right,
                    ColumnGroupName = columnGroup
                };
                betragMonat.DataMemberBinding = new Binding("BetragMonat[" + i.ToString() + "]")
                {
                    Converter = new MyCurrencyFormatter()
                };
                // Both amount columns get a footer sum; the deviation and image columns have none.
                betragMonat.AggregateFunctions.Add(new Telerik.Windows.Data.SumFunction { Caption = "C" });
                betragMonat.FooterTextAlignment = TextAlignment.Right;
                ParentPage.GridMitarbeiterliste.Columns.Add(betragMonat);

                var betragVormonat = new GridViewDataColumn
                {
                    Width = 95,
                    Header = vergleichsMonat,
                    HeaderTextAlignment = TextAlignment.Right,
                    TextAlignment = TextAlignment.Right,
                    ColumnGroupName = columnGroup
                };
                betragVormonat.DataMemberBinding = new Binding("BetragVormonate[" + i.ToString() + "]")
                {
                    Converter = new MyCurrencyFormatter()
                };
                betragVormonat.AggregateFunctions.Add(new Telerik.Windows.Data.SumFunction { Caption = "C" });
                betragVormonat.FooterTextAlignment = TextAlignment.Right;
                ParentPage.GridMitarbeiterliste.Columns.Add(betragVormonat);

                var abweichung = new GridViewDataColumn
                {
                    Width = 75,
                    Header = delta,
                    HeaderTextAlignment = TextAlignment.Right,
                    TextAlignment = TextAlignment.Right,
                    ColumnGroupName = columnGroup
                };
                // The deviation uses a percent formatter rather than the currency formatter of the
                // two amount columns.
                abweichung.DataMemberBinding = new Binding("Abweichung[" + i.ToString() + "]")
                {
                    Converter = new MyDecimalPercent100Formatter()
                };
                ParentPage.GridMitarbeiterliste.Columns.Add(abweichung);

                // Narrow column without a header whose string value MyStringToImageFormatter turns
                // into an image.
                var image = new GridViewImageColumn
                {
                    Width = 16,
                    Header = "",
                };
                image.DataMemberBinding = new Binding("ImageAbweichung[" + i.ToString() + "]")
                {
                    Converter = new MyStringToImageFormatter()
                };
                ParentPage.GridMitarbeiterliste.Columns.Add(image);
            }
        }

        /// <summary>
        /// Writes the server-built workbook unchanged. Nothing is written, and no message is shown,
        /// when no refresh has run or the last one returned no content.
        /// </summary>
        public void Export(string dateiname)
        {
            if (_content == null)
            {
                return;
            }

            try
            {
                // WriteAllBytes overwrites any existing file at dateiname.
                File.WriteAllBytes(dateiname, _content);

                MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
            }
            catch (Exception ex)
            {
                // Write errors end in a translated error dialog instead of propagating.
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }
    }
}
