/*
 * Declares a RadButton subclass that copies its Unicode property into Content whenever the
 * property changes, together with a table of named one-character strings to assign to it. Image
 * and Size are dependency properties, with defaults of null and 24, that a style or binding can
 * set. The static constructor makes WPF look for a style keyed by this type. Assigning a field of
 * MyLBImageButtonIconType to Unicode therefore puts that character into the button's content.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Telerik.Windows.Controls;

namespace drateTro.UserControls
{
    public class MyLBImageButton : RadButton
    {

        static MyLBImageButton()
        {
            // Overrides the default style key so that a style keyed by MyLBImageButton applies
            // instead of the RadButton style.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(MyLBImageButton), new FrameworkPropertyMetadata(typeof(MyLBImageButton)));
        }

        public static readonly DependencyProperty ImageProperty =
        DependencyProperty.Register("Image", typeof(ImageSource), typeof(MyLBImageButton),
            new UIPropertyMetadata(null));

        public static readonly DependencyProperty UnicodeProperty =
        DependencyProperty.Register("Unicode", typeof(string), typeof(MyLBImageButton),
           new UIPropertyMetadata(new PropertyChangedCallback(UnicodePropChanged)));

        /// <summary>
        /// The default is written as (double)24 because a dependency property's default value must
        /// match its registered type; a plain int 24 would make the registration throw.
        /// </summary>
        public static readonly DependencyProperty SizeProperty =
        DependencyProperty.Register("Size", typeof(double), typeof(MyLBImageButton),
            new UIPropertyMetadata((double)24));

        /// <summary>
        /// Copies the new Unicode string into Content so the button shows that character, and a
        /// null value clears the content. It runs only when the value actually changes, so
        /// assigning the same string twice does not refresh Content.
        /// </summary>
        private static void UnicodePropChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            MyLBImageButton Button = sender as MyLBImageButton;
            if (Button != null)
            {
                Button.Content = e.NewValue as string;
            }
        }

        public string Unicode
        {
            get { return (string)GetValue(UnicodeProperty); }
            set { SetValue(UnicodeProperty, value); }
        }

        public double Size
        {
            // Size goes through the dependency property, so a binding or style can supply it; it
            // reads 24 until something sets it.
            get { return (double)GetValue(SizeProperty); }
            set { SetValue(SizeProperty, value); }
        }
    }

    /// <summary>
    /// Named one-character strings to assign to the Unicode property of MyLBImageButton or
    /// MyLBFontAwesomeButton. The fields are public, static and not readonly, so reassigning one
    /// changes the value that every later reader gets.
    /// </summary>
    public class MyLBImageButtonIconType
    {
        /// <summary>
        /// An instance carries no state, because every value is held in a static field.
        /// </summary>
        public MyLBImageButtonIconType()
        {
        }

        public static string CirceArrowUp = "\uf0aa";
        public static string CirceArrowDown = "\uf0ab";
        public static string ZoomOut = "\uf010";
        public static string ZoomIn = "\uf00e";
        public static string UpDown = "\uf338";
        public static string LeftRight = "\uf337";
        public static string UpDownLeftRight = "\uF0B2";
        public static string GripDotsVertical = "\ue411";
        public static string UserPlus = "\uF234";
        public static string UserMinus = "\uf503";
        public static string CircleCheck = "\uf058";
        public static string CircleXMark = "\uf057";
        public static string Circle = "\uf111";
        public static string CircleUser = "\uf2bd";
        public static string Play = "\uf04b";
        public static string Gear = "\uf013";
        public static string Trash = "\uf1f8";
        public static string File = "\uF15B";
        public static string WindowMaximize = "\uF2D0";
        public static string Save = "\uf0c7";
        public static string WindowMinimize = "\uf2d1";
        public static string WindowClose = "\uf00d";
        public static string WindowRestore = "\uf2d2";
        public static string WindowHelp = "\uf2fd";
        /// <summary>
        /// Find and MagnifyingGlass hold the same character, so either name produces the same
        /// content.
        /// </summary>
        public static string Find = "\uF002";
        public static string PowerOff = "\uf011";
        public static string House = "\uf015";
        public static string Coins = "\uf51e";
        public static string Calculator = "\uf1ec";
        public static string PaperClip = "\uF0C6";
        public static string CirclePlus = "\uf055";
        public static string Bolt = "\uF0E7";
        public static string ChevronDown = "\uf078";
        public static string ChevronLeft = "\uf053";
        public static string ChevronUp = "\uf077";
        public static string Bars = "\uf0c9";
        public static string ArrowUpRightFromSquare = "\uf08e";
        public static string ChartPie = "\ue0e3";
        public static string ChartPie2 = "\uf200";
        public static string FileExport = "\uf56e";
        public static string FileCirclePlus = "\ue494";
        public static string Filter = "\uf0b0";
        public static string FilterSlash = "\ue17d";
        public static string CalendarDays = "\uF073";
        public static string ScannerImage = "\uF8F3";
        public static string FolderOpen = "\uF07C";
        public static string ChevronRight = "\uf054";
        public static string RightLeft = "\uF362";
        public static string List = "\uF03A";
        public static string SquareCheck = "\uF14A";
        public static string SquareLeft = "\uF351";
        public static string SquareRight = "\uF352";
        public static string CircleQuestion = "\uf059";
        public static string CircleInfo = "\uf05a";
        public static string CaretDown = "\uf0d7";
        public static string CaretRight = "\uf0da";
        public static string IslandTropical = "\uf811";
        public static string FaceThermometer = "\ue39a";
        public static string RotateLeft = "\uF2EA";
        public static string Print = "\uf02f";
        public static string Columns3 = "\ue361";
        public static string TableColumns = "\uF0DB";
        public static string ArrowRight = "\uF061";
        public static string FilePdf = "\uF1C1";
        public static string FileWord = "\uF1C2";
        public static string MagnifyingGlass = "\uF002";
        public static string PenToSquare = "\uF044";
        public static string ListCheck = "\uf0ae";
        public static string BarsFilter = "\ue0ad";
        public static string EllipsisVertical = "\uF142";
        public static string Ellipsis = "\uf141";
        public static string ClockRotateLeft = "\uF1DA";
        public static string RectangleList = "\uF022";
        public static string ArrowUpAZ = "\uF15E";
        public static string ArrowDownZA = "\uF881";
        public static string UserPen = "\uF4FF";
        public static string CalendarCheck = "\uF274";
        public static string Envelope = "\uF0E0";
        public static string Database = "\uF1C0";
        public static string CommentCheck = "\uf4ac";
        public static string CommentQuestion = "\ue14b";
        public static string HexagonXMark = "\uF2EE";
        public static string Copy = "\uf0c5";
        public static string LocationDot = "\uF3C5";
        public static string Phone = "\uf095";
        public static string FileImport = "\uF56F";
        public static string FileExcel = "\uf1c3";
        public static string ArrowRightFromBracket = "\uF08B";
        public static string Tickets = "\uf145";
        public static string Error = "\ue417";
        /// <summary>
        /// Adding an entry needs only a new static field, because the class keeps no list of its
        /// members to update.
        /// </summary>
        public static string Warning = "\uf071";
    }
}
