/*
 * Fills the option lists of the employee master-data form's combo boxes from a LohnResult. Each
 * call to Refresh replaces every box's ItemsSource with a new collection built from the result's
 * master-data client, so options from an earlier call are discarded, not merged. Three boxes are
 * loaded from static tables instead, so their options are the same for every employee.
 * Null-conditional access runs through the whole method, so a partial or missing result still
 * leaves every box with a collection.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Global;
using privoRo.Lohn;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für UxPersonalakteGrunddaten.xaml
    /// </summary>
    public partial class UxPersonalakteGrunddaten : UserControl
    {
        public UxPersonalakteGrunddaten()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null result or a missing master-data client leaves the boxes filled from the result
        /// empty.
        /// </summary>
        public void Refresh(LohnResult result)
        {
            // A null result yields null here, and each later ?. access then falls back to an empty
            // collection instead of throwing.
            var mandantMitarbeiterStammResult = result?.MandantMitarbeiterStammClient;

           
            // A missing source list gives an empty collection.
            CbGeschlecht1.ItemsSource = new RadObservableCollection<DataComboboxAuswahl<int>>(mandantMitarbeiterStammResult?.ListeGeschlecht ?? new());
            CbLand1.ItemsSource = new RadObservableCollection<DataComboboxAuswahl<int>>(mandantMitarbeiterStammResult?.ListeStaatsnameWohnort ?? new());
            CbLand2.ItemsSource = new RadObservableCollection<DataComboboxAuswahl<int>>(mandantMitarbeiterStammResult?.ListeStaatsname2 ?? new());
            CbMitarbeitergruppe.ItemsSource = new RadObservableCollection<DataComboboxAuswahl<int>>(mandantMitarbeiterStammResult?.ListeMitarbeitergruppe ?? new());
            CbNation1.ItemsSource = new RadObservableCollection<DataComboboxAuswahl<int>>(mandantMitarbeiterStammResult?.ListeStaatsangehoerigkeit ?? new());
            // Status, exit reason and deviating employment status come from static tables on DataLohnMandantMitarbeiterStamm,
            // not from the result, so they are the same for every employee.
            CbStatusMitarbeiter.Table.Replace(DataLohnMandantMitarbeiterStamm.TableStatusMitarbeiter);
            CbAustrittsgrund.Table.Replace(DataLohnMandantMitarbeiterStamm.TableAustrittsgrund);
            CbBeschaeftigungsstatusAbweichend.Table.Replace(DataLohnMandantMitarbeiterStamm.TableBeschaeftigungsstatusMitarbeiter);

            // These four boxes use an explicit null check instead of ??, with the same effect: a
            // missing list gives an empty collection. Abteilung, Kostenstellen and Kostentraeger
            // carry string keys, while Fibugruppe carries int keys.
            CbAbteilung.ItemsSource = mandantMitarbeiterStammResult?.ListeAbteilung == null ? new RadObservableCollection<DataComboboxAuswahl<string>>() : new RadObservableCollection<DataComboboxAuswahl<string>>(mandantMitarbeiterStammResult?.ListeAbteilung);
            CbKostenstelle.ItemsSource = mandantMitarbeiterStammResult?.ListeKostenstellen == null ? new RadObservableCollection<DataComboboxAuswahl<string>>() : new RadObservableCollection<DataComboboxAuswahl<string>>(mandantMitarbeiterStammResult?.ListeKostenstellen);
            CbKostentraeger.ItemsSource = mandantMitarbeiterStammResult?.ListeKostentraeger == null ? new RadObservableCollection<DataComboboxAuswahl<string>>() : new RadObservableCollection<DataComboboxAuswahl<string>>(mandantMitarbeiterStammResult?.ListeKostentraeger);
            CbFibugruppe.ItemsSource = mandantMitarbeiterStammResult?.ListeFibugruppe == null ? new RadObservableCollection<DataComboboxAuswahl<int>>() : new RadObservableCollection<DataComboboxAuswahl<int>>(mandantMitarbeiterStammResult?.ListeFibugruppe);
            // Prefix words and name suffixes follow the ?? pattern again, so each box gets its own
            // new collection even when the source list is missing.
            CbVorsatzwort.ItemsSource = new RadObservableCollection<DataComboboxAuswahl<int>>(mandantMitarbeiterStammResult?.ListeVorsatzwort ?? new());
            CbNamenszusatz.ItemsSource = new RadObservableCollection<DataComboboxAuswahl<int>>(mandantMitarbeiterStammResult?.ListeNamenszusatz ?? new());
        }
    }
}
