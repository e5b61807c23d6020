/*
 * Shows a sick note's form-client records as a table under a header period. The host supplies
 * TableFormularClient for the grid and either binds DatumVon and DatumBis directly or sets
 * AktArbeitsunfaehigkeit, whose change callback copies that sick note's period into both dates.
 * The control is its own DataContext, so the XAML reads these dependency properties directly.
 * Unlike the detail view, it builds nothing from the records and passes the collection through as
 * given.
 */
using drateTro.GlobalPages;
using drateTro.UserControls;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalaktePages
{
    public partial class UxPersonalakteElektronischeArbeitsunfaehigkeitListe : MyBridalorUserControl
    {
        public UxPersonalakteElektronischeArbeitsunfaehigkeitListe()
        {
            InitializeComponent();
            // Binding to itself lets the XAML reach TableFormularClient, the dates and Title
            // without a separate view model.
            this.DataContext = this;   
        }

        public RadObservableCollection<DataFehlzeitenArbeitsunfaehigFormularClient> TableFormularClient
        {
            get { return (RadObservableCollection<DataFehlzeitenArbeitsunfaehigFormularClient>)GetValue(TableFormularClientProperty); }
            set { SetValue(TableFormularClientProperty, value); }
        }

        /// <summary>
        /// No change callback is registered: the collection is used as handed in, and the default
        /// is null until the host assigns one.
        /// </summary>
        public static readonly DependencyProperty TableFormularClientProperty =
            DependencyProperty.Register("TableFormularClient", typeof(RadObservableCollection<DataFehlzeitenArbeitsunfaehigFormularClient>), typeof(UxPersonalakteElektronischeArbeitsunfaehigkeitListe), new PropertyMetadata(null));


        public DateTime DatumVon
        {
            get { return (DateTime)GetValue(DatumVonProperty); }
            set { SetValue(DatumVonProperty, value); }
        }

        /// <summary>
        /// DateTime.MinValue stands for "no period" until a sick note is set or a date is bound.
        /// </summary>
        public static readonly DependencyProperty DatumVonProperty =
            DependencyProperty.Register("DatumVon", typeof(DateTime), typeof(UxPersonalakteElektronischeArbeitsunfaehigkeitListe), new PropertyMetadata(DateTime.MinValue));

        public DateTime DatumBis
        {
            get { return (DateTime)GetValue(DatumBisProperty); }
            set { SetValue(DatumBisProperty, value); }
        }

        public static readonly DependencyProperty DatumBisProperty =
            DependencyProperty.Register("DatumBis", typeof(DateTime), typeof(UxPersonalakteElektronischeArbeitsunfaehigkeitListe), new PropertyMetadata(DateTime.MinValue));


        public DataFehlzeitenArbeitsunfaehig AktArbeitsunfaehigkeit
        {
            get { return (DataFehlzeitenArbeitsunfaehig)GetValue(AktArbeitsunfaehigkeitProperty); }
            set { SetValue(AktArbeitsunfaehigkeitProperty, value); }
        }

        /// <summary>
        /// A sick note set here puts its period into DatumVon and DatumBis, shown in the header.
        /// </summary>
        public static readonly DependencyProperty AktArbeitsunfaehigkeitProperty =
            DependencyProperty.Register("AktArbeitsunfaehigkeit", typeof(DataFehlzeitenArbeitsunfaehig), typeof(UxPersonalakteElektronischeArbeitsunfaehigkeitListe), new PropertyMetadata(null, OnAktArbeitsunfaehigkeitChanged));

        private static void OnAktArbeitsunfaehigkeitChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Both conditions must hold. A null new value leaves both dates at their previous
            // values, and SetCurrentValue keeps any binding on them in place.
            if (d is UxPersonalakteElektronischeArbeitsunfaehigkeitListe ctrl && e.NewValue is DataFehlzeitenArbeitsunfaehig au)
            {
                ctrl.SetCurrentValue(DatumVonProperty, au.DatumVon);
                ctrl.SetCurrentValue(DatumBisProperty, au.DatumBis);
            }
        }
        

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(UxPersonalakteElektronischeArbeitsunfaehigkeitListe), new PropertyMetadata(string.Empty));


    }
}
