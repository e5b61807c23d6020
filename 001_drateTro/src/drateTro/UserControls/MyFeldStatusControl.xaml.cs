/*
 * Shows a field's status as an icon on a button and moves the status one step on each click, then
 * sends the data object to the server. The click handler reads the data from Tag, picks the next
 * status from the current one and sets FeldStatus. The change callback then records the first real
 * status and redraws the icon. Which cycle a click follows depends on
 * MySession.IsUserMandantenkennung.
 */
using drateTro.Session;
using privoRo.Global;
using privoRo.Lohn;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Telerik.Windows.Controls;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaction logic for MyFeldStatusControl.xaml
    /// </summary>
    public partial class MyFeldStatusControl : UserControl
    {
        /// <summary>
        /// The callback runs whenever FeldStatus changes, whether the new value comes from a
        /// binding, from the constructor or from a click.
        /// </summary>
        public static readonly DependencyProperty FeldStatusProperty = DependencyProperty.Register("FeldStatus", typeof(MyGlobalEnums.eFeldStatus), typeof(MyFeldStatusControl),
                new PropertyMetadata((o, e) =>
                {
                    OnFeldStatusChanged(o, e);
                }));

        /// <summary>
        /// Holds the first status other than Unbekannt; both click cycles use it, one to return to
        /// Fehlerhaft and the other to keep Verarbeitet from being left.
        /// </summary>
        MyGlobalEnums.eFeldStatus _feldStatusOriginal;

        public MyFeldStatusControl()
        {
            InitializeComponent();
            // The original is reset before FeldStatus is set, so the callback can capture nothing
            // but Unbekannt here.
            _feldStatusOriginal= MyGlobalEnums.eFeldStatus.Unbekannt;
            FeldStatus = MyGlobalEnums.eFeldStatus.Unbekannt;
        }

        public MyGlobalEnums.eFeldStatus FeldStatus
        {
            get { return (MyGlobalEnums.eFeldStatus)GetValue(FeldStatusProperty); }
            set { SetValue(FeldStatusProperty, value); }
        }

        private void OnStatusClick(object sender, RoutedEventArgs e)
        {
            DataLohnMonatsdatenVorerfassungWert dataMonatsdaten = Tag as DataLohnMonatsdatenVorerfassungWert;

            // A click does nothing without a data object in Tag, or when that object is read-only
            // or already festgeschrieben.
            if (dataMonatsdaten == null || dataMonatsdaten.IsZugriffReadOnly || dataMonatsdaten.IsFestgeschrieben)
            {
                return;
            }

            // Example: with an original of Unbekannt, the first click sets NichtFreigegeben, and
            // the change callback then captures that as the original.
            var feldStatus = FeldStatus;
            if (MySession.IsUserMandantenkennung)
            {
                // Here the cycle runs Fehlerhaft, Freigegeben, NichtFreigegeben, then back to
                // Fehlerhaft if that was the original and to Freigegeben otherwise; Verarbeitet
                // has no case, so such a field keeps its status.
                switch (feldStatus)
                {
                    case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                        FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
                        break;
                    case MyGlobalEnums.eFeldStatus.Unbekannt:
                        FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                        break;
                    case MyGlobalEnums.eFeldStatus.Freigegeben:
                        FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                        break;
                    case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                        FeldStatus = _feldStatusOriginal == MyGlobalEnums.eFeldStatus.Fehlerhaft ? MyGlobalEnums.eFeldStatus.Fehlerhaft : MyGlobalEnums.eFeldStatus.Freigegeben;
                        break;
                }
            }
            else
            {
                // Here the cycle is Fehlerhaft, Freigegeben, Verarbeitet, NichtFreigegeben,
                // Fehlerhaft, and Unbekannt enters it at NichtFreigegeben.
                switch (feldStatus)
                {
                    case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                        FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
                        break;
                    case MyGlobalEnums.eFeldStatus.Unbekannt:
                        FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                        break;
                    case MyGlobalEnums.eFeldStatus.Freigegeben:
                        FeldStatus = MyGlobalEnums.eFeldStatus.Verarbeitet;
                        break;
                    case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                        FeldStatus = MyGlobalEnums.eFeldStatus.Fehlerhaft;
                        break;
                    case MyGlobalEnums.eFeldStatus.Verarbeitet:
                        // A field whose original status is Verarbeitet stays Verarbeitet, while
                        // one that reached it only by clicking moves on.
                        if (_feldStatusOriginal != MyGlobalEnums.eFeldStatus.Verarbeitet)
                            FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                        break;
                }
            }

            /** echtes Ändern */
            LohnRequest request = new LohnRequest();
            // The request carries the Tag object and is sent after every click that passes the
            // guard, even one that left the status unchanged.
            request.LohnMonatsdatenVorerfassungWert = dataMonatsdaten;

            WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenUpdateWertFeldStatus, request);
        }

        private static void OnFeldStatusChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            MyFeldStatusControl ctl = o as MyFeldStatusControl;
            if (ctl == null) return;

            // The new value is taken only while no original status has been captured yet, so the
            // original is the first status other than Unbekannt that the control holds.
            if (ctl._feldStatusOriginal == MyGlobalEnums.eFeldStatus.Unbekannt
                && e.NewValue is MyGlobalEnums.eFeldStatus)
            {
                ctl._feldStatusOriginal = (MyGlobalEnums.eFeldStatus)e.NewValue;
            }

            string imageName = "";
            // The icon follows ctl.FeldStatus, which inside this callback already holds the same
            // value as e.NewValue.
            switch (ctl.FeldStatus)
            {
                case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                    imageName = "error16";
                    break;
                case MyGlobalEnums.eFeldStatus.Freigegeben:
                    imageName = "bullet_ball_green16";
                    break;
                case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                    imageName = "bullet_ball_red16";
                    break;
                case MyGlobalEnums.eFeldStatus.Unbekannt:
                    imageName = "blank16";
                    break;
                case MyGlobalEnums.eFeldStatus.Verarbeitet:
                    imageName = "check16";
                    break;
                default:
                    break;
            }

            Image imgOriginal = new Image();
            BitmapImage bmpOriginalEmpty = new BitmapImage();

            bmpOriginalEmpty.BeginInit();
            // The pack URI expects the file Images16/<name>.png inside the drateTro
            // assembly. Any status outside the switch leaves imageName empty.
            bmpOriginalEmpty.UriSource = new Uri(@"pack://application:,,,/drateTro;component/Images16/" + imageName + ".png", UriKind.RelativeOrAbsolute);
            bmpOriginalEmpty.EndInit();
            imgOriginal.Source = bmpOriginalEmpty;
            // The image is as wide as the bitmap's pixel width and has a margin of one unit on
            // each side.
            imgOriginal.Width = bmpOriginalEmpty.PixelWidth;
            imgOriginal.Margin = new Thickness(1, 1, 1, 1);

            ctl.BtnStatus.Content = imgOriginal;
        }
    }
}
