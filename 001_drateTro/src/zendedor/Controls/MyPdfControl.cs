/*
 * Displays an IMyPdfDocument's pages in a WPF control and routes the viewer commands to instance
 * methods through static class command bindings: zoom, fit, rotate, navigate, scan, open, save,
 * copy, mail, print, delete and signature box. Most actions raise the PdfAction handler in several
 * stages, for example OpenRequested, OpenFileDialog, Opening and Opened. Setting Cancel or Handled
 * on the event args at any stage stops the built-in behaviour that would follow. Document, zoom,
 * page and modification state live in dependency properties, and every change is funnelled through
 * OnPropertyChanged, which recomputes pages, zoom, drop handling and toolbar visibility. A busy
 * counter and a scanning flag decide which commands can run. A per-document ownership flag decides
 * whether a replaced document is disposed.
 */
using zendedor.Controls.PdfControl;
using zendedor.Controls.PdfControl.Annotations;
using zendedor.Utils;
using zendedor.Controls.Internal;
using zendedor.PdfModel;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using Telerik.Windows.DragDrop;
using Vintasoft.WpfTwain;
using Vintasoft.WpfTwain.ImageEncoders;
using Telerik.Windows.Controls;

namespace zendedor.Controls
{
    /// <summary>
    /// MyPdfViewer
    /// </summary>
    [TemplatePart(Name = "PART_ScrollViewer", Type = typeof(ScrollViewer))]
    [StyleTypedProperty(Property = "StatusBarTray", StyleTargetType = typeof(MyPdfStatusBarTray))]
    [StyleTypedProperty(Property = "ToolBarTray", StyleTargetType = typeof(MyPdfToolBarTray))]
    public class MyPdfControl : Control, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised first by CanExecuteCommandAsync with the original routed args. A subscriber that
        /// sets Handled stops the built-in availability checks, so its own CanExecute value is the
        /// one that stands.
        /// </summary>
        public new event CanExecuteRoutedEventHandler CanExecuteCommand;
        /// <summary>
        /// Raised first by ExecuteCommandAsync. Setting Handled on the args stops the built-in
        /// action for that command.
        /// </summary>
        public new event ExecutedRoutedEventHandler CommandExecuted;
        /// <summary>
        /// Raised by SetField for the plain properties backed by fields (IsBusyInternal,
        /// IsScanning, Pages). Dependency property changes do not go through this event.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised on every change of Modification. Modified, below, is raised only when the new
        /// value is not None.
        /// </summary>
        public event EventHandler ModificationsChanged;
        public event EventHandler Modified;
        /// <summary>
        /// Template element named PART_PagesControl that carries the drag-drop handlers. It is kept
        /// so the handlers can be removed from it when the template or AllowDrop changes.
        /// </summary>
        private UIElement _dropVisual;
        /// <summary>
        /// Backing delegate of the PdfAction event. Many commands return early or report that they
        /// cannot execute while it is null, so adding or removing a subscriber triggers a command
        /// requery.
        /// </summary>
        private PdfActionEventHandler _pdfActionEventHandler;
        internal bool _zoomChanged;
        internal int _mouseWheelActive;
        /// <summary>
        /// One-shot flag read and cleared by OnDocumentChanged. The scan cancel path sets it before
        /// putting the old document back, so the restored view keeps the scroll offsets saved
        /// before the scan.
        /// </summary>
        private bool _dontChangeScrollPositionOnDocumentChange;
        /// <summary>
        /// Nonzero while SetZoom is running. A Zoom change seen while it is zero came from outside
        /// SetZoom and switches ZoomMode to custom.
        /// </summary>
        private int _zoomChanging;
        /// <summary>
        /// Shared empty list used while there is no document, so Pages is never null and callers
        /// can read Count and enumerate without checks.
        /// </summary>
        private static readonly IReadOnlyList<IMyPdfPage> EmptyPageList = Array.Empty<IMyPdfPage>();
        /// <summary>
        /// Raised around the writes to CurrentPageNumber and CurrentPageIndex inside
        /// SetCurrentPageAsync. While it is nonzero, OnPropertyChanged does not treat those writes
        /// as navigation requests, which would otherwise select and scroll a second time.
        /// </summary>
        private int _settingCurrentPageNumber;

        /// <summary>
        /// Number of open busy tokens. AddBusy and RemveBusy change it with Interlocked, so tokens
        /// can be disposed on other threads, and IsBusyInternal is derived from it.
        /// </summary>
        private int _busyCount;
        private bool _isBusyInternal;
        private bool _isScanning;
        /// <summary>
        /// True when the current document must be disposed once it is replaced. OnDocumentChanged
        /// reads and clears it on every document change.
        /// </summary>
        private bool _isDocumentOwned;
        private SignatureBoxAnnotation _signatureAnnotation;
        /// <summary>
        /// Lower and upper zoom bounds, 0.1 and 8, applied both by CoerceZoomProperty and by
        /// SetZoom.
        /// </summary>
        public const double MinZoom = 0.1;
        public const double MaxZoom = 8;
        /// <summary>
        /// The coercion turns a true value into false when there is no tray, or when the default
        /// status bar is hidden and the tray has no custom items.
        /// </summary>
        public static readonly DependencyProperty ShowStatusBarTrayProperty = DependencyProperty.Register("ShowStatusBarTray", typeof(bool), typeof(MyPdfControl), new FrameworkPropertyMetadata(true) { CoerceValueCallback = CoerceShowStatusBarTray });

        public static readonly DependencyProperty StatusBarTrayProperty = DependencyProperty.Register("StatusBarTray", typeof(MyPdfStatusBarTray), typeof(MyPdfControl), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty StatusBarTrayStyleProperty = DependencyProperty.Register("StatusBarTrayStyle", typeof(Style), typeof(MyPdfControl), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty CustomStatusBarItemsSourceProperty = DependencyProperty.Register("CustomStatusBarItemsSource", typeof(IEnumerable), typeof(MyPdfControl), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty ShowDefaultStatusBarProperty = DependencyProperty.Register("ShowDefaultStatusBar", typeof(bool), typeof(MyPdfControl), new FrameworkPropertyMetadata(true));
        public static readonly DependencyProperty ShowToolBarTrayProperty = DependencyProperty.Register("ShowToolBarTray", typeof(bool), typeof(MyPdfControl), new FrameworkPropertyMetadata(true) { CoerceValueCallback = CoerceShowToolBarTray });

        public static readonly DependencyProperty ToolBarTrayProperty = DependencyProperty.Register("ToolBarTray", typeof(MyPdfToolBarTray), typeof(MyPdfControl), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty ToolBarTrayStyleProperty = DependencyProperty.Register("ToolBarTrayStyle", typeof(Style), typeof(MyPdfControl), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty CustomToolBarItemsSourceProperty = DependencyProperty.Register("CustomToolBarItemsSource", typeof(IEnumerable), typeof(MyPdfControl), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty ShowDefaultToolBarProperty = DependencyProperty.Register("ShowDefaultToolBar", typeof(bool), typeof(MyPdfControl), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Assigning this runs OnDocumentChanged through the dependency property change override.
        /// Assigning it directly leaves ownership false; SetDocumentAsync can mark the document as
        /// owned.
        /// </summary>
        public static readonly DependencyProperty DocumentProperty = DependencyProperty.Register("Document", typeof(IMyPdfDocument), typeof(MyPdfControl), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Defaults to 1 (100 %). Every value is coerced into the range MinZoom to MaxZoom, and a
        /// non-double or NaN value becomes 1.
        /// </summary>
        public static readonly DependencyProperty ZoomProperty = DependencyProperty.Register("Zoom", typeof(double), typeof(MyPdfControl), new FrameworkPropertyMetadata((double)1) { CoerceValueCallback = CoerceZoomProperty });

        public static readonly DependencyProperty CurrentPageProperty = DependencyProperty.Register("CurrentPage", typeof(IMyPdfPage), typeof(MyPdfControl), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty HasPagesProperty = DependencyProperty.Register("HasPages", typeof(bool), typeof(MyPdfControl), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty ModificationProperty = DependencyProperty.Register("Modification", typeof(eModification), typeof(MyPdfControl), new FrameworkPropertyMetadata(eModification.None));

        public static readonly DependencyProperty EnableMouseWheelProperty = DependencyProperty.Register("EnableMouseWheel", typeof(bool), typeof(MyPdfControl), new FrameworkPropertyMetadata(true));

        public static readonly DependencyProperty MouseWheelModeProperty = DependencyProperty.Register("MouseWheelMode", typeof(eMouseWheelMode), typeof(MyPdfControl), new FrameworkPropertyMetadata(eMouseWheelMode.MouseWheelModeVerticalScroll));

        public static readonly DependencyProperty CtrlMouseWheelModeProperty = DependencyProperty.Register("CtrlMouseWheelMode", typeof(eMouseWheelMode), typeof(MyPdfControl), new FrameworkPropertyMetadata(eMouseWheelMode.MouseWheelModeZoom));

        public static readonly DependencyProperty ZoomModeProperty = DependencyProperty.Register("ZoomMode", typeof(eViewerZoomMode), typeof(MyPdfControl), new FrameworkPropertyMetadata(eViewerZoomMode.ZoomMode100));

        /// <summary>
        /// One-based number of the current page, 0 when there is none. Writing it from outside
        /// navigates to the clamped page, as handled in OnPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty CurrentPageNumberProperty = DependencyProperty.Register("CurrentPageNumber", typeof(int), typeof(MyPdfControl), new FrameworkPropertyMetadata(0));

        /// <summary>
        /// Zero-based index of the current page, -1 when there is none. Writing it from outside
        /// navigates like CurrentPageNumber does.
        /// </summary>
        public static readonly DependencyProperty CurrentPageIndexProperty = DependencyProperty.Register("CurrentPageIndex", typeof(int), typeof(MyPdfControl), new FrameworkPropertyMetadata(-1));

        public static readonly DependencyProperty IsModifiedProperty = DependencyProperty.Register("IsModified", typeof(bool), typeof(MyPdfControl), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty ViewerModeProperty = DependencyProperty.Register("ViewerMode", typeof(eViewerMode), typeof(MyPdfControl), new FrameworkPropertyMetadata(eViewerMode.Pages));

        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(MyPdfControl), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty PageMarginProperty = DependencyProperty.Register("PageMargin", typeof(Thickness), typeof(MyPdfControl), new FrameworkPropertyMetadata(new Thickness(5)));

        public static readonly DependencyProperty StatusTextProperty = DependencyProperty.Register("StatusText", typeof(string), typeof(MyPdfControl), new FrameworkPropertyMetadata(string.Empty));

        public static readonly DependencyProperty DeleteCommandBehaviorProperty = DependencyProperty.Register("DeleteCommandBehavior", typeof(eDeleteCommandBehavior), typeof(MyPdfControl), new FrameworkPropertyMetadata(eDeleteCommandBehavior.Default));
        /// <summary>
        /// Any value that is not a PdfControlToolBarOptions, null included, is coerced to a fresh
        /// default instance. ApplyToolBarOptions still falls back to
        /// PdfControlToolBarOptions.Default when the property reads null.
        /// </summary>
        public static readonly DependencyProperty ToolBarOptionsProperty = DependencyProperty.Register("ToolBarOptions", typeof(PdfControlToolBarOptions), typeof(MyPdfControl), new FrameworkPropertyMetadata(null) { CoerceValueCallback = CoerceToolBarOptionsProperty });
        public static readonly DependencyProperty PageCountProperty = DependencyProperty.Register("PageCount", typeof(int), typeof(MyPdfControl), new FrameworkPropertyMetadata(0));

        public static readonly DependencyProperty DumpDebugInfoProperty = DependencyProperty.Register("DumpDebugInfo", typeof(bool), typeof(MyPdfControl), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Bound two-way to Document.SignatureBox in the constructor. Its changes go to
        /// OnSignatureBoxChanged, which updates the adorner and the signature commands.
        /// </summary>
        public static readonly DependencyProperty SignatureBoxProperty = DependencyProperty.Register("SignatureBox", typeof(SignatureBox), typeof(MyPdfControl), new PropertyMetadata(null));

        /// <summary>
        /// Read-only for outside callers. It is written only through the key, mirroring
        /// IsBusyInternal on the UI thread.
        /// </summary>
        public static readonly DependencyPropertyKey IsBusyPropertyKey = DependencyProperty.RegisterReadOnly("IsBusy", typeof(bool), typeof(MyPdfControl), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty IsBusyProperty = IsBusyPropertyKey.DependencyProperty;


        /// <summary>
        /// Runs once per type. It registers the glyph fonts, the default style key, the AllowDrop
        /// coercion and one class command binding per command, so every instance routes these
        /// commands through ExecutedStatic and CanExecuteStatic.
        /// </summary>
        static MyPdfControl()
        {
            RadGlyph.RegisterFont(new FontFamily("../Fonts/Awesome6/#Font Awesome 6 Pro-Regular-400.otf"), "FontAwesomeRegular");
            RadGlyph.RegisterFont(new FontFamily("../Fonts/Awesome6/#Font Awesome 6 Pro-Light-300.otf"), "FontAwesomeLight");
            RadGlyph.RegisterFont(new FontFamily("../Fonts/Awesome6/#Font Awesome 6 Pro-Thin-100.otf"), "FontAwesomeThin");
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MyPdfControl), new FrameworkPropertyMetadata(typeof(MyPdfControl)));
            // AllowDrop defaults to true for this control, but the coercion forces it to false
            // while IsReadOnly is set or the Open command is not visible.
            AllowDropProperty.OverrideMetadata(typeof(MyPdfControl), new FrameworkPropertyMetadata(true) { CoerceValueCallback = CoerceAllowDrop });

            // Each binding pairs one command with the two shared static handlers. A new command
            // needs a binding here plus matching branches in CanExecuteCommandAsync and
            // ExecuteCommandAsync.
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.ZoomCommand, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.Zoom100Command, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.ZoomInCommand, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.ZoomOutCommand, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.FitToPageCommand, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.FitToWidthCommand, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.FitToHeightCommand, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.RotateRightCommand, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.RotateLeftCommand, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.PreviousPageCommand, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.NextPageCommand, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.ScanCommand, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.OpenCommand, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.SaveModificationsCommand, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.SaveToFileCommand, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.CopyToClipboardCommand, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.MailCommand, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.PrintCommand, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.GotoPageCommand, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.DeletePagesCommand, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.InsertSignatureCommand, ExecutedStatic, CanExecuteStatic));
            CommandManager.RegisterClassCommandBinding(typeof(MyPdfControl), new CommandBinding(PdfControlCommandDescriptors.RemoveSignatureCommand, ExecutedStatic, CanExecuteStatic));
        }

        /// <summary>
        /// async void because routed command handlers must return void. The command runs
        /// synchronously up to its first real await, and ExecuteCommandAsync catches its own
        /// exceptions and reports them through OnErrorAsync.
        /// </summary>
        private static async void ExecutedStatic(object sender, ExecutedRoutedEventArgs e)
        {
            if (sender is MyPdfControl pdfControl)
                await pdfControl.ExecuteCommandAsync(e);
        }

        /// <summary>
        /// CanExecuteCommandAsync sets e.CanExecute and Handled before reaching any await that
        /// could yield, so the answer is already on the args when this handler returns.
        /// </summary>
        private static async void CanExecuteStatic(object sender, CanExecuteRoutedEventArgs e)
        {
            if (sender is MyPdfControl pdfControl)
                await pdfControl.CanExecuteCommandAsync(e);
        }

        /// <summary>
        /// Backing field of Pages. It starts as the shared empty list and is replaced only through
        /// the Pages setter in UpdatePages.
        /// </summary>
        private IReadOnlyList<IMyPdfPage> _pages = EmptyPageList;
        /// <summary>
        /// Builds the command descriptors and the toolbar and status bar trays. Each tray's style,
        /// default-bar flag and item source are bound to the matching property of this control, and
        /// SignatureBox follows the current document.
        /// </summary>
        public MyPdfControl()
        {
            this.CommandDescriptors = new PdfControlCommandDescriptors(this);
            // Lets a visibility change of the Open command descriptor re-coerce AllowDrop.
            this.CommandDescriptors.CommandPropertyChanged += CommandDescriptors_CommandPropertyChanged;
            MyPdfToolBarTray toolBarTray = new MyPdfToolBarTray() { ParentPdfControl = this };
            toolBarTray.SetBinding(StyleProperty, new Binding { Path = new PropertyPath(ToolBarTrayStyleProperty), Source = this });
            // Two-way so that when the tray switches its default toolbar, the change flows back
            // into ShowDefaultToolBar and then re-coerces ShowToolBarTray.
            toolBarTray.SetBinding(MyPdfToolBarTray.ShowDefaultToolBarProperty, new Binding { Path = new PropertyPath(ShowDefaultToolBarProperty), Source = this, Mode = BindingMode.TwoWay });
            toolBarTray.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath(CustomToolBarItemsSourceProperty), Source = this });
            MyPdfStatusBarTray statusBarTray = new MyPdfStatusBarTray() { ParentPdfControl = this };
            statusBarTray.SetBinding(StyleProperty, new Binding { Path = new PropertyPath(StatusBarTrayStyleProperty), Source = this });
            statusBarTray.SetBinding(ShowDefaultStatusBarProperty, new Binding { Path = new PropertyPath(ShowDefaultStatusBarProperty), Source = this, Mode = BindingMode.TwoWay });
            statusBarTray.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath(CustomStatusBarItemsSourceProperty), Source = this });
            // SetCurrentValue stores the trays without replacing the local value source, so a
            // style or an explicit assignment can still supply other trays.
            this.SetCurrentValue(ToolBarTrayProperty, toolBarTray);
            this.SetCurrentValue(StatusBarTrayProperty, statusBarTray);

            // The path runs through Document, so the binding re-evaluates against the new
            // document's SignatureBox whenever Document changes.
            this.SetBinding(SignatureBoxProperty, new Binding("Document.SignatureBox") { Mode = BindingMode.TwoWay, Source = this });
            // Computes the first toolbar visibility from the default options, before any
            // ToolBarOptions or IsReadOnly value is applied.
            UpdateVisibleCommands();
        }

        /// <summary>
        /// CoerceAllowDrop depends on the Open command's visibility, so a change in IsVisible has
        /// to re-coerce AllowDrop. The event can arrive off the UI thread, so the call is posted to
        /// the dispatcher in that case.
        /// </summary>
        private void CommandDescriptors_CommandPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(PdfControlCommandDescriptor.IsVisible) && sender == CommandDescriptors.OpenCommandDescriptor)
            {
                if (this.CheckAccess())
                    this.InvalidateProperty(AllowDropProperty);
                else
                    this.Dispatcher.BeginInvoke(() =>
                    {
                        this.InvalidateProperty(AllowDropProperty);
                    });
            }

        }


        /// <summary>
        /// Holds one descriptor per command, carrying the Show and IsVisible state that
        /// ApplyToolBarOptions and the can-execute checks read.
        /// </summary>
        public PdfControlCommandDescriptors CommandDescriptors { get; }


        public SignatureBox SignatureBox
        {
            get => (SignatureBox)GetValue(SignatureBoxProperty);
            set => SetValue(SignatureBoxProperty, value);
        }

        public Thickness PageMargin
        {
            get => (Thickness)GetValue(PageMarginProperty);
            set => SetValue(PageMarginProperty, value);
        }


        public string StatusText
        {
            get => (string)GetValue(StatusTextProperty);
            set => SetValue(StatusTextProperty, value);
        }

        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        public eViewerMode ViewerMode
        {
            get => ((eViewerMode)GetValue(ViewerModeProperty));
            set => SetValue(ViewerModeProperty, value);
        }

        public Style ToolBarTrayStyle
        {
            get { return (Style)GetValue(ToolBarTrayStyleProperty); }
            set { SetValue(ToolBarTrayStyleProperty, value); }
        }

        public bool ShowToolBarTray
        {
            get { return (bool)GetValue(ShowToolBarTrayProperty); }
            set { SetValue(ShowToolBarTrayProperty, value); }
        }

        public bool ShowDefaultToolBar
        {
            get { return (bool)GetValue(ShowDefaultToolBarProperty); }
            set { SetValue(ShowDefaultToolBarProperty, value); }
        }

        public IEnumerable CustomToolBarItemsSource
        {
            get { return (IEnumerable)GetValue(CustomToolBarItemsSourceProperty); }
            set { SetValue(CustomToolBarItemsSourceProperty, value); }
        }

        public PdfControlToolBarOptions ToolBarOptions
        {
            get => (PdfControlToolBarOptions)GetValue(ToolBarOptionsProperty);
            set => SetValue(ToolBarOptionsProperty, value);
        }


        public Style StatusBarTrayStyle
        {
            get { return (Style)GetValue(StatusBarTrayStyleProperty); }
            set { SetValue(StatusBarTrayStyleProperty, value); }
        }

        public bool ShowStatusBarTray
        {
            get { return (bool)GetValue(ShowStatusBarTrayProperty); }
            set { SetValue(ShowStatusBarTrayProperty, value); }
        }

        public bool ShowDefaultStatusBar
        {
            get { return (bool)GetValue(ShowDefaultStatusBarProperty); }
            set { SetValue(ShowDefaultStatusBarProperty, value); }
        }

        public IEnumerable CustomStatusBarItemsSource
        {
            get { return (IEnumerable)GetValue(CustomStatusBarItemsSourceProperty); }
            set { SetValue(CustomStatusBarItemsSourceProperty, value); }
        }


        /// <summary>
        /// Assigning Document directly does not mark the document as owned, so it is never disposed
        /// by this control. SetDocumentAsync with ownDocument set to true does mark it.
        /// </summary>
        public IMyPdfDocument Document
        {
            get => ((IMyPdfDocument)GetValue(DocumentProperty));
            set => SetValue(DocumentProperty, value);
        }

        public double Zoom
        {
            get => ((double)GetValue(ZoomProperty));
            set => SetValue(ZoomProperty, value);
        }

        /// <summary>
        /// Written only by UpdatePages, as PageCount greater than 0. Most commands need it to be
        /// true before they can execute.
        /// </summary>
        public bool HasPages
        {
            get => ((bool)GetValue(HasPagesProperty));
            private set => SetValue(HasPagesProperty, value);
        }

        public bool IsModified
        {
            get => ((bool)GetValue(IsModifiedProperty));
            set => SetValue(IsModifiedProperty, value);
        }

        /// <summary>
        /// Setting this alone leaves CurrentPageNumber and CurrentPageIndex stale.
        /// SetCurrentPageAsync updates all three together.
        /// </summary>
        public IMyPdfPage CurrentPage
        {
            get => ((IMyPdfPage)GetValue(CurrentPageProperty));
            internal set => SetValue(CurrentPageProperty, value);
        }

        public eModification Modification
        {
            get => ((eModification)GetValue(ModificationProperty));
            set => SetValue(ModificationProperty, value);
        }

        public int CurrentPageIndex
        {
            get => ((int)GetValue(CurrentPageIndexProperty));
            set => SetValue(CurrentPageIndexProperty, value);
        }

        public int CurrentPageNumber
        {
            get => ((int)GetValue(CurrentPageNumberProperty));
            set => SetValue(CurrentPageNumberProperty, value);
        }


        public bool EnableMouseWheel
        {
            get => ((bool)GetValue(EnableMouseWheelProperty));
            set => SetValue(EnableMouseWheelProperty, value);
        }

        public eMouseWheelMode MouseWheelMode
        {
            get => ((eMouseWheelMode)GetValue(MouseWheelModeProperty));
            set => SetValue(MouseWheelModeProperty, value);
        }

        public eMouseWheelMode CtrlMouseWheelMode
        {
            get => ((eMouseWheelMode)GetValue(CtrlMouseWheelModeProperty));
            set => SetValue(CtrlMouseWheelModeProperty, value);
        }

        public eViewerZoomMode ZoomMode
        {
            get => ((eViewerZoomMode)GetValue(ZoomModeProperty));
            set => SetValue(ZoomModeProperty, value);
        }

        /// <summary>
        /// Custom accessors, because CanExecute for scan, open, save, copy, mail, delete and
        /// signature depends on whether a handler exists. Each add or remove asks WPF to requery
        /// those commands.
        /// </summary>
        public event PdfActionEventHandler PdfAction
        {
            add
            {
                this._pdfActionEventHandler += value;
                CommandManager.InvalidateRequerySuggested();
            }
            remove
            {
                this._pdfActionEventHandler -= value;
                CommandManager.InvalidateRequerySuggested();
            }
        }

        public MyPdfToolBarTray ToolBarTray
        {
            get => (MyPdfToolBarTray)GetValue(ToolBarTrayProperty);
            set => SetValue(ToolBarTrayProperty, value);
        }

        public MyPdfStatusBarTray StatusBarTray
        {
            get => (MyPdfStatusBarTray)GetValue(StatusBarTrayProperty);
            set => SetValue(StatusBarTrayProperty, value);
        }

        /// <summary>
        /// Null until PagesControl is assigned. OnPreviewMouseDown checks it before hit-testing the
        /// signature annotation.
        /// </summary>
        public Canvas AnnotationCanvas => PagesControl?.AnnotationCanvas;
        /// <summary>
        /// Can be set from any thread by the busy tokens. OnPropertyChanged copies it into the
        /// IsBusy dependency property on the UI thread.
        /// </summary>
        public bool IsBusyInternal
        {
            get => this._isBusyInternal;
            private set => this.SetField(ref this._isBusyInternal, value);
        }
        public bool IsBusy
        {
            get => ((bool)GetValue(IsBusyProperty));
            private set => SetValue(IsBusyPropertyKey, value);
        }

        public int PageCount
        {
            get => ((int)GetValue(PageCountProperty));
            private set => SetValue(PageCountProperty, value);
        }

        public eDeleteCommandBehavior DeleteCommandBehavior
        {
            get => ((eDeleteCommandBehavior)GetValue(DeleteCommandBehaviorProperty));
            set => SetValue(DeleteCommandBehaviorProperty, value);
        }

        /// <summary>
        /// Switched on and off only by the callback-mode PdfControlBusy used in OnScanCommandAsync.
        /// Many commands, drag-drop and the busy state refuse to act while it is true.
        /// </summary>
        public bool IsScanning
        {
            get => this._isScanning;
            private set => this.SetField(ref this._isScanning, value);
        }

        public bool DumpDebugInfo
        {
            get => ((bool)GetValue(DumpDebugInfoProperty));
            set => SetValue(DumpDebugInfoProperty, value);
        }

        /// <summary>
        /// Returns a counter-mode PdfControlBusy that raises the busy count at once. Dispose it
        /// once, usually with using, to lower the count again.
        /// </summary>
        public IDisposable EnterBusy()
        {
            return new PdfControlBusy(this);
        }



        /// <summary>
        /// On-canvas annotation that shows the current SignatureBox. UpdateSignatureAdorner creates
        /// or drops it, and SetSignatureBox reuses it.
        /// </summary>
        public SignatureBoxAnnotation SignatureAnnotation
        {
            get => this._signatureAnnotation;
            set => this._signatureAnnotation = value;
        }

        public string AnimateGIF { get; set; }
        /// <summary>
        /// Assigned from outside this class. While it is null, ScrollViewer and AnnotationCanvas
        /// are null too, and the zoom and scroll helpers return early.
        /// </summary>
        internal PdfPagesControl PagesControl { get; set; }
        internal ScrollViewer ScrollViewer => PagesControl?.ScrollViewer;

        /// <summary>
        /// Busy token with two modes. The single-argument constructor raises the control's busy
        /// count and Dispose lowers it again. The callback constructor runs onEnter at once and
        /// onExit on Dispose and does not touch the count.
        /// </summary>
        private class PdfControlBusy : IDisposable
        {
            private readonly MyPdfControl _pdfControl;
            private readonly Action _onExit;

            public PdfControlBusy(MyPdfControl pdfControl)
            {
                this._pdfControl = pdfControl;
                this._pdfControl.AddBusy();
            }

            /// <summary>
            /// Both callbacks are checked before onEnter runs, so a null argument leaves no
            /// half-entered state behind.
            /// </summary>
            public PdfControlBusy(MyPdfControl pdfControl, Action onEnter, Action onExit)
            {
                if (onEnter == null)
                    throw new ArgumentNullException(nameof(onEnter));
                if (onExit == null)
                    throw new ArgumentNullException(nameof(onExit));
                this._pdfControl = pdfControl;
                onEnter();
                this._onExit = onExit;
            }
            /// <summary>
            /// Undoes exactly what the constructor did, then requeries the commands whose
            /// availability depends on IsBusy or IsScanning. Dispose each token only once, because
            /// a second call lowers the count or runs onExit again.
            /// </summary>
            public void Dispose()
            {
                if (this._onExit != null)
                    this._onExit();
                else
                    this._pdfControl.RemveBusy();
                CommandManager.InvalidateRequerySuggested();
                GC.SuppressFinalize(this);
            }
        }
        /// <summary>
        /// Executes the print command with this control as target, so the command's handlers run as
        /// if a toolbar button had been pressed. PrintAsync instead checks CanExecute and calls
        /// OnPrintCommandAsync directly.
        /// </summary>
        public void Print()
        {
            this.CommandDescriptors.PrintCommandDescriptor.Command.Execute(null, this);
        }
        private void AddBusy()
        {
            // Example: with the count at 0, the increment returns 1 and IsBusyInternal becomes
            // true. It also stays true while IsScanning is set.
            UpdateBusy(Interlocked.Increment(ref this._busyCount));
        }

        private void UpdateBusy(int busyCount)
        {
            this.IsBusyInternal = busyCount > 0 || this.IsScanning;
        }
        /// <summary>
        /// Example: with the count at 1, the decrement returns 0 and IsBusyInternal becomes false.
        /// Unlike UpdateBusy, this does not look at IsScanning.
        /// </summary>
        private void RemveBusy()
        {
            this.IsBusyInternal = Interlocked.Decrement(ref this._busyCount) > 0;
        }
        /// <summary>
        /// Replaces the whole flag set with the given value. Removing ~m and adding m gives
        /// (Modification &amp; m) | m, which equals m. PageRotated is then recomputed from the page
        /// rotations.
        /// </summary>
        public async Task SetModificationAsync(eModification modification)
        {
            await this.UpdateModification(modification, ~modification);
        }

        /// <summary>
        /// Clears the remove flags, then sets the add flags, then derives PageRotated from the
        /// pages themselves, whatever the arguments said. Example: with Modification PageInserted,
        /// add None and remove All, the result is None, or PageRotated if any page has a non-zero
        /// rotation.
        /// </summary>
        public async Task UpdateModification(eModification addModification, eModification removeModification)
        {
            // Dispatcher.Invoke returns the task produced by the async lambda, so awaiting it
            // waits until the body has run on the UI thread.
            await this.Dispatcher.Invoke(async () =>
            {
                eModification modification = this.Modification & ~removeModification | addModification;
                if (this.Pages.Any(i => i.Rotation != 0))
                    modification |= eModification.PageRotated;
                else
                    modification &= ~eModification.PageRotated;

                // Leaving an unchanged value alone avoids raising ModificationsChanged and the
                // DocumentModified handler stage for nothing.
                if (this.Modification == modification)
                    return;
                this.Modification = modification;
                await Task.CompletedTask;
            });
        }

        /// <summary>
        /// Looks up the template element that should accept file drops. When it has changed, the
        /// handlers are removed from the previous element before the new one is stored.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            UIElement dropVisual = this.Template?.FindName("PART_PagesControl", this) as UIElement;
            if (dropVisual != this._dropVisual)
            {
                UnsubscribeDropVisual();
                this._dropVisual = dropVisual;
            }
            // Runs even when the element is the same, so the new template's element gets the
            // current AllowDrop value and handlers.
            UpdateDropVisual();
        }

        /// <summary>
        /// Removes the handlers first, so repeated calls never attach the same handler twice. It
        /// then copies AllowDrop to the element and attaches the drag-drop handlers only while
        /// drops are allowed.
        /// </summary>
        private void UpdateDropVisual()
        {
            UnsubscribeDropVisual();
            if (this._dropVisual != null)
                this._dropVisual.AllowDrop = this.AllowDrop;
            if (this.AllowDrop)
                SubscribeDropVisual();
        }

        private void SubscribeDropVisual()
        {
            if (this._dropVisual == null)
                return;
            DragDropManager.AddGiveFeedbackHandler(this._dropVisual, OnGiveFeedback);
            DragDropManager.AddDropHandler(this._dropVisual, OnDropAsync);
            DragDropManager.AddDragOverHandler(this._dropVisual, OnDragOver);
        }

        private void UnsubscribeDropVisual()
        {
            if (this._dropVisual == null)
                return;
            DragDropManager.RemoveGiveFeedbackHandler(this._dropVisual, OnGiveFeedback);
            DragDropManager.RemoveDropHandler(this._dropVisual, OnDropAsync);
            DragDropManager.RemoveDragOverHandler(this._dropVisual, OnDragOver);
        }

        /// <summary>
        /// Scrolling to the current page is suspended while UpdateZoom refits the pages to the new
        /// size, so the fit modes follow resizes without jumping. It is switched back on
        /// afterwards.
        /// </summary>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            this.PagesControl?.DisableScrollToCurrentPage();
            base.OnRenderSizeChanged(sizeInfo);
            UpdateZoom();
            this.PagesControl?.EnableScrollToCurrentPage();
        }

        /// <summary>
        /// Deselects a selected signature annotation when the user presses the mouse on a page,
        /// inside the visible viewport, but outside the annotation and its grips. A click elsewhere
        /// leaves the selection alone.
        /// </summary>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            var annotation = this.SignatureAnnotation;
            if (annotation != null && annotation.IsSelected && this.AnnotationCanvas != null)
            {
                var scrollViewer = this.PagesControl?.ScrollViewer;
                if (scrollViewer != null)
                {
                    // The click position is in canvas coordinates. It is shifted by the canvas
                    // offset into the control's coordinates so it can be compared with the
                    // viewport rectangle shifted the same way, for example canvas offset (0, 40)
                    // and click (100, 10) give (100, 50).
                    Point pos = e.GetPosition(this.AnnotationCanvas);
                    // GetPageFromPos returns null for the gaps and margins between pages, so
                    // clicks there keep the selection.
                    if (GetPageFromPos(pos) != null)
                    {
                        var viewport = new Rect(0, 0, scrollViewer.ViewportWidth, scrollViewer.ViewportHeight);
                        Point viewportOffset = scrollViewer.TranslatePoint(default(Point), this);
                        Point canvasOffset = this.AnnotationCanvas.TranslatePoint(default(Point), this);
                        pos.Offset(canvasOffset.X, canvasOffset.Y);
                        viewport.Offset(viewportOffset.X, viewportOffset.Y);
                        if (viewport.Contains(pos))
                        {
                            Point annotationPos = e.GetPosition(annotation);
                            // Both the annotation body and its grips count as hits, so dragging a
                            // grip does not deselect the box it belongs to.
                            if (!annotation.HitTest(annotationPos) && annotation.Grips?.InputHitTest(annotationPos) == null)
                                annotation.IsSelected = false;
                        }
                    }
                }
            }
            // Called last so the press still reaches the normal preview handling after the
            // selection check.
            base.OnPreviewMouseDown(e);
        }

        /// <summary>
        /// Raises PropertyChanged and keeps IsBusy in step with IsBusyInternal. When called off the
        /// UI thread, the copy is posted with BeginInvoke, so the thread that changed the busy
        /// state is not blocked.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            if (propertyName == nameof(IsBusyInternal))
            {
                if (this.CheckAccess())
                    this.IsBusy = this.IsBusyInternal;
                else
                    this.Dispatcher.BeginInvoke(new Action(() => this.IsBusy = this.IsBusyInternal));
            }
        }

        /// <summary>
        /// Returns false and raises nothing when the value is equal by the default comparer, so
        /// property change events fire only on real changes.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// The steps run in order: clear the signature box, consume the one-shot flags, detach from
        /// the old scan document, refresh pages and reset modifications, select the first page,
        /// scroll, refit the zoom, attach to the new scan document, dispose the old document if it
        /// was owned, then raise DocumentChanged.
        /// </summary>
        private async Task OnDocumentChanged(IMyPdfDocument oldDocument)
        {
            // Cleared first, so a signature box belonging to the previous document is not left on
            // screen over the new pages.
            this.SetCurrentValue(SignatureBoxProperty, null);
            bool dontChangeScrollPositionOnDocumentChange = this._dontChangeScrollPositionOnDocumentChange;
            this._dontChangeScrollPositionOnDocumentChange = false;
            // Read before anything awaits. SetDocumentAsync relies on this: the value seen here is
            // still the ownership flag of the document being replaced.
            bool isDocumentOwned = this._isDocumentOwned;
            this._isDocumentOwned = false;
            if (oldDocument is IMyPdfScanDocument oldScanDocument)
                oldScanDocument.PagesChanged -= OnScanDocumentPagesChanged;
            // Removing All makes a newly shown document start unmodified, except for PageRotated,
            // which UpdateModification derives from the new pages' rotations.
            await this.UpdatePages(eModification.None, eModification.All);
            await SetCurrentPageAsync(this.Pages.FirstOrDefault());
            if (!dontChangeScrollPositionOnDocumentChange)
            {
                // While scanning, the view jumps to the bottom, where the newly scanned pages
                // appear. Otherwise it returns to the top.
                if (this.IsScanning)
                    this.ScrollViewer?.ScrollToBottom();
                else
                    this.ScrollViewer?.ScrollToVerticalOffset(0);

            }
            UpdateZoom();
            CommandManager.InvalidateRequerySuggested();
            // Only scan documents report page changes on their own. Subscribing after the page
            // refresh keeps the first refresh from being done twice.
            if (this.Document is IMyPdfScanDocument newScanDocument)
                newScanDocument.PagesChanged += OnScanDocumentPagesChanged;
            // The old document is disposed only after the control has switched to the new one, and
            // only when it was owned.
            if (isDocumentOwned)
                (oldDocument as IDisposable)?.Dispose();
            var handler = this._pdfActionEventHandler;
            if (handler != null)
                await handler(this, new PdfActionEventArgs(this.Document)
                {
                    Action = ePdfControlAction.DocumentChanged,
                    InputDocument = this.Document,
                });
        }
        /// <summary>
        /// Reads the document's page list, or the shared empty list when there is none. It then
        /// updates PageCount and HasPages and applies the given flag changes, all on the UI thread.
        /// </summary>
        private async Task UpdatePages(eModification addModification, eModification removeModification)
        {
            await this.Dispatcher.Invoke(async () =>
            {
                var newPageList = this.Document?.Pages;
                this.Pages = newPageList ?? EmptyPageList;
                this.PageCount = this.Pages.Count;
                this.HasPages = this.PageCount > 0;
                await this.UpdateModification(addModification, removeModification);
            });
        }

        /// <summary>
        /// Keeps the view in step when a scan document adds or removes pages by itself. Added pages
        /// set PageInserted and jump to the first new scan page. Removed pages set PageDeleted and
        /// move off the current page if it was removed.
        /// </summary>
        private async Task OnScanDocumentPagesChanged(object sender, PdfActionEventArgs e)
        {
            await this.Dispatcher.Invoke(async () =>
            {
                switch (e.Action)
                {
                    case ePdfControlAction.PagesAdded:
                        {
                            await this.UpdatePages(eModification.PageInserted, eModification.None);
                            var newPage = e.Pages.OfType<IMyPdfScanPage>().FirstOrDefault();
                            if (newPage != null)
                                await this.SetCurrentPageAsync(newPage, true);
                        }
                        break;
                    case ePdfControlAction.PagesRemoved:
                        {
                            await this.UpdatePages(eModification.PageDeleted, eModification.None);
                            if (this.CurrentPage != null && e.Pages.Contains(this.CurrentPage))
                            {
                                // The replacement is the page now at the last removed index, then
                                // the page at the first removed index, then the first page.
                                // Example: with five pages where the current page at index 1 is
                                // removed, GetPage(1) returns the page that followed it.
                                var newPage = this.GetPage(e.Pages.Last().PageIndex) ?? this.GetPage(e.Pages.First().PageIndex) ?? this.GetPage(0);
                                await this.SetCurrentPageAsync(newPage, true);
                            }
                        }
                        break;
                }
            });
        }

        /// <summary>
        /// When the page is new, it sets CurrentPage, CurrentPageNumber and CurrentPageIndex
        /// together, requeries the commands and optionally scrolls to the page. When the page is
        /// already current, only the signature annotation is told to refresh.
        /// </summary>
        public async Task SetCurrentPageAsync(IMyPdfPage page, bool scrollToPage = false)
        {
            if (this.CurrentPage != page)
            {
                this.CurrentPage = page;
                this._settingCurrentPageNumber++;
                // A null page gives number 0 and index -1, matching the defaults of those two
                // properties.
                this.CurrentPageNumber = page?.PageNumber ?? 0;
                this.CurrentPageIndex = page?.PageIndex ?? -1;
                this._settingCurrentPageNumber--;
                CommandManager.InvalidateRequerySuggested();
                if (page != null && scrollToPage)
                {
                    var pagesControl = this.PagesControl;
                    if (pagesControl != null)
                        await pagesControl.ScrollToPageAsync(page);
                }
            }
            else
            {
                // Even without a page change, the annotation is told, so it can reposition itself
                // after layout changes that keep the same page.
                this._signatureAnnotation?.OnCurrentPageIndexChanged();
            }
        }
        public IReadOnlyList<IMyPdfPage> Pages
        {
            get => this._pages;
            private set => this.SetField(ref this._pages, value);
        }

        /// <summary>
        /// Returns null instead of throwing for any index outside the list, for example -1, or
        /// Count after the last page has been deleted.
        /// </summary>
        public IMyPdfPage GetPage(int pageIndex)
        {
            IReadOnlyList<IMyPdfPage> pages = this.Pages;
            return pageIndex >= 0 && pageIndex < pages.Count ? pages[pageIndex] : null;
        }

        /// <summary>
        /// Runs on the UI thread. Passing the document that is already shown does nothing, and its
        /// ownership flag stays unchanged.
        /// </summary>
        public async Task SetDocumentAsync(IMyPdfDocument document, bool ownDocument = false)
        {
            await this.Dispatcher.Invoke(async () =>
            {
                if (this.Document == document)
                    return;
                this.Document = document;
                // Must come after the assignment. The Document setter runs OnDocumentChanged
                // synchronously up to its first await, which reads the old document's ownership
                // and resets it. This line then records the new document's flag.
                this._isDocumentOwned = ownDocument;
                await Task.CompletedTask;
            });

        }


        /// <summary>
        /// Null or empty data clears the view. Otherwise the bytes are parsed into a document that
        /// the control owns and disposes once it is replaced.
        /// </summary>
        public async Task SetDocumentAsync(byte[] documentData)
        {
            if (documentData?.Length > 0)
            {
                var doc = await MyPdfDocumentFactory.CreateFromPdfBytesAsync(documentData);
                await this.SetDocumentAsync(doc, true);
            }
            else
            {
                await this.ClearDocumentAsync();
            }
        }

        /// <summary>
        /// A null or zero-length stream clears the view. ownStream is passed on to the factory, and
        /// the resulting document is owned by the control.
        /// </summary>
        public async Task SetDocumentAsync(Stream stream, bool ownStream)
        {
            if (stream?.Length > 0)
            {
                var doc = await MyPdfDocumentFactory.CreateFromStreamAsync(stream, ownStream);
                await this.SetDocumentAsync(doc, true);
            }
            else
            {
                await this.ClearDocumentAsync();
            }
        }

        /// <summary>
        /// The file name goes to the factory unchecked. The loaded document is owned by the
        /// control.
        /// </summary>
        public async Task SetDocumentAsync(string fileName)
        {
            var doc = await MyPdfDocumentFactory.CreateFromPdfFileAsync(fileName);
            await this.SetDocumentAsync(doc, true);
        }



        /// <summary>
        /// Returns an empty array instead of null when no document is shown, so callers can test
        /// Length.
        /// </summary>
        public async Task<byte[]> GetModifiedDocumentDataAsync()
        {
            var document = this.Document;
            if (document != null)
                return await document.GetModifiedDocumentDataAsync();
            return await Task.FromResult(Array.Empty<byte>());
        }
        /// <summary>
        /// Setting a null document runs the normal change path, which also disposes the previous
        /// document if it was owned.
        /// </summary>
        public async Task ClearDocumentAsync()
        {
            await this.SetDocumentAsync((IMyPdfDocument)null);
        }



        /// <summary>
        /// Central handler for dependency property changes. It is async void, so work after an
        /// await in a branch finishes after the setter that triggered it has returned.
        /// </summary>
        protected override async void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == DocumentProperty)
            {
                await this.OnDocumentChanged(e.OldValue as IMyPdfDocument);
            }
            else if (e.Property == ZoomProperty)
            {
                // A zoom set from outside, for example by a slider binding to 1.5, switches the
                // mode to custom, so a later resize does not refit over it. SetZoom raises
                // _zoomChanging to keep the current mode.
                if (this._zoomChanging == 0)
                    this.ZoomMode = eViewerZoomMode.ZoomModeCustom;
                this._zoomChanged = true;
                SignatureAnnotation?.OnZoomChanged();
                CommandManager.InvalidateRequerySuggested();
            }
            else if (e.Property == ZoomModeProperty)
            {
                // A new zoom mode refits at once, for example fit to width computes a zoom from
                // the viewer width.
                this._zoomChanged = true;
                UpdateZoom();
            }
            else if (e.Property == CurrentPageProperty)
            {
            }
            else if (e.Property == CurrentPageNumberProperty)
            {
                // External writes are clamped to the range 1 to PageCount. Example: with five
                // pages, 9 selects page 5 and 0 selects page 1. With no document the target is 0,
                // which matches no page, so the current page becomes null.
                if (this._settingCurrentPageNumber == 0)
                {
                    var pn = this.Document == null ? 0 : Math.Min(this.PageCount, this.CurrentPageNumber < 1 ? 1 : this.CurrentPageNumber);
                    await this.SetCurrentPageAsync(this.Pages.FirstOrDefault(i => i.PageNumber == pn), true);
                }
            }
            else if (e.Property == CurrentPageIndexProperty)
            {
                if (this._settingCurrentPageNumber == 0)
                {
                    // The index is clamped to PageCount - 1, and any negative value becomes -1,
                    // which matches no page. Example: with five pages, 7 selects index 4.
                    var pn = this.Document == null ? 0 : Math.Min(this.PageCount - 1, this.CurrentPageIndex < 0 ? -1 : this.CurrentPageIndex);
                    await this.SetCurrentPageAsync(this.Pages.FirstOrDefault(i => i.PageIndex == pn), true);
                }
                // The annotation is told even when SetCurrentPageAsync itself wrote the index, so
                // it follows every page change.
                SignatureAnnotation?.OnCurrentPageIndexChanged();
            }
            else if (e.Property == ModificationProperty)
            {
                // Every change raises ModificationsChanged, while Modified and the
                // DocumentModified stage are raised only for a non-None value. During a scan,
                // DocumentModified is left to the scan flow, which raises it itself.
                this.ModificationsChanged?.Invoke(this, EventArgs.Empty);
                if (this.Modification != eModification.None)
                    this.Modified?.Invoke(this, EventArgs.Empty);
                if (this.Modification != eModification.None && this.IsScanning == false)
                {
                    var handler = this._pdfActionEventHandler;
                    if (handler != null)
                        await handler(this, new PdfActionEventArgs(this.Document)
                        {
                            Action = ePdfControlAction.DocumentModified,
                        });
                }

                // Derived last from the flags. SaveModificationsCommand can execute only while it
                // is true.
                this.IsModified = this.Modification != eModification.None;
            }
            else if (e.Property == ShowDefaultToolBarProperty || e.Property == ToolBarTrayProperty)
            {
                // The tray visibility coercion reads these values, so it is re-run whenever one of
                // them changes.
                this.CoerceValue(ShowToolBarTrayProperty);
            }
            else if (e.Property == ShowDefaultStatusBarProperty || e.Property == StatusBarTrayProperty)
            {
                this.CoerceValue(ShowStatusBarTrayProperty);
            }
            else if (e.Property == AllowDropProperty)
            {
                UpdateDropVisual();
            }
            else if (e.Property == IsReadOnlyProperty)
            {
                // Read-only mode changes both the AllowDrop coercion and the default visibility of
                // the modification commands.
                this.InvalidateProperty(AllowDropProperty);
                UpdateVisibleCommands();
            }
            else if (e.Property == ToolBarOptionsProperty)
            {
                // The subscription follows the options object. Removing before adding means that
                // assigning the same instance twice leaves only one handler attached.
                if (e.OldValue is PdfControlToolBarOptions oldOptions)
                    oldOptions.PropertyChanged -= OnToolBarOptionsPropertyChanged;
                if (e.NewValue is PdfControlToolBarOptions newOptions)
                {
                    newOptions.PropertyChanged -= OnToolBarOptionsPropertyChanged;
                    newOptions.PropertyChanged += OnToolBarOptionsPropertyChanged;
                }
                UpdateVisibleCommands();
            }
            else if (e.Property == SignatureBoxProperty)
            {
                OnSignatureBoxChanged(e.OldValue as SignatureBox);
            }

        }

        /// <summary>
        /// Passes the changed option's name, so only the descriptors affected by that option are
        /// recomputed.
        /// </summary>
        private void OnToolBarOptionsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateVisibleCommands(e.PropertyName);
        }

        private void UpdateVisibleCommands(string optionsPropertyName = null)
        {

            ApplyToolBarOptions(optionsPropertyName);

        }
        /// <summary>
        /// Computes the Show flags of the command descriptors from ToolBarOptions. Unset (null)
        /// options take their defaults from IsReadOnly, from their group flag or from a fixed
        /// value. A null name or a group-level name recomputes every descriptor. A single command's
        /// name recomputes only that descriptor, and any other name returns without a requery.
        /// </summary>
        private void ApplyToolBarOptions(string propertyName)
        {
            PdfControlToolBarOptions options = this.ToolBarOptions ?? PdfControlToolBarOptions.Default;


            switch (propertyName)
            {
                case null:
                case nameof(PdfControlToolBarOptions.ShowZoomCommands):
                case nameof(PdfControlToolBarOptions.ShowNavigationCommands):
                case nameof(PdfControlToolBarOptions.ShowModificationCommands):
                case nameof(PdfControlToolBarOptions.ShowRotationCommands):
                case nameof(PdfControlToolBarOptions.ShowFittingCommands):
                case nameof(PdfControlToolBarOptions.ShowSignatureCommands):
                case nameof(this.SignatureBox):
                    // Group flags and the signature box affect several descriptors, so they are
                    // turned into a full recompute.
                    propertyName = null;
                    break;
            }

            // Example: with IsReadOnly true and ShowModificationCommands unset, this is false.
            // Rotate, delete, save changes, open and scan are then hidden unless their own option
            // is explicitly true. Rotate needs its group flag as well.
            bool showModificationCommands = options.ShowModificationCommands ?? !this.IsReadOnly;
            bool showZoomCommands = options.ShowZoomCommands ?? true;
            bool showRotationCommands = options.ShowRotationCommands ?? showModificationCommands;
            bool showNavigationCommands = options.ShowNavigationCommands ?? true;
            bool showFittingCommands = options.ShowFittingCommands ?? true;

            // The scan command also needs the TWAIN license flag. Without it, no option can show
            // scanning.
            bool scanCommandVisible = Licenses.IsVintasoftTwainRegistered && showModificationCommands;


            // Inserting is offered only when signature commands are explicitly enabled and no box
            // exists yet. Removing is offered for a box in edit state unless signature commands
            // are explicitly disabled.
            bool showSignatureCommands = (options.ShowSignatureCommands ?? false)
                                         && this.SignatureBox == null;

            bool showRemoveSignatureCommand = (options.ShowSignatureCommands ?? true)
                                              && (this.SignatureBox?.SignaturBoxVisibility == SignatureBox.eSignaturBoxVisibility.EditBox);
            if (propertyName == null)
            {
                this.CommandDescriptors.ZoomInCommandDescriptor.Show = showZoomCommands && (options.ShowZoomInCommand ?? true);
                this.CommandDescriptors.ZoomOutCommandDescriptor.Show = showZoomCommands && (options.ShowZoomOutCommand ?? true);
                this.CommandDescriptors.Zoom100CommandDescriptor.Show = showZoomCommands && (options.ShowZoom100Command ?? true);
                this.CommandDescriptors.ZoomCommandDescriptor.Show = showZoomCommands && (options.ShowZoomCommand ?? false);
                this.CommandDescriptors.FitToPageCommandDescriptor.Show = showFittingCommands && (options.ShowFitToPageCommand ?? true);
                this.CommandDescriptors.FitToWidthCommandDescriptor.Show = showFittingCommands && (options.ShowFitToWidthCommand ?? true);
                this.CommandDescriptors.FitToHeightCommandDescriptor.Show = showFittingCommands && (options.ShowFitToHeightCommand ?? true);
                this.CommandDescriptors.NextPageCommandDescriptor.Show = showNavigationCommands && (options.ShowNextPageCommand ?? true);
                this.CommandDescriptors.PreviousPageCommandDescriptor.Show = showNavigationCommands && (options.ShowPreviousPageCommand ?? true);
                this.CommandDescriptors.GotoPageCommandDescriptor.Show = showNavigationCommands && (options.ShowGotoPageCommand ?? false);
                this.CommandDescriptors.PrintCommandDescriptor.Show = options.ShowPrintCommand ?? true;
                this.CommandDescriptors.MailCommandDescriptor.Show = options.ShowMailCommand ?? true;
                this.CommandDescriptors.CopyToClipboardCommandDescriptor.Show = options.ShowCopyToClipboardCommand ?? true;
                this.CommandDescriptors.SaveToFileCommandDescriptor.Show = options.ShowSaveToFileCommand ?? true;
                this.CommandDescriptors.SaveModificationsCommandDescriptor.Show = options.ShowSaveModificationsCommand ?? showModificationCommands;
                this.CommandDescriptors.RotateLeftCommandDescriptor.Show = showRotationCommands && (options.ShowRotateLeftCommand ?? showModificationCommands);
                this.CommandDescriptors.RotateRightCommandDescriptor.Show = showRotationCommands && (options.ShowRotateRightCommand ?? showModificationCommands);
                this.CommandDescriptors.DeletePagesCommandDescriptor.Show = options.ShowDeletePagesCommand ?? showModificationCommands;
                this.CommandDescriptors.ScanCommandDescriptor.Show = scanCommandVisible && (options.ShowScanCommand ?? true);
                this.CommandDescriptors.OpenCommandDescriptor.Show = options.ShowOpenCommand ?? showModificationCommands;
                this.CommandDescriptors.InsertSignatureCommandDescriptor.Show = showSignatureCommands;
                this.CommandDescriptors.RemoveSignatureCommandDescriptor.Show = showRemoveSignatureCommand;

            }
            else
            {
                switch (propertyName)
                {
                    case nameof(PdfControlToolBarOptions.ShowZoomInCommand):
                        this.CommandDescriptors.ZoomInCommandDescriptor.Show = showZoomCommands && (options.ShowZoomInCommand ?? true);
                        break;
                    case nameof(PdfControlToolBarOptions.ShowZoomOutCommand):
                        this.CommandDescriptors.ZoomOutCommandDescriptor.Show = showZoomCommands && (options.ShowZoomOutCommand ?? true);
                        break;
                    case nameof(PdfControlToolBarOptions.ShowZoom100Command):
                        this.CommandDescriptors.Zoom100CommandDescriptor.Show = showZoomCommands && (options.ShowZoom100Command ?? true);
                        break;
                    case nameof(PdfControlToolBarOptions.ShowZoomCommand):
                        this.CommandDescriptors.ZoomCommandDescriptor.Show = showZoomCommands && (options.ShowZoomCommand ?? false);
                        break;
                    case nameof(PdfControlToolBarOptions.ShowFitToPageCommand):
                        this.CommandDescriptors.FitToPageCommandDescriptor.Show = showFittingCommands && (options.ShowFitToPageCommand ?? true);
                        break;
                    case nameof(PdfControlToolBarOptions.ShowFitToWidthCommand):
                        this.CommandDescriptors.FitToWidthCommandDescriptor.Show = showFittingCommands && (options.ShowFitToWidthCommand ?? true);
                        break;
                    case nameof(PdfControlToolBarOptions.ShowFitToHeightCommand):
                        this.CommandDescriptors.FitToHeightCommandDescriptor.Show = showFittingCommands && (options.ShowFitToHeightCommand ?? true);
                        break;
                    case nameof(PdfControlToolBarOptions.ShowPreviousPageCommand):
                        this.CommandDescriptors.PreviousPageCommandDescriptor.Show = showNavigationCommands && (options.ShowPreviousPageCommand ?? true);
                        break;
                    case nameof(PdfControlToolBarOptions.ShowNextPageCommand):
                        this.CommandDescriptors.NextPageCommandDescriptor.Show = showNavigationCommands && (options.ShowNextPageCommand ?? true);
                        break;
                    case nameof(PdfControlToolBarOptions.ShowGotoPageCommand):
                        this.CommandDescriptors.GotoPageCommandDescriptor.Show = showNavigationCommands && (options.ShowGotoPageCommand ?? false);
                        break;
                    case nameof(PdfControlToolBarOptions.ShowPrintCommand):
                        this.CommandDescriptors.PrintCommandDescriptor.Show = options.ShowPrintCommand ?? true;
                        break;
                    case nameof(PdfControlToolBarOptions.ShowMailCommand):
                        this.CommandDescriptors.MailCommandDescriptor.Show = options.ShowMailCommand ?? true;
                        break;
                    case nameof(PdfControlToolBarOptions.ShowCopyToClipboardCommand):
                        this.CommandDescriptors.CopyToClipboardCommandDescriptor.Show = options.ShowCopyToClipboardCommand ?? true;
                        break;
                    case nameof(PdfControlToolBarOptions.ShowSaveToFileCommand):
                        this.CommandDescriptors.SaveToFileCommandDescriptor.Show = options.ShowSaveToFileCommand ?? true;
                        break;
                    case nameof(PdfControlToolBarOptions.ShowSaveModificationsCommand):
                        this.CommandDescriptors.SaveModificationsCommandDescriptor.Show = options.ShowSaveModificationsCommand ?? showModificationCommands;
                        break;
                    case nameof(PdfControlToolBarOptions.ShowRotateLeftCommand):
                        this.CommandDescriptors.RotateLeftCommandDescriptor.Show = showRotationCommands && (options.ShowRotateLeftCommand ?? showModificationCommands);
                        break;
                    case nameof(PdfControlToolBarOptions.ShowRotateRightCommand):
                        this.CommandDescriptors.RotateRightCommandDescriptor.Show = showRotationCommands && (options.ShowRotateRightCommand ?? showModificationCommands);
                        break;
                    case nameof(PdfControlToolBarOptions.ShowDeletePagesCommand):
                        this.CommandDescriptors.DeletePagesCommandDescriptor.Show = options.ShowDeletePagesCommand ?? showModificationCommands;
                        break;
                    case nameof(PdfControlToolBarOptions.ShowScanCommand):
                        this.CommandDescriptors.ScanCommandDescriptor.Show = scanCommandVisible && (options.ShowScanCommand ?? true);
                        break;
                    case nameof(PdfControlToolBarOptions.ShowOpenCommand):
                        this.CommandDescriptors.OpenCommandDescriptor.Show = options.ShowOpenCommand ?? showModificationCommands;
                        break;

                    // An option that affects no descriptor returns here without asking WPF to
                    // requery.
                    default:
                        return;
                }
            }
            // The Show flags feed IsVisible, and some checks, such as fit to width, read
            // IsVisible, so the commands are requeried.
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// The external handler runs first. After that, each command has exactly one branch that
        /// sets CanExecute and Handled and returns. A command not listed here stays unhandled, so
        /// routing continues past this control.
        /// </summary>
        protected internal virtual async Task CanExecuteCommandAsync(CanExecuteRoutedEventArgs e)
        {
            if (e.Handled)
                return;
            this.CanExecuteCommand?.Invoke(this, e);
            if (e.Handled)
                return;

            if (e.Command == PdfControlCommandDescriptors.ZoomCommand)
            {
                e.CanExecute = e.Parameter is double;
                e.Handled = true;
                return;
            }
            if (e.Command == PdfControlCommandDescriptors.Zoom100Command)
            {
                e.CanExecute = this.HasPages;
                e.Handled = true;
                return;
            }
            if (e.Command == PdfControlCommandDescriptors.ZoomInCommand)
            {
                e.CanExecute = this.HasPages && this.Zoom < 10;
                e.Handled = true;
                return;
            }
            if (e.Command == PdfControlCommandDescriptors.ZoomOutCommand)
            {
                // Zoom out turns off once Zoom has reached the coerced lower bound MinZoom.
                e.CanExecute = this.HasPages && this.Zoom > MinZoom;
                e.Handled = true;
                return;
            }
            if (e.Command == PdfControlCommandDescriptors.RotateRightCommand || e.Command == PdfControlCommandDescriptors.RotateLeftCommand)
            {
                // Rotation changes a page, so it needs a current page, an editable control and no
                // running busy work or scan.
                e.CanExecute = this.HasPages && this.CurrentPage != null && !this.IsReadOnly && !this.IsBusy && !this.IsScanning;
                e.Handled = true;
                return;
            }
            if (e.Command == PdfControlCommandDescriptors.FitToPageCommand)
            {
                e.CanExecute = this.HasPages;
                e.Handled = true;
                return;
            }
            if (e.Command == PdfControlCommandDescriptors.FitToWidthCommand)
            {
                // Also requires the descriptor to be visible, so a hidden fit-to-width command
                // cannot be triggered by a key gesture.
                e.CanExecute = this.HasPages && this.CommandDescriptors.FitToWidthCommandDescriptor.IsVisible;
                e.Handled = true;
                return;
            }
            if (e.Command == PdfControlCommandDescriptors.FitToHeightCommand)
            {
                e.CanExecute = this.HasPages;
                e.Handled = true;
                return;
            }
            if (e.Command == PdfControlCommandDescriptors.PreviousPageCommand)
            {
                // Example: with five pages, previous is disabled at index 0 and next is disabled
                // at index 4.
                e.CanExecute = this.HasPages && this.CurrentPageIndex > 0;
                e.Handled = true;
                return;
            }
            if (e.Command == PdfControlCommandDescriptors.NextPageCommand)
            {
                e.CanExecute = this.HasPages && this.CurrentPageIndex < this.PageCount - 1;
                e.Handled = true;
                return;
            }
            if (e.Command == PdfControlCommandDescriptors.ScanCommand || e.Command == PdfControlCommandDescriptors.OpenCommand)
            {
                // Scan and open both end in a handler stage, so they need a handler and an
                // editable, idle control.
                e.CanExecute = this._pdfActionEventHandler != null && !this.IsReadOnly && !this.IsBusy && !this.IsScanning;
                e.Handled = true;
                return;
            }
            if (e.Command == PdfControlCommandDescriptors.SaveModificationsCommand)
            {
                // Saving changes needs unsaved modifications in addition to the scan and open
                // conditions.
                e.CanExecute = this._pdfActionEventHandler != null && this.IsModified && !this.IsReadOnly && !this.IsBusy && !this.IsScanning;
                e.Handled = true;
                return;
            }
            if (e.Command == PdfControlCommandDescriptors.SaveToFileCommand)
            {
                e.CanExecute = this.HasPages && !this.IsBusy && !this.IsScanning;
                e.Handled = true;
                return;
            }
            if (e.Command == PdfControlCommandDescriptors.MailCommand || e.Command == PdfControlCommandDescriptors.CopyToClipboardCommand)
            {
                e.CanExecute = this._pdfActionEventHandler != null && this.HasPages && !this.IsBusy && !this.IsScanning;
                e.Handled = true;
                return;
            }
            if (e.Command == PdfControlCommandDescriptors.PrintCommand)
            {
                e.CanExecute = this.HasPages && !this.IsBusy && !this.IsScanning;
                e.Handled = true;
                return;
            }
            if (e.Command == PdfControlCommandDescriptors.DeletePagesCommand)
            {
                e.CanExecute = this._pdfActionEventHandler != null && this.HasPages && !this.IsReadOnly && !this.IsBusy && !this.IsScanning;
                e.Handled = true;
                return;
            }
            if (e.Command == PdfControlCommandDescriptors.InsertSignatureCommand)
            {
                // Allowed when there is no box yet, or when the existing box is in edit state, as
                // long as the options do not explicitly disable signature commands.
                e.CanExecute = this._pdfActionEventHandler != null && this.HasPages && !this.IsReadOnly && !this.IsBusy && !this.IsScanning
                               && (this.SignatureBox == null || this.SignatureBox?.SignaturBoxVisibility == SignatureBox.eSignaturBoxVisibility.EditBox)
                               && this.ToolBarOptions?.ShowSignatureCommands != false;
                e.Handled = true;
                return;
            }
            if (e.Command == PdfControlCommandDescriptors.RemoveSignatureCommand)
            {
                e.CanExecute = this._pdfActionEventHandler != null && this.HasPages && !this.IsReadOnly && !this.IsBusy && !this.IsScanning
                               && this.SignatureBox?.SignaturBoxVisibility == SignatureBox.eSignaturBoxVisibility.EditBox;
                e.Handled = true;
                return;
            }
            // Nothing before this point awaits, so the whole method finishes synchronously and the
            // routed CanExecute result is ready in time.
            await Task.CompletedTask;
        }

        /// <summary>
        /// Mirrors CanExecuteCommandAsync: the external handler first, then exactly one branch per
        /// command. Any exception thrown by the command work is caught and reported with the
        /// PdfError action.
        /// </summary>
        protected internal virtual async Task ExecuteCommandAsync(ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Handled)
                    return;
                this.CommandExecuted?.Invoke(this, e);
                if (e.Handled)
                    return;

                if (e.Command == PdfControlCommandDescriptors.ZoomCommand)
                {
                    if (e.Parameter is double zoom)
                        SetZoom(zoom, eViewerZoomMode.ZoomModeCustom);
                    e.Handled = true;
                    return;
                }
                if (e.Command == PdfControlCommandDescriptors.Zoom100Command)
                {
                    SetZoom(1, eViewerZoomMode.ZoomMode100);
                    e.Handled = true;
                    return;
                }
                if (e.Command == PdfControlCommandDescriptors.ZoomInCommand)
                {
                    // Zoom in multiplies by 1.25 and zoom out by 0.8, and the two undo each other:
                    // 1.0 becomes 1.25 and then 1.0 again. The valid flag tells SetZoom to keep
                    // the scroll offsets proportional.
                    SetZoom(this.Zoom * 1.25, this.PagesControl != null, this.ScrollViewer == null ? default(Point) : Mouse.GetPosition(this.ScrollViewer), eViewerZoomMode.ZoomModeCustom);
                    e.Handled = true;
                    return;
                }
                if (e.Command == PdfControlCommandDescriptors.ZoomOutCommand)
                {
                    SetZoom(this.Zoom * 0.8, this.PagesControl != null, this.ScrollViewer == null ? default(Point) : Mouse.GetPosition(this.ScrollViewer), eViewerZoomMode.ZoomModeCustom);
                    e.Handled = true;
                    return;
                }
                if (e.Command == PdfControlCommandDescriptors.FitToPageCommand)
                {
                    e.Handled = true;
                    // The fit commands only set the mode. The ZoomMode change handler then runs
                    // UpdateZoom, which computes the actual zoom.
                    this.ZoomMode = eViewerZoomMode.ZoomModeFitToViewer;
                    return;
                }
                if (e.Command == PdfControlCommandDescriptors.FitToWidthCommand)
                {
                    e.Handled = true;
                    this.ZoomMode = eViewerZoomMode.ZoomModeWidthViewer;
                    return;
                }
                if (e.Command == PdfControlCommandDescriptors.FitToHeightCommand)
                {
                    e.Handled = true;
                    this.ZoomMode = eViewerZoomMode.ZoomModeHeightViewer;
                    return;
                }
                if (e.Command == PdfControlCommandDescriptors.RotateRightCommand)
                {
                    e.Handled = true;
                    await RotatePage(this.CurrentPage, true);
                    return;
                }
                if (e.Command == PdfControlCommandDescriptors.RotateLeftCommand)
                {
                    e.Handled = true;
                    await RotatePage(this.CurrentPage, false);
                    return;
                }
                if (e.Command == PdfControlCommandDescriptors.PreviousPageCommand)
                {
                    // With no current page, the target index is -1, GetPage returns null and
                    // nothing changes.
                    await GotoToPage((this.CurrentPage?.PageIndex - 1) ?? -1);
                    e.Handled = true;
                    return;
                }
                if (e.Command == PdfControlCommandDescriptors.NextPageCommand)
                {
                    await GotoToPage((this.CurrentPage?.PageIndex + 1) ?? -1);
                    e.Handled = true;
                    return;
                }
                if (e.Command == PdfControlCommandDescriptors.ScanCommand)
                {
                    e.Handled = true;
                    await OnScanCommandAsync();
                    return;
                }
                if (e.Command == PdfControlCommandDescriptors.OpenCommand)
                {
                    e.Handled = true;
                    await OnOpenCommandAsync();
                    return;
                }
                if (e.Command == PdfControlCommandDescriptors.SaveModificationsCommand)
                {
                    e.Handled = true;
                    await OnSaveModifiationsCommandAsync();
                    return;
                }
                if (e.Command == PdfControlCommandDescriptors.SaveToFileCommand)
                {
                    e.Handled = true;
                    await OnSaveToFileCommandAsync();
                    return;
                }
                if (e.Command == PdfControlCommandDescriptors.CopyToClipboardCommand)
                {
                    e.Handled = true;
                    await OnCopyCommandAsync();
                    return;
                }
                if (e.Command == PdfControlCommandDescriptors.MailCommand)
                {
                    e.Handled = true;
                    await OnMailCommandAsync();
                    return;
                }
                if (e.Command == PdfControlCommandDescriptors.PrintCommand)
                {
                    e.Handled = true;
                    await OnPrintCommandAsync();
                    return;
                }
                if (e.Command == PdfControlCommandDescriptors.DeletePagesCommand)
                {
                    e.Handled = true;
                    await OnDeleteCommand(e.Parameter);
                    return;
                }
                if (e.Command == PdfControlCommandDescriptors.InsertSignatureCommand)
                {
                    e.Handled = true;
                    await OnInsertSignatureCommand(e.Parameter);
                    return;
                }
                if (e.Command == PdfControlCommandDescriptors.RemoveSignatureCommand)
                {
                    e.Handled = true;
                    await OnRemoveSignatureCommand(e.Parameter);
                    return;
                }
            }
            catch (Exception exception)
            {
                await this.OnErrorAsync(ePdfControlAction.PdfError, exception);
            }
        }


        /// <summary>
        /// Runs two stages, ModificationsSaving and then ModificationsSaved, and either one can
        /// cancel or take over. If the handlers have not replaced the document meanwhile, the
        /// result document from the args is then shown. It is not marked as owned.
        /// </summary>
        protected virtual async Task OnSaveModifiationsCommandAsync()
        {
            var handler = this._pdfActionEventHandler;
            if (handler == null)
                return;
            if (!this.IsModified || !this.HasPages || this.IsReadOnly)
                return;
            IMyPdfDocument oldDoc = this.Document;
            // The control stays busy for the whole save, which disables the other commands that
            // require an idle control.
            using var _ = EnterBusy();

            var args = new PdfActionEventArgs(this.Document)
            {
                Action = ePdfControlAction.ModificationsSaving,
            };
            await handler(this, args);
            if (args.Cancel || args.Handled)
                return;
            args = args.CopyForAction(ePdfControlAction.ModificationsSaved);
            await handler(this, args);
            if (args.Cancel || args.Handled)
                return;


            // A handler may have swapped the document itself during a stage. In that case its
            // choice is kept and the result document is not applied.
            if (oldDoc == this.Document)
            {
                var resultDocument = await args.GetResultDocumentAsync();
                await this.SetDocumentAsync(resultDocument);
            }
        }

        /// <summary>
        /// Stages: SaveToFileRequested, SavingToFile, the save dialog, WritingBytesToFile, then
        /// SavedToFile. A handler that handles WritingBytesToFile has written the file itself, and
        /// SavedToFile is still raised for it.
        /// </summary>
        protected virtual async Task OnSaveToFileCommandAsync()
        {
            var handler = this._pdfActionEventHandler;
            if (handler == null)
                return;
            if (!this.HasPages)
                return;
            using var _ = EnterBusy();

            try
            {
                var args = new PdfActionEventArgs(this.Document)
                {
                    Action = ePdfControlAction.SaveToFileRequested,
                    InputDocument = this.Document,
                    FileDialogFilter = "Pdf (*.pdf)|*.pdf|Bild Dateien (*.png, *.jpg, *.tiff, *.bmp)|*.png;*.jpg;*.tiff;*.bmp|Office Dateien (*.xls, *.xlsx, *.doc, *.docx)|*.xls;*.xlsx;*.doc;*.docx",
                };
                await handler(this, args);
                if (args.Cancel)
                    return;
                args = args.CopyForAction(ePdfControlAction.SavingToFile);
                await handler(this, args);
                if (args.Cancel)
                    return;
                if (args.Handled)
                    return;
                var sfd = new SaveFileDialog();


                // The dialog result is a nullable bool. Both null and false, meaning the dialog
                // was dismissed, count as a cancel.
                if (!args.ApplyPropsToFileDialogAndShow(this, sfd).GetValueOrDefault())
                {
                    args.Cancel = true;
                    return;
                }

                args = args.CopyForAction(ePdfControlAction.WritingBytesToFile);
                await handler(this, args);
                if (args.Cancel)
                    return;
                if (args.Handled)
                {
                    await handler(this, args.CopyForAction(ePdfControlAction.SavedToFile));
                    return;
                }

                var data = await args.GetDataAsync();
                // The file is written on a pool thread, so large documents do not block the UI
                // while the control is busy.
                await Task.Run(() =>
                {
                    File.WriteAllBytes(sfd.FileName, data);
                });

                var argsSaved = args.CopyForAction(ePdfControlAction.SavedToFile);
                // The SavedToFile stage carries a DocumentInfo built from the bytes written and
                // the chosen file name.
                argsSaved.AddDocument(await DocumentInfo.FromBytesAsync(data, sfd.FileName));

                await handler(this, argsSaved);
            }
            catch (Exception exception)
            {
                await OnErrorAsync(ePdfControlAction.PdfSaveToFileError, exception);
            }
        }

        /// <summary>
        /// A handler can cancel or handle CopyingToClipboard. Otherwise the document data is put on
        /// the clipboard as a file drop under the args' FileDialogFileName.
        /// </summary>
        protected virtual async Task OnCopyCommandAsync()
        {
            var handler = this._pdfActionEventHandler;
            if (handler == null)
                return;
            if (!this.HasPages)
                return;
            using var _ = EnterBusy();


            var args = new PdfActionEventArgs(this.Document)
            {
                Action = ePdfControlAction.CopyingToClipboard,
                InputDocument = this.Document,
            };
            await handler(this, args);
            if (args.Cancel || args.Handled)
                return;


            var data = await args.GetDataAsync();
            MyDragDropExtension.SetClipboardFileDropList(data, args.FileDialogFileName);
        }
        /// <summary>
        /// Mailing has no built-in action. The MailDocument stage is raised while the control is
        /// busy, and the handler does all the work.
        /// </summary>
        protected virtual async Task OnMailCommandAsync()
        {
            var handler = this._pdfActionEventHandler;
            if (handler == null)
                return;
            if (!this.HasPages)
                return;
            using var _ = EnterBusy();


            var args = new PdfActionEventArgs(this.Document)
            {
                Action = ePdfControlAction.MailDocument,
                InputDocument = this.Document,
            };
            await handler(this, args);

        }


        /// <summary>
        /// Used when a scan starts on a device whose document feeder is enabled: the value sets
        /// AutoFeed and, where the device supports duplex, DuplexEnabled. Null leaves the feeder
        /// settings unchanged.
        /// </summary>
        public bool? PrintDuplexEnabled { get; set; }

        /// <summary>
        /// Scan flow: stage ScanRequested, pick or create a scan document, stage Scanning with the
        /// built-in TWAIN scan, stage Scanned, then adopt the scan document and mark PageInserted.
        /// A cancel at any later stage restores the old document, its flags, its scroll offsets and
        /// its signature box.
        /// </summary>
        private async Task OnScanCommandAsync()
        {
            var handler = this._pdfActionEventHandler;
            try
            {
                // A second scan while one is running throws here. The outer catch reports it as a
                // scan error.
                if (this.IsScanning)
                    throw new InvalidOperationException("Scan is already active.");
                // The callback-mode token switches IsScanning on and off around the scan, instead
                // of raising the busy count.
                using (new PdfControlBusy(this, () => this.IsScanning = true, () => this.IsScanning = false))
                {

                    // Cleared in the outer finally only if the status still shows this text, so a
                    // newer status is not wiped.
                    await this.UpdateStatusTextAsync("Scanning...");
                    if (handler == null)
                        return;

                    if (this.IsReadOnly)
                        return;


                    // Snapshot used to put everything back if the scan is cancelled.
                    var oldIsDocumentOwned = this._isDocumentOwned;
                    var oldDocument = this.Document;
                    var oldPageCount = this.Document?.Pages.Count ?? 0;
                    var oldModifications = this.Modification;
                    // -1 marks that there was no scroll viewer. Later code tests X >= 0 before
                    // restoring offsets.
                    var oldScrollPosition = new Vector(this.PagesControl?.ScrollViewer?.HorizontalOffset ?? -1, this.PagesControl?.ScrollViewer?.VerticalOffset ?? -1);

                    this._dontChangeScrollPositionOnDocumentChange = false;
                    // With ownership cleared, showing the scan document during the scan does not
                    // dispose the old document. The outer finally decides about disposal instead.
                    this._isDocumentOwned = false;



                    var args = new PdfActionEventArgs(this.Document)
                    {
                        Action = ePdfControlAction.ScanRequested,

                    };




                    await handler(this, args);

                    if (args.Cancel || args.Handled)
                        return;


                    // When merging, a scan document that is already shown is reused. Otherwise a
                    // new one is created, seeded with the current document's bytes when merging
                    // and empty when not, and disposeDoc records that this method created it.
                    IMyPdfScanDocument scanDocument = args.MergeDocuments ? this.Document as IMyPdfScanDocument : null;
                    if (args.MergeDocuments && oldScrollPosition.X >= 0)
                        this.ScrollViewer?.ScrollToBottom();
                    bool disposeDoc = false;
                    if (scanDocument == null)
                    {
                        scanDocument = await MyPdfDocumentFactory.CreateScanDocumentAsync(args.MergeDocuments ? await this.GetModifiedDocumentDataAsync() : null, this.Dispatcher);
                        disposeDoc = true;
                    }


                    try
                    {
                        var scanningArgs = args.CopyForAction(ePdfControlAction.Scanning);
                        scanningArgs.ScanDocument = scanDocument;
                        // BeginScan and the finally block bracket the Scanning stage, so the args
                        // always see pending pages processed and the scan completed, even when the
                        // stage throws.
                        scanningArgs.BeginScan();
                        try
                        {
                            await handler(this, scanningArgs);
                            // The built-in scan runs only when the handler neither cancels nor
                            // handles the Scanning stage.
                            if (!scanningArgs.Cancel && !scanningArgs.Handled)
                                await this.OnScanAsync(scanningArgs);
                        }
                        finally
                        {
                            await scanningArgs.WaitForProcessingPagesAsync();
                            scanningArgs.ScanCompleted();
                        }

                        await scanningArgs.WaitForScanCompleteAsync();
                        // A cancel first tries RestoreOldDocument. When the document was already
                        // switched to the scan document, the old document is put back with its
                        // flags and offsets. The signature box saved beforehand is then set again,
                        // because a document change clears it.
                        if (scanningArgs.Cancel)
                        {
                            var oldSignature = this.SignatureBox;
                            if (!await RestoreOldDocument())
                            {
                                this._dontChangeScrollPositionOnDocumentChange = true;
                                this.Document = oldDocument;
                                scanDocument.Dispose();
                                this.Modification = oldModifications;
                                if (oldScrollPosition.X >= 0)
                                {
                                    this.ScrollViewer?.ScrollToHorizontalOffset(oldScrollPosition.X);
                                    this.ScrollViewer?.ScrollToVerticalOffset(oldScrollPosition.Y);
                                }
                            }

                            this.SetCurrentValue(SignatureBoxProperty, oldSignature);
                            return;
                        }

                        // The handler did the scanning itself. Pages are assumed to be inserted,
                        // and DocumentModified is raised only when that actually changed the
                        // flags. Example: if PageInserted was already set, nothing more is raised.
                        if (scanningArgs.Handled)
                        {
                            await handler(this, scanningArgs.CopyForAction(ePdfControlAction.Scanned));
                            eModification addedModification = oldModifications | eModification.PageInserted;
                            this.Modification = addedModification;
                            if (this.Modification != oldModifications)
                            {
                                await handler(this,
                                    new PdfActionEventArgs(this.Document)
                                    {
                                        Action = ePdfControlAction.DocumentModified,
                                    });
                            }
                            return;
                        }

                        // All scanned pages must be added before the Scanned stage sees the
                        // document.
                        await scanDocument.WaitForPendingPages();


                        var scannedArgs = scanningArgs.CopyForAction(ePdfControlAction.Scanned);
                        await handler(this, scannedArgs);
                        if (scannedArgs.Cancel)
                        {
                            var oldSignature = this.SignatureBox;
                            if (!await RestoreOldDocument())
                            {
                                this._dontChangeScrollPositionOnDocumentChange = true;
                                this.Document = oldDocument;
                                scanDocument.Dispose();
                                this.Modification = oldModifications;
                                if (oldScrollPosition.X >= 0)
                                {
                                    this.ScrollViewer?.ScrollToHorizontalOffset(oldScrollPosition.X);
                                    this.ScrollViewer?.ScrollToVerticalOffset(oldScrollPosition.Y);
                                }
                            }

                            this.SetCurrentValue(SignatureBoxProperty, oldSignature);
                            return;
                        }

                        if (scannedArgs.Handled)
                            return;
                        // The scan document is adopted only when the args report a document and no
                        // handler has swapped the shown document meanwhile.
                        if (scannedArgs.HasDocument && this.Document == oldDocument)
                        {
                            eModification addedModification = oldModifications | eModification.PageInserted;
                            if (this.Document != scanDocument)
                                await this.SetDocumentAsync(scanDocument);
                            this.Modification = addedModification;
                            if (this.Modification != oldModifications)
                            {
                                await handler(this,
                                    new PdfActionEventArgs(this.Document)
                                    {
                                        Action = ePdfControlAction.DocumentModified,
                                    });
                            }
                        }
                    }
                    finally
                    {
                        // Disposal rules: a scan document created here but not shown is disposed.
                        // A replaced old document is disposed only if it was owned. An old
                        // document that is still shown gets its ownership flag back. A scan
                        // document that is shown becomes owned.
                        if (disposeDoc && this.Document != scanDocument)
                            scanDocument.Dispose();
                        if (this.Document != oldDocument)
                        {
                            if (oldIsDocumentOwned)
                                oldDocument?.Dispose();
                        }
                        else
                            this._isDocumentOwned = oldIsDocumentOwned;

                        if (scanDocument == this.Document)
                            this._isDocumentOwned = true;
                    }

                    // Returns false when the shown document is no longer the old one, leaving the
                    // restore to the caller. Otherwise it trims pages added to a reused scan
                    // document, selects the last page, restores the offsets or scrolls to that
                    // page, and restores the flags.
                    async Task<bool> RestoreOldDocument()
                    {
                        if (this.Document != oldDocument)
                            return false;
                        // Only a reused scan document is trimmed back to its old page count. A
                        // document created for this scan is discarded by the outer finally when it
                        // is not shown.
                        if (!disposeDoc )
                        {
                            if (scanDocument.Pages.Count > oldPageCount)
                            {
                                await scanDocument.RemovePagesAsync(oldPageCount);
                            }

                        }

                        await this.SetCurrentPageAsync(scanDocument.Pages.LastOrDefault(), oldScrollPosition.X < 0);
                        if (oldScrollPosition.X >= 0)
                        {
                            this.ScrollViewer?.ScrollToHorizontalOffset(oldScrollPosition.X);
                            this.ScrollViewer?.ScrollToVerticalOffset(oldScrollPosition.Y);
                        }

                        this.Modification = oldModifications;
                        return true;
                    }
                }
            }
            catch (Exception exception)
            {
                // A scan error may carry a resource key in its Data under ErrorResourceKey.
                // OnErrorAsync turns it into a message.
                string pdfControlErrorResourceKey = exception.Data["ErrorResourceKey"] as string;
                await this.OnErrorAsync(ePdfControlAction.PdfScanError, exception, pdfControlErrorResourceKey);
            }
            finally
            {
                CommandManager.InvalidateRequerySuggested();
                // Clears the status only if it still reads "Scanning...", matching the compare in
                // UpdateStatusTextAsync.
                await this.UpdateStatusTextAsync(null, "Scanning...");
            }
        }

        /// <summary>
        /// Marks the stage handled so that only this scan runs. With a scan dialog, the scan runs
        /// from the dialog's Scan callback. Without one, it runs directly.
        /// </summary>
        private async Task OnScanAsync(PdfActionEventArgs e)
        {
            e.Handled = true;
            var handler = this._pdfActionEventHandler;
            if (e.ScanDialog != null)
            {
                var scanDialog = e.ScanDialog;
                var cancellation = new CancellationTokenSource();
                // A device chosen in the dialog becomes the scanner name, but only while no scan
                // is running, so the device cannot change in the middle of a scan.
                scanDialog.OnDeviceSelected = async deviceName =>
                {
                    if (!scanDialog.IsScanning)
                        e.ScannerName = deviceName;
                    await Task.CompletedTask;
                };
                // Closing with cancel during a scan cancels the token and keeps the dialog open
                // until the scan stops. Closing with cancel while idle marks the whole scan as
                // cancelled.
                scanDialog.OnClosing = (canceled) =>
                {
                    if (canceled && scanDialog.IsScanning)
                    {
                        cancellation.Cancel();
                        return false;
                    }

                    if (canceled)
                        e.Cancel = true;
                    return true;
                };
                // Runs the scan and reports any error, then rethrows it. The finally block always
                // tells the dialog how the scan ended and closes it, and exceptions from the
                // dialog itself are swallowed so they cannot hide the scan result.
                scanDialog.Scan = async () =>
                {
                    Exception error = null;
                    try
                    {
                        scanDialog.OnScanStarted();
                        await this.OnShowScanDialog(e, cancellation.Token);
                    }
                    catch (Exception exception)
                    {
                        error = exception;
                        await OnErrorAsync(ePdfControlAction.PdfScanError, exception);
                        throw;
                    }
                    finally
                    {
                        if (cancellation.IsCancellationRequested)
                            e.Cancel = true;
                        try
                        {
                            scanDialog.OnScanCompleted(e.Cancel, error != null);
                        }
                        catch
                        {
                        }

                        try
                        {
                            scanDialog.Close(e.Cancel);
                        }
                        catch
                        {
                        }
                    }

                    return true;
                };
                scanDialog.Show(this);
            }
            else
            {
                await this.OnShowScanDialog(e);
            }
        }

        /// <summary>
        /// The handler gets the error first. If it handles it, its ErrorMessageBoxResult is
        /// returned. Otherwise a message box shows the resource text for the key, or the exception
        /// message, or "Error".
        /// </summary>
        private async Task<MessageBoxResult> OnErrorAsync(ePdfControlAction action, Exception exception = null, string errorResourceKey = null)
        {
            var handler = this._pdfActionEventHandler;
            if (handler != null)
            {
                var args = new PdfActionEventArgs(this.Document)
                {
                    Action = action,
                    Exception = exception,
                    ErrorResourceKey = errorResourceKey,
                };
                await handler(this, args);
                if (args.Handled)
                    return args.ErrorMessageBoxResult;
            }

            // Without resource text, the key itself is shown with its "PdfControl-" prefix
            // removed, for example "PdfControl-ScannerDeviceNotFound" becomes
            // "ScannerDeviceNotFound".
            var msg = errorResourceKey == null
                ? exception?.Message ?? "Error"
                : PdfControlResources.GetTextOrDefault(errorResourceKey, errorResourceKey.Replace("PdfControl-", ""));

            return MessageBox.Show(msg, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// DeleteCommandBehavior chooses the current page or all pages. After the Deleting stage,
        /// the whole document is cleared or the pages are removed. The modification flags are
        /// added, Deleted is raised, and the page now at the old index is selected with the old
        /// vertical offset.
        /// </summary>
        private async Task OnDeleteCommand(object parameter)
        {
            var handler = this._pdfActionEventHandler;
            if (handler == null)
                return;
            if (!this.HasPages || this.IsReadOnly)
                return;
            var behavior = this.DeleteCommandBehavior;
            // The old index is kept so the page that moves into its place can be selected
            // afterwards.
            int nextOrPrevious = this.CurrentPage?.PageIndex ?? -1;
            var vp = this.ScrollViewer?.VerticalOffset ?? 0;
            IMyPdfPage[] pages;
            switch (behavior)
            {
                case eDeleteCommandBehavior.Default:
                case eDeleteCommandBehavior.CurrentPage:
                    if (this.CurrentPage == null)
                        return;
                    pages = new[] { this.CurrentPage };
                    break;
                case eDeleteCommandBehavior.WholeDocument:
                    pages = this.Pages.ToArray();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            var document = this.Document;
            var ce = new PdfActionEventArgs(this.Document)
            {
                Action = ePdfControlAction.Deleting,
                Pages = pages,
                DeletingDocument = document
            };
            await handler(this, ce);
            if (ce.Cancel || ce.Handled)
                return;

            // Deleting every page counts as deleting the document. Example: in a one-page
            // document, deleting the current page clears the document and adds DocumentDeleted.
            bool wholeDocument = behavior == eDeleteCommandBehavior.WholeDocument || pages.Length == this.PageCount;
            if (wholeDocument)
            {
                await ClearDocumentAsync();
            }
            else
            {
                // Only the pages that the document reports as removed are passed on to the Deleted
                // stage.
                pages = await this.Document.RemovePagesAsync(pages);
            }

            eModification modification = eModification.PageDeleted;
            if (wholeDocument)
                modification |= eModification.DocumentDeleted;
            await this.UpdatePages(modification, eModification.None);

            await handler(this, new PdfActionEventArgs(this.Document)
            {
                Action = ePdfControlAction.Deleted,
                Pages = pages,
                DeletingDocument = document
            });
            // Example: after deleting index 1 of four pages, GetPage(1) returns what was the third
            // page. At the old top offset of 0 it scrolls to that page, otherwise the saved offset
            // is restored.
            await this.SetCurrentPageAsync(this.GetPage(nextOrPrevious), vp == 0);
            this.ScrollViewer?.ScrollToVerticalOffset(vp);
        }

        /// <summary>
        /// Places a default box along the bottom of the current page's inner area. The page
        /// rectangle at zoom 1 is normalized and converted with DpiToMm, then deflated by margins
        /// of 40 and 20. Example: a 210 by 297 result deflates to 130 by 257, giving a box at (40,
        /// 227) sized 130 by 30.
        /// </summary>
        private async Task OnInsertSignatureCommand(object parameter)
        {
            if (!this.HasPages || this.IsReadOnly)
                return;
            if (this.CurrentPage == null)
                return;

            Thickness margins = new Thickness(40, 20, 40, 20);
            var rotatedPageRect = this.GetRotatedPageRect(this.CurrentPage, 1.0).Normalize().DpiToMm();
            var innerRect = rotatedPageRect.Deflate(margins);
            var sbRect = new Rect(margins.Left, innerRect.Height - 30, innerRect.Width, 30).Round(0);
            await this.SetSignatureBox(this.CurrentPageIndex, sbRect, true, null);
        }


        /// <summary>
        /// Clearing the property runs OnSignatureBoxChanged, which removes the adorner and updates
        /// the signature commands.
        /// </summary>
        private async Task OnRemoveSignatureCommand(object parameter)
        {
            if (!this.HasPages || this.IsReadOnly)
                return;
            if (this.SignatureBox == null)
                return;
            this.SetCurrentValue(SignatureBoxProperty, null);
            await Task.CompletedTask;
        }


        /// <summary>
        /// Shows the scan document, then opens the TWAIN device manager on a window handle and
        /// picks a device. It configures the device, acquires images and turns each PNG-encoded
        /// image into a page. Errors and empty scans set Cancel on the args.
        /// </summary>
        private async Task OnShowScanDialog(PdfActionEventArgs e, CancellationToken cancellation = default)
        {
            var handler = this._pdfActionEventHandler;
            await this.SetDocumentAsync(e.ScanDocument);
            IntPtr handle = e.ScannerDialogHwndHandle;
            // The handle comes from the args if set, else from the scan dialog's window, else from
            // this control's window.
            if (handle == IntPtr.Zero)
                handle = (PresentationSource.FromVisual(e.ScanDialog as Visual ?? this) as IWin32Window)?.Handle ?? IntPtr.Zero;
            using var manager = new DeviceManager(handle);


            try
            {
                // The setter can throw on systems without TWAIN 2. The exception is ignored, and
                // the manager keeps its previous mode.
                manager.IsTwain2Compatible = true;
            }
            catch (TwainDeviceManagerException)
            {
            }

            // IntPtr.Size of 8 means a 64-bit process. There, a manager using 32-bit devices is
            // switched to 64-bit devices, and switching back to 32-bit is tried if that fails.
            if (manager.Are32BitDevicesUsed
                && IntPtr.Size == 8
                && manager.IsTwain2Compatible)
            {
                try
                {
                    manager.Use64BitDevices();
                }
                catch (TwainDeviceManagerException ex)
                {

                    try
                    {
                        manager.Use32BitDevices();
                    }
                    catch (Exception)
                    {
                        throw ex;
                    }

                }
            }

            try
            {
                manager.Open();
            }
            catch (TwainDeviceManagerException)
            {
                // A failed open marks the scan cancelled, closes a manager that got partly opened
                // and rethrows to the caller.
                e.Cancel = true;
                if (manager.State >= DeviceManagerState.Open)
                    manager.Close();
                throw;
            }

            Device device = null;
            bool deviceOpened = false;
            bool deviceEnabled = false;
            BlockingCollection<byte[]> scanBuffer = null;
            try
            {
                // A scanner name selects the first device whose product name matches exactly.
                // Without a name, the default device is used.
                device = (!string.IsNullOrWhiteSpace(e.ScannerName)) ? manager.Devices.OfType<Device>().FirstOrDefault(d => d.Info.ProductName == e.ScannerName) : manager.DefaultDevice;
                if (device == null)
                {
                    e.Cancel = true;
                    throw new InvalidOperationException() { Data = { ["ErrorResourceKey"] = "PdfControl-ScannerDeviceNotFound" } };
                }
                // Only a device opened here is closed in the finally block, so a device that was
                // already open stays open.
                if (device.State < DeviceState.Open)
                {
                    device.Open();
                    deviceOpened = true;
                }

                Exception error = null;
                // Producer and consumer: device events encode each image and add it to this
                // buffer, the loop below turns the buffered data into pages, and ScanFinished
                // completes the buffer so the loop ends.
                scanBuffer = new BlockingCollection<byte[]>();
                int ccImageAcquired = 0;
                // Each acquired image is refused once the scan is cancelled, the token is
                // cancelled or an error has occurred. Otherwise it is counted and encoded to PNG
                // on a pool thread, and the image is disposed after encoding.
                device.ImageAcquired += async (s1, e1) =>
                {
                    if (e.Cancel)
                    {
                        e1.Cancel = true;
                        return;
                    }
                    if (cancellation.IsCancellationRequested)
                    {
                        e1.Cancel = true;
                        return;
                    }
                    if (error != null)
                    {
                        e1.Cancel = true;
                        return;
                    }
                    ccImageAcquired++;
                    var image = e1.Image;
                    await Task.Run(async () =>
                    {
                        try
                        {
                            using var ms = new MemoryStream();
                            image.SaveToStream(ms, new TwainPngEncoderSettings());
                            ms.Seek(0, SeekOrigin.Begin);
                            scanBuffer.Add(ms.ToArray(), cancellation);
                            await Task.CompletedTask;
                        }
                        catch (Exception ex)
                        {
                            error = ex;
                        }
                        finally
                        {
                            image.Dispose();
                        }
                    }, cancellation);
                };
                device.ScanFailed += (s1, e1) =>
                {
                    e.Cancel = true;
                };
                device.ScanCanceled += (s1, e1) =>
                {
                    e.Cancel = true;
                };
                device.ScanFinished += (s1, e1) =>
                {
                    scanBuffer.CompleteAdding();
                };
                // Fixed settings without device UI: native transfer, A4 pages, 200 by 200
                // resolution, grey pixels. The device disables itself after acquiring.
                device.ShowUI = false;
                device.DisableAfterAcquire = true;
                device.TransferMode = TransferMode.Native;
                device.PageSize = PageSize.A4;
                device.Resolution = new Resolution(200, 200);
                device.PixelType = PixelType.Gray;
                if (this.PrintDuplexEnabled != null && device.DocumentFeeder.Enabled)
                {
                    device.DocumentFeeder.AutoFeed = this.PrintDuplexEnabled.GetValueOrDefault();
                    if (device.DocumentFeeder.DuplexMode != DuplexMode.None)
                        device.DocumentFeeder.DuplexEnabled = device.DocumentFeeder.AutoFeed;
                }

                // The handler gets the configured device before acquisition, so it can override
                // any of these settings.
                if (handler != null)
                {
                    await handler(this,
                        new PdfActionEventArgs(this.Document)
                        {
                            Action = ePdfControlAction.InitializeScannerDevice,
                            ScannerDevice = device,
                        });
                }

                device.Acquire();
                await Task.Run(async () =>
                {
                    try
                    {
                        // The loop ends when adding is completed or the token is cancelled. The
                        // cancellation exception is swallowed, and the checks below mark the scan
                        // cancelled.
                        foreach (var data in scanBuffer.GetConsumingEnumerable(cancellation))
                        {
                            if (cancellation.IsCancellationRequested)
                                break;
                            // Add image to scan document
                            await e.ScanDocument.AddPageAsync(data, ePaperSize.A4);
                        }
                    }
                    catch (OperationCanceledException)
                    {
                    }
                }, cancellation);
                // A scan that delivered no image counts as cancelled, so the caller restores the
                // old document.
                if (ccImageAcquired == 0)
                    e.Cancel = true;
                if (cancellation.IsCancellationRequested)
                    e.Cancel = true;
                if (error != null)
                {
                    e.Cancel = true;
                    await this.OnErrorAsync(ePdfControlAction.PdfScanError, error);
                }
            }
            catch (Exception exc)
            {
                e.Cancel = true;
                await this.OnErrorAsync(ePdfControlAction.PdfScanError, exc);
            }
            finally
            {
                // The finally block closes only what this method opened. The manager is closed in
                // every case.
                if (deviceEnabled && device?.State >= DeviceState.Enabled)
                    device.Disable();
                if (deviceOpened && device?.State >= DeviceState.Open)
                    device.Close();
                manager.Close();
            }
        }

        /// <summary>
        /// The public wrappers check the command's CanExecute and then call the handler method
        /// directly, so CommandExecuted subscribers are not involved.
        /// </summary>
        public async Task ScanAsync()
        {
            if (CommandDescriptors.ScanCommandDescriptor.Command.CanExecute(default, this))
                await OnScanCommandAsync();
        }

        public async Task SaveModificationAsync()
        {
            if (CommandDescriptors.SaveModificationsCommandDescriptor.Command.CanExecute(default, this))
                await OnSaveModifiationsCommandAsync();
        }

        public async Task SaveToFileAsync()
        {
            if (CommandDescriptors.SaveToFileCommandDescriptor.Command.CanExecute(default, this))
                await OnSaveToFileCommandAsync();
        }

        public async Task CopyToClipboardAsync()
        {
            if (CommandDescriptors.CopyToClipboardCommandDescriptor.Command.CanExecute(default, this))
                await OnCopyCommandAsync();
        }

        public async Task OpenFileAsync()
        {
            if (CommandDescriptors.OpenCommandDescriptor.Command.CanExecute(default, this))
                await OnOpenCommandAsync();
        }


        public async Task PrintAsync()
        {
            if (CommandDescriptors.PrintCommandDescriptor.Command.CanExecute(default, this))
                await OnPrintCommandAsync();
        }

        public async Task MailAsync()
        {
            if (CommandDescriptors.MailCommandDescriptor.Command.CanExecute(default, this))
                await OnMailCommandAsync();
        }

        /// <summary>
        /// Refuses the drop under the same conditions that disable the Open command, and also for
        /// file types that fail the check.
        /// </summary>
        private async void OnDragOver(object sender, global::Telerik.Windows.DragDrop.DragEventArgs e)
        {
            bool rejectDrop = this._pdfActionEventHandler == null || IsReadOnly || IsBusy || IsScanning || !this.CommandDescriptors.OpenCommandDescriptor.IsVisible
                                   || !(await e.GetIsValidFileTypeAsync());
            if (rejectDrop)
                e.Effects = System.Windows.DragDropEffects.None;
            e.Handled = true;
        }

        /// <summary>
        /// Uses the same conditions as OnDragOver, except the file type check, to choose between a
        /// no-entry cursor and an arrow.
        /// </summary>
        private void OnGiveFeedback(object sender, global::Telerik.Windows.DragDrop.GiveFeedbackEventArgs e)
        {
            e.SetCursor(this._pdfActionEventHandler == null || IsReadOnly || IsBusy || IsScanning || !this.CommandDescriptors.OpenCommandDescriptor.IsVisible
                ? Cursors.No
                : Cursors.Arrow);
            e.Handled = true;
        }

        /// <summary>
        /// Stages: Dropping, Dropped, Opened. If no handler cancels or handles them and the
        /// document has not been replaced, the result document is shown and owned. When merging,
        /// the view scrolls to the old end of the content, where the added pages begin.
        /// </summary>
        private async void OnDropAsync(object sender, global::Telerik.Windows.DragDrop.DragEventArgs e)
        {
            e.Handled = true;
            try
            {
                int c = this.Pages?.Count ?? 0;
                // The old content height is taken before the merge, so it marks the top of the
                // first appended page.
                double lastScrollPos = this.ScrollViewer?.ExtentHeight ?? 0;
                var handler = this._pdfActionEventHandler;
                if (handler == null)
                    return;
                if (this.IsReadOnly)
                    return;
                // The argument passed is true, and an empty result ends the drop without raising
                // any stage.
                var validFiles = await e.GetFileContentsAsync(true);
                if (!validFiles.Any())
                    return;
                var oldDoc = this.Document;

                var args = new PdfActionEventArgs(this.Document)
                {
                    Action = ePdfControlAction.Dropping,
                };
                foreach (var (fileName, data) in validFiles)
                {
                    args.AddDocument(await DocumentInfo.FromBytesAsync(data, fileName));
                }

                await handler(this, args);
                if (args.Cancel)
                    return;
                if (args.Handled)
                    return;
                args = args.CopyForAction(ePdfControlAction.Dropped);
                await handler(this, args);
                if (args.Cancel || args.Handled)
                    return;
                if (args.Handled)
                    return;



                args = args.CopyForAction(ePdfControlAction.Opened);
                await handler(this, args);
                if (args.Cancel || args.Handled)
                    return;


                if (oldDoc != this.Document)
                    return;
                var newDoc = await args.GetResultDocumentAsync();
                await this.SetDocumentAsync(newDoc, true);
                if (args.MergeDocuments && this.PagesControl != null)
                    await Dispatcher.BeginInvoke(() => { this.ScrollViewer?.ScrollToVerticalOffset(lastScrollPos); });
            }
            catch (Exception exception)
            {
                await this.OnErrorAsync(ePdfControlAction.PdfDropError, exception);
            }
        }

        /// <summary>
        /// Stages: OpenRequested, OpenFileDialog, Opening, Opened. Handling OpenFileDialog skips
        /// the built-in dialog, and handling Opening skips loading the chosen files. The result
        /// document is applied only if the shown document is unchanged.
        /// </summary>
        protected virtual async Task OnOpenCommandAsync()
        {
            var handler = this._pdfActionEventHandler;
            if (handler == null)
                return;
            var oldDoc = this.Document;
            try
            {
                var args = new PdfActionEventArgs(this.Document)
                {
                    AllowOpenDocument = !this.IsReadOnly,
                    Action = ePdfControlAction.OpenRequested,
                    FileDialogFilter = "Pdf (*.pdf)|*.pdf|Bild Dateien (*.png, *.jpg, *.tiff, *.bmp)|*.png;*.jpg;*.tiff;*.bmp|Office Dateien (*.xls, *.xlsx, *.doc, *.docx)|*.xls;*.xlsx;*.doc;*.docx",
                    FileDialogFilterIndex = 0,
                };
                await handler(this, args);
                if (args.Cancel)
                    return;

                args = args.CopyForAction(ePdfControlAction.OpenFileDialog);
                await handler(this, args);
                if (args.Cancel)
                    return;
                if (!args.Handled)
                {
                    var ofd = new OpenFileDialog();


                    if (!args.ApplyPropsToFileDialogAndShow(this, ofd).GetValueOrDefault())
                    {
                        args.Cancel = true;
                        return;
                    }



                    args = args.CopyForAction(ePdfControlAction.Opening);
                    args.OpeningFileNames = ofd.FileNames;
                    await handler(this, args);
                    if (args.Cancel)
                        return;
                    if (!args.Handled)
                    {
                        foreach (var item in ofd.FileNames)
                        {
                            args.AddDocument(await DocumentInfo.FromFileAsync(item));
                        }

                    }
                }
                // Returns quietly when nothing was added, for example when a handler handled the
                // dialog stage but supplied no documents.
                if (!args.DocumentInfos.Any())
                    return;
                args = args.CopyForAction(ePdfControlAction.Opened);
                await handler(this, args);
                if (args.Cancel || args.Handled)
                    return;


                if (oldDoc != this.Document)
                    return;
                var newDoc = await args.GetResultDocumentAsync();
                await this.SetDocumentAsync(newDoc, true);
            }
            catch (Exception exception)
            {
                await this.OnErrorAsync(ePdfControlAction.PdfOpenError, exception);
            }
        }

        /// <summary>
        /// An index outside the page list returns null from GetPage and leaves the current page
        /// unchanged.
        /// </summary>
        private async Task GotoToPage(int pageIndex)
        {
            var page = this.GetPage(pageIndex);
            if (page != null)
                await SetCurrentPageAsync(page, true);
        }

        #region private async Task RotatePage(IMyPdfPage page, bool cw)

        /// <summary>
        /// Rotate MyPdfPage.
        /// </summary>
        /// <param name="page">MyPdfPage</param>
        /// <param name="cw">rotate clockwise.</param>
        private async Task RotatePage(IMyPdfPage page, bool cw)
        {
            // Normalizes the rotation into the range 0 to 270. Example: 0 - 90 = -90, and -90 %
            // 360 is -90, so 360 is added to give 270. In the other direction, 270 + 90 = 360
            // becomes 0.
            if (page == null)
                return;
            // Automatic scrolling is suspended while the rotated page changes the layout and zoom,
            // then scrolling goes to the page itself.
            this.PagesControl?.DisableScrollToCurrentPage();
            int rot = page.Rotation + (cw ? 90 : -90);
            rot = rot % 360;
            if (rot < 0)
                rot += 360;
            page.Rotation = rot;
            await UpdateModification(eModification.PageRotated, eModification.None);
            UpdateZoom();
            await SetCurrentPageAsync(page, true);
            this.PagesControl?.EnableScrollToCurrentPage();
        }
        #endregion
        #region private void UpdateZoom()

        /// <summary>
        /// Content scrolling is on only in fit-to-viewer mode. Leaving that mode moves the scroll
        /// to the current page's pixel top. Each fixed mode then computes its zoom, and custom mode
        /// keeps the current value.
        /// </summary>
        private void UpdateZoom()
        {
            if (this.ScrollViewer == null)
                return;
            bool contenScroll = this.ScrollViewer.CanContentScroll;
            bool fitToViewer = this.ZoomMode == eViewerZoomMode.ZoomModeFitToViewer;
            // Invalidating and updating the layout makes the new scroll mode take effect before
            // any offsets are set below.
            if (fitToViewer != this.ScrollViewer.CanContentScroll)
            {
                this.ScrollViewer.CanContentScroll = fitToViewer;
                this.ScrollViewer.InvalidateScrollInfo();
                this.ScrollViewer.UpdateLayout();
            }
            // contenScroll holds the mode from before the switch, so this runs only when switching
            // from content scrolling to pixel scrolling.
            if (this.ZoomMode != eViewerZoomMode.ZoomModeFitToViewer && contenScroll)
            {
                var crect = this.GetRotatedPageRect(this.CurrentPage, this.Zoom, true);
                this.ScrollViewer.ScrollToVerticalOffset(crect.IsEmpty ? 0 : crect.Top);
            }
            switch (this.ZoomMode)
            {
                case eViewerZoomMode.ZoomMode100:
                    SetZoom(1);
                    break;
                case eViewerZoomMode.ZoomModeFitToViewer:
                    FitToPage();
                    break;
                case eViewerZoomMode.ZoomModeWidthViewer:
                    FitToWidth();
                    break;
                case eViewerZoomMode.ZoomModeHeightViewer:
                    FitToHeight();
                    break;
            }
            this.CommandDescriptors.OnZoomModeChanged();
            CommandManager.InvalidateRequerySuggested();
        }
        #endregion

        #region private void FitToPage()

        /// <summary>
        /// Fit current page to window.
        /// </summary>
        private void FitToPage()
        {
            // Picks the largest zoom at which the widest and the tallest page both fit. If the
            // stacked pages would then be taller than the viewer, the vertical scrollbar's width
            // is subtracted and the zoom is computed again. Example: 800 by 600 with extension 6
            // leaves 788 by 588; a 595 by 842 page gives min(1.324, 0.698) = 0.698.
            if (ScrollViewer == null)
                return;

            if (!this.Pages.Any())
                return;
            var pageExt = GetPageExtension();
            double vspace = pageExt.Top + pageExt.Bottom;
            double hspace = pageExt.Left + pageExt.Right;
            var vp = ScrollViewer.VerticalOffset;
            double vheight = ScrollViewer.ActualHeight - vspace;
            double hwidth = ScrollViewer.ActualWidth - hspace;
            var sizes = this.Pages.Select(i => GetRotatedPageRect(i, 1.0)).ToArray();
            double maxWidth = sizes.Max(i => i.Width);
            double maxHeight = sizes.Max(i => i.Height);
            double totHeight = sizes.Sum(i => i.Height);
            // A viewer or pages without size fall back to MaxZoom.
            if (vheight <= 0 || hwidth <= 0 || maxWidth <= 0 || maxHeight <= 0)
            {
                SetZoom(MaxZoom);
                return;
            }

            double wzoom = hwidth / maxWidth;
            double hzoom = vheight / maxHeight;
            double zoom = Math.Min(wzoom, hzoom);

            if (zoom * totHeight + vspace * (sizes.Length - 1) > vheight)
            {
                hwidth -= SystemParameters.ScrollWidth;
                if (hwidth <= 0)
                    return;
                wzoom = hwidth / maxWidth;
                hzoom = vheight / maxHeight;
                zoom = Math.Min(wzoom, hzoom);
            }
            SetZoom(zoom);
            // Fit-to-viewer mode uses content scrolling, set by UpdateZoom, so the page index
            // serves as the vertical offset.
            ScrollViewer.ScrollToVerticalOffset(CurrentPage?.PageIndex ?? 0);
        }
        #endregion


        #region internal void SetZoom(double zoom, eViewerZoomMode? mode = null)

        /// <summary>
        /// Set zoom factor.
        /// </summary>
        /// <param name="zoom">zoom factor.</param>
        /// <param name="mode">If specified, new ViewerMode will be set.</param>
        internal void SetZoom(double zoom, eViewerZoomMode? mode = null)
        {
            SetZoom(zoom, false, default, mode);
        }

        /// <summary>
        /// Keeps the scroll offsets proportional across the zoom change: they are divided by the
        /// old zoom and multiplied by the new one. Example: offset 500 at zoom 1 becomes 625 at
        /// 1.25. ZoomMode is set before Zoom, so its change handler runs before the zoom is
        /// applied.
        /// </summary>
        internal void SetZoom(double zoom, bool isPointValid, Point mousePositonRelativeToPagesControl, eViewerZoomMode? mode = null, eViewerZoomMode? oldMode = null)
        {

            this._zoomChanging++;
            Vector scrollPosition = default;
            var oldZoom = this.Zoom;

            if (isPointValid)
            {
                scrollPosition = new Vector(this.ScrollViewer.HorizontalOffset, this.ScrollViewer.VerticalOffset);

                scrollPosition /= oldZoom;
            }

            // Clamped here as well as in the coercion, so the scroll rescaling uses the zoom that
            // will actually be applied.
            zoom = Math.Max(zoom, MinZoom);
            zoom = Math.Min(zoom, MaxZoom);
            if (mode != null)
                this.ZoomMode = mode.Value;
            this.Zoom = zoom;
            if (isPointValid)
            {
                scrollPosition *= this.Zoom;
                ScrollViewer?.ScrollToVerticalOffset(scrollPosition.Y);
                ScrollViewer?.ScrollToHorizontalOffset(scrollPosition.X);
            }
            this._zoomChanging--;
        }

        #endregion
        #region private void FitToWidth()

        /// <summary>
        /// Fit current page to window width.
        /// </summary>
        private void FitToWidth()
        {
            // Zoom is the usable width divided by the widest page, for example 788 / 595 = 1.324.
            // If the stacked pages then overflow the viewport height, the scrollbar width is
            // subtracted first. Afterwards the view scrolls to the top of the current page at the
            // new zoom.
            if (ScrollViewer == null)
                return;

            if (!this.Pages.Any())
                return;
            var pageExt = GetPageExtension();
            double vspace = pageExt.Top + pageExt.Bottom;
            double hspace = pageExt.Left + pageExt.Right;
            var sizes = this.Pages.Select(i => GetRotatedPageRect(i, 1.0)).ToArray();
            double hwidth = ScrollViewer.ActualWidth - hspace;
            double maxWidth = sizes.Max(i => i.Width);
            if (hwidth <= 0 || maxWidth <= 0)
            {
                SetZoom(MinZoom);
                return;
            }

            double totHeight = sizes.Sum(i => i.Height);
            var zoom = hwidth / maxWidth;
            if (zoom * totHeight + (sizes.Length - 1) * vspace > ScrollViewer.ViewportHeight)
            {
                hwidth -= SystemParameters.ScrollWidth;
                if (hwidth <= 0)
                    return;
                zoom = hwidth / maxWidth;
            }
            SetZoom(zoom);
            var crect = this.GetRotatedPageRect(this.CurrentPage);
            ScrollViewer.ScrollToVerticalOffset(crect.IsEmpty ? 0 : crect.Top);
        }
        #endregion
        #region private void FitToHeight()

        /// <summary>
        /// Fit current page to window height.
        /// </summary>
        private void FitToHeight()
        {
            // Zoom is the usable height divided by the tallest page. The usable height is
            // ActualHeight minus one and a half times the vertical extension, at least 10.
            // Example: 600 - 12 - 6 = 582, and 582 / 842 = 0.691.
            if (ScrollViewer == null)
                return;

            if (!this.Pages.Any())
                return;
            var page = CurrentPage;
            var pageExt = GetPageExtension();
            double vspace = pageExt.Top + pageExt.Bottom;
            double hspace = pageExt.Left + pageExt.Right;
            var sizes = this.Pages.Select(i => GetRotatedPageRect(i, 1.0)).ToArray();
            double vheight = Math.Max(10, ScrollViewer.ActualHeight - vspace - vspace / 2);
            double maxHeight = sizes.Max(i => i.Height);
            // Pages without height fall back to MinZoom.
            if (vheight <= 0 || maxHeight <= 0)
            {
                SetZoom(MinZoom);
                return;
            }

            var zoom = vheight / maxHeight;
            SetZoom(zoom);
            var crect = this.GetRotatedPageRect(page);
            ScrollViewer.ScrollToVerticalOffset(crect.IsEmpty ? 0 : crect.Top);
        }
        #endregion

        #region private async Task OnPrintCommandAsync()

        /// <summary>
        /// Print current pdf document.
        /// </summary>
        private async Task OnPrintCommandAsync()
        {
            // Prints while the control is busy. Per-page progress goes into StatusText, and each
            // print stage is passed to the handler on the UI thread.
            try
            {
                using (EnterBusy())
                {
                    await this.UpdateStatusTextAsync("Printing...");
                    var handler = this._pdfActionEventHandler;
                    await this.Document.PrintAsync(this, async args =>
                    {
                        switch (args.Action)
                        {
                            case ePdfControlAction.PagePrinting:
                                await this.UpdateStatusTextAsync(string.Format("Printing page... {0}", args.PrintingPageNumber));
                                break;
                            case ePdfControlAction.Printed:
                                await this.UpdateStatusTextAsync("Printed");
                                break;
                            case ePdfControlAction.PrintCompleted:
                                await this.Dispatcher.InvokeAsync(async () =>
                                {
                                    // "Printed" stays visible for two seconds and is then cleared,
                                    // but only if no other status has replaced it meanwhile.
                                    await Task.Delay(2000);
                                    await this.UpdateStatusTextAsync(null, "Printed");
                                });
                                break;
                        }

                        if (handler != null)
                        {
                            // The print callback may come from another thread, so the handler is
                            // always invoked on the dispatcher.
                            if (this.CheckAccess())
                                await handler(this, args);
                            else
                                await this.Dispatcher.Invoke(
                                    () => handler(this, args));
                        }
                    });
                }
            }
            catch (Exception e)
            {
                await this.OnErrorAsync(ePdfControlAction.PdfPrintError, e);
            }
            finally
            {
                // Clears only a leftover "Printing..." status, so the "Printed" status set by the
                // callback survives this finally block.
                await this.UpdateStatusTextAsync(null, "Printing...");
            }
        }
        #endregion

        /// <summary>
        /// Sets StatusText on the UI thread, null becoming empty. With a compare value, the text is
        /// changed only if it currently equals that value. Example: (null, "Scanning...") clears
        /// the status only while it still reads "Scanning...".
        /// </summary>
        private async Task UpdateStatusTextAsync(string s, string compare = null)
        {

            if (this.CheckAccess())
            {
                if (compare != null)
                {
                    if (this.StatusText != compare)
                        return;
                }
                this.StatusText = s ?? string.Empty;
            }
            else
            {
                await this.Dispatcher.Invoke(async () =>
                {
                    if (compare != null)
                    {
                        if (this.StatusText != compare)
                            return;
                    }
                    await Task.CompletedTask;
                    this.StatusText = s ?? string.Empty;
                });
            }
        }


        /// <summary>
        /// A value of another type or null is replaced by a fresh default options object, so the
        /// property holds a usable instance after coercion.
        /// </summary>
        private static object CoerceToolBarOptionsProperty(DependencyObject d, object basevalue)
        {
            if (!(d is MyPdfControl o))
                return basevalue;

            if (basevalue is not PdfControlToolBarOptions)
                return new PdfControlToolBarOptions();
            return basevalue;
        }
        /// <summary>
        /// A requested true stays true only if a tray exists and either the default toolbar is
        /// shown or the tray has custom items. Example: ShowDefaultToolBar false with no custom
        /// items gives false.
        /// </summary>
        private static object CoerceShowToolBarTray(DependencyObject d, object basevalue)
        {
            if (d is not MyPdfControl pdfControl)
                return basevalue;

            bool value = (basevalue as bool?) ?? true;
            if (value)
            {
                // It should be showed when there tray isn't empty.
                if (pdfControl.ToolBarTray == null ||
                    (pdfControl.ShowDefaultToolBar == false && !pdfControl.ToolBarTray.HasItems))
                {
                    value = false;
                }
            }
            return value;
        }

        /// <summary>
        /// Same rule as the toolbar coercion, applied to the status bar tray.
        /// </summary>
        private static object CoerceShowStatusBarTray(DependencyObject d, object basevalue)
        {
            if (d is not MyPdfControl pdfControl)
                return basevalue;

            bool value = (basevalue as bool?) ?? true;
            if (value)
            {
                // It should be showed when there tray isn't empty.
                if (pdfControl.StatusBarTray == null ||
                    (pdfControl.ShowDefaultStatusBar == false && !pdfControl.StatusBarTray.HasItems))
                {
                    value = false;
                }
            }
            return value;
        }

        /// <summary>
        /// Only a true request is checked, and it becomes false while the control is read-only or
        /// the Open command is hidden.
        /// </summary>
        private static object CoerceAllowDrop(DependencyObject d, object basevalue)
        {
            if (basevalue is bool allowDrop && allowDrop)
            {
                if (d is MyPdfControl c && (c.IsReadOnly || !c.CommandDescriptors.OpenCommandDescriptor.IsVisible))
                    return false;
            }
            return basevalue;
        }

        /// <summary>
        /// Examples: 0.05 becomes 0.1, and 12 becomes 8. NaN fails every comparison, so it falls
        /// through to 1.0, as does a non-double value.
        /// </summary>
        private static object CoerceZoomProperty(DependencyObject d, object basevalue)
        {
            if (!(basevalue is double zoom))
                return 1.0;
            if (zoom < MinZoom)
                return MinZoom;
            if (zoom > MaxZoom)
                return MaxZoom;
            if (zoom >= MinZoom)
                return zoom;
            return 1.0;
        }

        /// <summary>
        /// Shifts the point by the left extension and then tests each page's rectangle at the
        /// current zoom. Only in fit-to-viewer mode is each page tested on its own.
        /// </summary>
        private IMyPdfPage GetPageFromPos(Point pos)
        {
            pos.Offset(GetPageExtension().Left, 0);
            foreach (var page in this.Pages)
            {
                if (GetRotatedPageRect(page, double.NaN, false, false, true).Contains(pos))
                    return page;
            }
            return null;
        }

        internal Rect GetRotatedPageRect(int pageIndex, double zoom = double.NaN, bool addMargins = false, bool offsetMargin = false, bool checkVieMode = false)
        {
            return GetRotatedPageRect(GetPage(pageIndex), zoom, addMargins, offsetMargin, checkVieMode);
        }

        /// <summary>
        /// Lays the pages out top to bottom, each with the extension above and below it, and
        /// returns the target page's rectangle, or Rect.Empty for null or unknown pages. Example:
        /// with extension 6, a page of height 100 sits at Y 6 and the next at 118. With
        /// checkVieMode in fit-to-viewer mode, only the target is placed, at Y 6.
        /// </summary>
        internal Rect GetRotatedPageRect(IMyPdfPage page, double zoom = double.NaN, bool addMargins = false, bool offsetMargin = false, bool checkVieMode = false)
        {
            if (page == null)
                return Rect.Empty;
            if (double.IsNaN(zoom))
                zoom = this.Zoom;
            var pageExt = GetPageExtension();
            double vspace = pageExt.Top + pageExt.Bottom;
            double hspace = pageExt.Left + pageExt.Right;
            var pages = this.Pages;
            if (!pages.Contains(page))
                return Rect.Empty;
            Rect rect = default;
            double top = 0;
            rect.X += pageExt.Left;
            bool found = false;
            if (checkVieMode && this.ZoomMode != eViewerZoomMode.ZoomModeFitToViewer)
                checkVieMode = false;
            foreach (var item in pages)
            {
                if (!checkVieMode || item == page)
                {
                    top += pageExt.Top;
                    rect.Y = top;
                    rect.Size = item.GetRotatedPageSize(zoom);
                    if (item == page)
                    {
                        found = true;
                        break;
                    }
                    top = rect.Bottom + pageExt.Bottom;
                }
            }
            if (!found)
            {
                rect.X = 0;
                rect.Y = 0;
            }
            else if (addMargins)
            {
                // addMargins grows the rectangle by the extension on all sides. offsetMargin only
                // moves its origin back by the extension.
                rect.X -= pageExt.Left;
                rect.Width += hspace;
                rect.Y -= pageExt.Top;
                rect.Height += vspace;
            }
            else if (offsetMargin)
            {
                rect.X -= pageExt.Left;
                rect.Y -= pageExt.Top;
            }
            return rect;
        }

        /// <summary>
        /// The page margin plus one on each side. Example: the default margin of 5 gives 6, and
        /// every layout, hit test and fit calculation uses this value.
        /// </summary>
        private Thickness GetPageExtension()
        {
            Thickness pageExt = this.PageMargin;
            pageExt.Top += 1;
            pageExt.Bottom += 1;
            pageExt.Left += 1;
            pageExt.Right += 1;
            return pageExt;
        }

        internal void OnItemContainerGeneratorStatusChanged()
        {
        }

        /// <summary>
        /// Only a visibility change of the box needs the adorner shown, updated or removed.
        /// </summary>
        private void OnSignaturBoxPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(PdfModel.SignatureBox.SignaturBoxVisibility))
                UpdateSignatureAdorner();
        }
        /// <summary>
        /// Moves the PropertyChanged subscription to the new box, then updates the signature
        /// commands, the adorner and command availability. Removing the handler before adding it
        /// avoids a duplicate subscription.
        /// </summary>
        private void OnSignatureBoxChanged(SignatureBox oldSignaturBox)
        {
            if (oldSignaturBox != null)
                oldSignaturBox.PropertyChanged -= OnSignaturBoxPropertyChanged;
            var newSignaturBox = this.SignatureBox;
            if (newSignaturBox != null)
            {
                newSignaturBox.PropertyChanged -= OnSignaturBoxPropertyChanged;
                newSignaturBox.PropertyChanged += OnSignaturBoxPropertyChanged;
            }
            UpdateVisibleCommands(nameof(SignatureBox));
            UpdateSignatureAdorner();
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Any visibility above None shows the box through an annotation that is created when first
        /// needed. A null box or None removes and drops the annotation.
        /// </summary>
        private void UpdateSignatureAdorner()
        {
            var sbox = this.SignatureBox;
            if (sbox?.SignaturBoxVisibility > SignatureBox.eSignaturBoxVisibility.None)
            {
                if (SignatureAnnotation == null)
                    SignatureAnnotation = new SignatureBoxAnnotation(this);
                SignatureAnnotation.SignatureBox = this.SignatureBox;
                SignatureAnnotation.Add();
            }
            else
            {
                SignatureAnnotation?.Remove();
                SignatureAnnotation = null;
            }
        }

        /// <summary>
        /// A cancelled drag removes an annotation that was still being created. A finished drag of
        /// an annotation in creating state makes its box the control's SignatureBox.
        /// </summary>
        internal void OnGripDragEnd(MyAnnotation annotation, eMyAnnotationGripAction gripAction, AnnotationDragInfo[] rs, bool canceled)
        {
            if (annotation is SignatureBoxAnnotation signatureAnno)
            {
                if (canceled)
                {
                    if (signatureAnno.State == eMyAnnotationState.Creating)
                        annotation.Remove();
                    return;
                }

                if (signatureAnno.State == eMyAnnotationState.Creating)
                    this.SetCurrentValue(SignatureBoxProperty, signatureAnno.SignatureBox);
            }
        }

        internal void OnGripDragStart(MyAnnotation annotation, MyAnnotationDragEventArgs ce)
        {
        }


        /// <summary>
        /// Builds a box that is editable or read-only on the given page. The SignatureBoxInserting
        /// stage can cancel or take over. Otherwise the annotation is reused or created, selected
        /// and added, the box is stored in the property, and SignatureBoxInserted is raised.
        /// </summary>
        public async Task SetSignatureBox(int pageIndex, Rect bounds, bool edit, byte[] signatureImageData)
        {
            var sb = new PdfModel.SignatureBox() { Bounds = bounds, SignaturBoxVisibility = edit ? PdfModel.SignatureBox.eSignaturBoxVisibility.EditBox : PdfModel.SignatureBox.eSignaturBoxVisibility.ReadOnly, PageIndex = pageIndex };

            var page = GetPage(pageIndex);
            var handler = this._pdfActionEventHandler;
            if (handler != null)
            {
                var ce = new PdfActionEventArgs(this.Document)
                {
                    Action = ePdfControlAction.SignatureBoxInserting,
                    Pages = (page != null ? new[] { page } : Array.Empty<IMyPdfPage>())
                };
                await handler(this, ce);
                if (ce.Cancel || ce.Handled)
                    return;
            }

            if (this.SignatureAnnotation == null)
            {
                this.SignatureAnnotation = new SignatureBoxAnnotation(this) { State = eMyAnnotationState.Idle };
            }
            this.SignatureAnnotation.SignatureBox = sb;
            this.SignatureAnnotation.IsSelected = true;
            this.SignatureAnnotation.State = eMyAnnotationState.Idle;
            // Adding the annotation is deferred through the dispatcher and awaited, so it happens
            // after pending layout work has run.
            await this.Dispatcher.BeginInvoke(() =>
            {
                this.SignatureAnnotation.IsSelected = true;
                this.SignatureAnnotation.Add();
            });
            this.SetCurrentValue(SignatureBoxProperty, sb);
            if (handler != null)
            {
                var ce = new PdfActionEventArgs(this.Document)
                {
                    Action = ePdfControlAction.SignatureBoxInserted,
                    Pages = (page != null ? new[] { page } : Array.Empty<IMyPdfPage>())
                };
                await handler(this, ce);
            }
        }

        /// <summary>
        /// Returns page index -1 and Rect.Empty when no box exists. Otherwise it returns the box's
        /// page index and its bounds rounded with Round(0).
        /// </summary>
        public async Task<Tuple<int, Rect>> GetSignatureBox()
        {
            var signatureBox = this.SignatureBox;
            if (signatureBox == null)
                return await Task.FromResult(Tuple.Create<int, Rect>(-1, Rect.Empty));
            return await Task.FromResult(Tuple.Create<int, Rect>(signatureBox.PageIndex, signatureBox.Bounds.Round(0)));
        }

    }
}
