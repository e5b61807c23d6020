/*
 * Creates one shared set of Telerik toolbar controls, plus a year value and a busy indicator, so
 * views can reuse the same instances instead of building their own. Views reach each control
 * through a plain get/set property. Any setter can swap in a different instance, and from then on
 * Reset and every caller see the new one. SetOwner keeps exactly one release callback and runs the
 * previous owner's callback before storing the next, so ownership passes from view to view in call
 * order. Reset returns every plain RadButton except the home button to enabled and collapsed, and
 * leaves the custom and toggle buttons, the menu, the year label and picker, and the busy
 * indicator as they are. All members touch WPF controls, so they belong on the thread that
 * constructed the instance.
 */
using drateTro.UserControls;
using System;
using Telerik.Windows.Controls;

namespace drateTro.Global
{
    /// <summary>
    /// Owns one set of toolbar control instances and their visibility state.
    /// </summary>
    public class MyToolbarItems
    {
        /// <summary>
        /// Release callback of the current owner. It is null until the first SetOwner call, and
        /// null again whenever null was passed last. SetOwner runs it at most once, at the moment
        /// the next owner replaces it, so the owner that registered it is the one it releases.
        /// </summary>
        private Action _releaseOwner;

        /// <summary>
        /// One backing field per control follows, each filled in the constructor. Reset reads them
        /// through their properties, not directly, so a control swapped in by a setter is the one
        /// Reset later enables and collapses.
        /// </summary>
        private RadButton _btnAccessDenied;
        private RadButton _btnAccessGranted;
        private RadButton _btnAddUser;
        private RadButton _btnBarcode;
        private RadButton _btnCalc;
        private RadButton _btnDetails;
        private RadButton _btnCalendar12;
        private RadButton _btnClipboardCopy;
        private RadButton _btnClipboardPaste;
        private RadButton _btnClock;
        private RadButton _btnCloudUpload;
        private RadButton _btnCook;
        private RadButton _btnCopy;
        private RadButton _btnDatevLohn;
        private RadButton _btnDebug;
        private RadButton _btnDocumentAdd;
        private RadButton _btnDocumentDelete;
        private RadButton _btnDocumentEdit;
        private RadButton _btnDocumentSign;
        private RadButton _btnDocumentView;
        private RadButton _btnEditRollen;
        private RadButton _btnEditUser;
        private RadButton _btnEinstellungenAuswertungen;
        private RadButton _btnExportExcel;
        private RadButton _btnFilter;
        private RadButton _btnFilterActive;
        private RadButton _btnFolderAdd;
        private RadButton _btnFolderDelete;
        private RadButton _btnFolderEdit;
        private RadButton _btnGarbage;
        private RadButton _btnGear;
        private RadButton _btnImportExcel;
        private RadButton _btnInitRollen;
        private RadButton _btnListFinished;
        private RadButton _btnListLabel;
        private RadButton _btnListNotFinished;
        private RadButton _btnLock;
        private RadButton _btnMail;
        private RadButton _btnNewUser;
        /// <summary>
        /// These two use the project's own control types from drateTro.UserControls. Reset never
        /// touches them, so their enabled and visible state stays at whatever was last assigned.
        /// </summary>
        private MyBridalorSplitButton _btnNewUserPersonalakte;
        private MyLBToolbarButton _btnRemoveUserPersonalakte;
        /// <summary>
        /// A toggle switch rather than a RadButton, and also outside Reset, so its visibility and
        /// enabled state carry over from one owner to the next.
        /// </summary>
        private RadToggleSwitchButton _btnEditSeite1;
        private RadButton _btnOpen;
        private RadButton _btnOpenCashier;
        private RadButton _btnOpenClock;
        private RadButton _btnOpenDownload;
        private RadButton _btnOpenExcel;
        private RadButton _btnOpenInvoice;
        private RadButton _btnOpenPdf;
        private RadButton _btnOpenPerson;
        private RadButton _btnOrganigram;
        private RadButton _btnPrint;
        private RadButton _btnPrintGear;
        private RadButton _btnProcess;
        private RadButton _btnRefresh;
        private RadButton _btnRemoveUser;
        private RadButton _btnSave;
        private RadButton _btnSavePdf;
        private RadButton _btnScanner;
        private RadButton _btnSms;
        private RadButton _btnSort;
        private RadButton _btnSync;
        private RadButton _btnTableEdit;
        private RadButton _btnTravel;
        private RadButton _btnUnionUser;
        private RadButton _btnUnlock;
        private RadButton _btnUserInfo;
        private RadButton _btnHome;
        /// <summary>
        /// The menu, year label, year picker and busy indicator below are not buttons, and Reset
        /// does not touch them.
        /// </summary>
        private RadMenu _btnMenu;
        private Telerik.Windows.Controls.Label _lblJahr;
        private RadDateTimePicker _dateJahr;
        private RadBusyIndicator _myBusyIndicator;

        /// <summary>
        /// Creates every control up front, so no property returns null on a new instance. The new
        /// controls have no parent and keep their WPF defaults, which means enabled and Visible
        /// until Reset runs. As WPF elements they must be created on an STA thread, and that thread
        /// then owns them.
        /// </summary>
        public MyToolbarItems()
        {
            // Stores the current local date and time, not only the year. Nothing in this class
            // keeps AktJahr and DateJahr in step, so choosing a value in the picker does not
            // change AktJahr here.
            AktJahr = DateTime.Now;
            // Each field gets its own distinct instance, so no two properties share a control, and
            // changing one button's state leaves every other button as it was.
            _btnAccessDenied = new RadButton();
            _btnAccessGranted = new RadButton();
            _btnAddUser = new RadButton();
            _btnBarcode = new RadButton();
            _btnCalc = new RadButton();
            _btnDetails = new RadButton();
            _btnCalendar12 = new RadButton();
            _btnClipboardCopy= new RadButton();
            _btnClipboardPaste = new RadButton();
            _btnClock = new RadButton();
            _btnCloudUpload = new RadButton();
            _btnCook = new RadButton();
            _btnCopy = new RadButton();
            _btnDatevLohn = new RadButton();
            _btnDebug= new RadButton();
            _btnDocumentAdd = new RadButton();
            _btnDocumentDelete= new RadButton();
            _btnDocumentEdit = new RadButton();
            _btnDocumentSign = new RadButton();
            _btnDocumentView = new RadButton();
            _btnEditRollen = new RadButton();
            _btnEditUser= new RadButton();
            _btnEinstellungenAuswertungen = new RadButton();
            _btnExportExcel= new RadButton();
            _btnFilter = new RadButton();
            _btnFilterActive = new RadButton();
            _btnFolderAdd = new RadButton();
            _btnFolderDelete = new RadButton();
            _btnFolderEdit = new RadButton();
            _btnGarbage = new RadButton();
            _btnGear = new RadButton();
            _btnImportExcel = new RadButton();
            _btnInitRollen = new RadButton();
            _btnListFinished = new RadButton();
            _btnListLabel = new RadButton();
            _btnListNotFinished = new RadButton();
            _btnLock = new RadButton();
            _btnMail = new RadButton();
            _btnNewUser = new RadButton();
            // The split button and the toolbar button are built with their parameterless
            // constructors, like the Telerik controls around them.
            _btnNewUserPersonalakte = new MyBridalorSplitButton();
            _btnRemoveUserPersonalakte = new MyLBToolbarButton();
            _btnEditSeite1 = new RadToggleSwitchButton();
            _btnOpen = new RadButton();
            _btnOpenCashier = new RadButton();
            _btnOpenClock = new RadButton();
            _btnOpenDownload = new RadButton();
            _btnOpenExcel = new RadButton();
            _btnOpenInvoice = new RadButton();
            _btnOpenPdf = new RadButton();
            _btnOpenPerson = new RadButton();
            _btnOrganigram = new RadButton();
            _btnPrint = new RadButton();
            _btnPrintGear = new RadButton();
            _btnProcess = new RadButton();
            _btnRefresh = new RadButton();
            _btnRemoveUser = new RadButton();
            _btnSave = new RadButton();
            _btnSavePdf = new RadButton();
            _btnScanner = new RadButton();
            _btnSms = new RadButton();
            _btnSort = new RadButton();
            _btnSync = new RadButton();
            _btnTableEdit = new RadButton();
            _btnTravel = new RadButton();
            _btnUnionUser = new RadButton();
            _btnUnlock = new RadButton();
            _btnUserInfo = new RadButton();
            _btnHome = new RadButton();
            // The constructor sets no value on the year picker; AktJahr alone carries the initial
            // date.
            _btnMenu = new RadMenu();
            _lblJahr = new Telerik.Windows.Controls.Label();
            _dateJahr = new RadDateTimePicker();
            // Created with its default state; this class never sets IsBusy, so showing the
            // indicator is left to whoever uses MyBusyIndicator.
            _myBusyIndicator = new RadBusyIndicator();
        }

        /// <summary>
        /// Releases the currently attached view and attaches the toolbar items to a new view.
        /// </summary>
        /// <param name="release">Callback which releases the currently attached view when the owner changes.</param>
        public void SetOwner(Action release)
        {
            // The outgoing owner's release must run before the field is overwritten; reversed, the
            // new owner's own release would run at once and the old one never would. On the first
            // call the field is null and nothing runs. Example: SetOwner(a) then SetOwner(b)
            // invokes a once and stores b; a later SetOwner(null) invokes b and stores nothing, so
            // the call after that releases nothing.
            _releaseOwner?.Invoke();
            // If the release callback throws, this assignment is skipped and the old callback
            // stays stored, so the next SetOwner call invokes it again.
            _releaseOwner = release;
        }

        /// <summary>
        /// Puts every RadButton property except BtnHome into one known state: enabled, but
        /// collapsed, so that none of them shows. Each control is read through its property, so
        /// each must hold a non-null control by then. Otherwise the first null one throws, leaving
        /// the buttons before it reset and the rest untouched. IsEnabled is set as a local value of
        /// true, but WPF still reports false while the button sits inside a disabled parent.
        /// </summary>
        public void Reset()
        {
            // Always start with all controls enabled and collapsed.
            BtnAccessDenied.IsEnabled = true;
            // This pass covers the same buttons as the Visibility pass below, in a slightly
            // different order. A new button needs a line in both passes, or in neither if, like
            // BtnHome, it should keep its state.
            BtnAccessGranted.IsEnabled = true;
            BtnAddUser.IsEnabled = true;
            BtnBarcode.IsEnabled = true;
            BtnCalc.IsEnabled = true;
            BtnDetails.IsEnabled = true;
            BtnCalendar12.IsEnabled = true;
            BtnClipboardCopy.IsEnabled = true;
            BtnClipboardPaste.IsEnabled = true;
            BtnClock.IsEnabled = true;
            BtnCloudUpload.IsEnabled = true;
            BtnCook.IsEnabled = true;
            BtnCopy.IsEnabled = true;
            BtnDebug.IsEnabled = true;
            BtnDatevLohn.IsEnabled = true;
            BtnDocumentAdd.IsEnabled = true;
            BtnDocumentDelete.IsEnabled = true;
            BtnDocumentEdit.IsEnabled = true;
            BtnDocumentSign.IsEnabled = true;
            BtnDocumentView.IsEnabled = true;
            BtnEditRollen.IsEnabled = true;
            BtnEditUser.IsEnabled = true;
            BtnEinstellungenAuswertungen.IsEnabled = true;
            BtnExportExcel.IsEnabled = true;
            BtnFilter.IsEnabled = true;
            BtnFilterActive.IsEnabled = true;
            BtnFolderAdd.IsEnabled = true;
            BtnFolderDelete.IsEnabled = true;
            BtnFolderEdit.IsEnabled = true;
            BtnGarbage.IsEnabled = true;
            BtnGear.IsEnabled = true;
            BtnImportExcel.IsEnabled = true;
            BtnInitRollen.IsEnabled = true;
            BtnListLabel.IsEnabled = true;
            BtnListFinished.IsEnabled = true;
            BtnListNotFinished.IsEnabled = true;
            BtnLock.IsEnabled = true;
            BtnMail.IsEnabled = true;
            BtnNewUser.IsEnabled = true;
            BtnOpen.IsEnabled = true;
            BtnOpenCashier.IsEnabled = true;
            BtnOpenClock.IsEnabled = true;
            BtnOpenDownload.IsEnabled = true;
            BtnOpenExcel.IsEnabled = true;
            BtnOpenInvoice.IsEnabled = true;
            BtnOpenPdf.IsEnabled = true;
            BtnOpenPerson.IsEnabled = true;
            BtnPrint.IsEnabled = true;
            BtnPrintGear.IsEnabled = true;
            BtnProcess.IsEnabled = true;
            BtnRefresh.IsEnabled = true;
            BtnRemoveUser.IsEnabled = true;
            BtnSave.IsEnabled = true;
            BtnSavePdf.IsEnabled = true;
            BtnScanner.IsEnabled = true;
            BtnSms.IsEnabled = true;
            BtnSort.IsEnabled = true;
            BtnTableEdit.IsEnabled = true;
            BtnTravel.IsEnabled = true;
            BtnUnionUser.IsEnabled = true;
            BtnUnlock.IsEnabled = true;
            BtnUserInfo.IsEnabled = true;
            BtnOrganigram.IsEnabled = true;
            BtnSync.IsEnabled = true;

            // Collapsed, unlike Hidden, also takes the button out of layout, so a panel holding
            // these buttons closes the gaps left by the ones that stay hidden. Running the enable
            // pass before this one changes nothing, since the two passes set different properties.
            BtnAccessDenied.Visibility = System.Windows.Visibility.Collapsed;
            BtnAccessGranted.Visibility = System.Windows.Visibility.Collapsed;
            BtnAddUser.Visibility = System.Windows.Visibility.Collapsed;
            BtnBarcode.Visibility = System.Windows.Visibility.Collapsed;
            BtnCalc.Visibility = System.Windows.Visibility.Collapsed;
            BtnDetails.Visibility = System.Windows.Visibility.Collapsed;
            BtnCalendar12.Visibility = System.Windows.Visibility.Collapsed;
            BtnClipboardCopy.Visibility = System.Windows.Visibility.Collapsed;
            BtnClipboardPaste.Visibility = System.Windows.Visibility.Collapsed;
            BtnClock.Visibility = System.Windows.Visibility.Collapsed;
            BtnCloudUpload.Visibility = System.Windows.Visibility.Collapsed;
            BtnCook.Visibility = System.Windows.Visibility.Collapsed;
            BtnCopy.Visibility = System.Windows.Visibility.Collapsed;
            BtnDebug.Visibility = System.Windows.Visibility.Collapsed;
            BtnDocumentAdd.Visibility = System.Windows.Visibility.Collapsed;
            BtnDocumentDelete.Visibility = System.Windows.Visibility.Collapsed;
            BtnDocumentEdit.Visibility = System.Windows.Visibility.Collapsed;
            BtnDocumentSign.Visibility = System.Windows.Visibility.Collapsed;
            BtnDocumentView.Visibility = System.Windows.Visibility.Collapsed;
            BtnEditRollen.Visibility = System.Windows.Visibility.Collapsed;
            BtnEditUser.Visibility = System.Windows.Visibility.Collapsed;
            BtnEinstellungenAuswertungen.Visibility = System.Windows.Visibility.Collapsed;
            BtnDatevLohn.Visibility = System.Windows.Visibility.Collapsed;
            BtnExportExcel.Visibility = System.Windows.Visibility.Collapsed;
            BtnFilter.Visibility = System.Windows.Visibility.Collapsed;
            BtnFilterActive.Visibility = System.Windows.Visibility.Collapsed;
            BtnFolderAdd.Visibility = System.Windows.Visibility.Collapsed;
            BtnFolderDelete.Visibility = System.Windows.Visibility.Collapsed;
            BtnFolderEdit.Visibility = System.Windows.Visibility.Collapsed;
            BtnGarbage.Visibility = System.Windows.Visibility.Collapsed;
            BtnGear.Visibility = System.Windows.Visibility.Collapsed;
            BtnImportExcel.Visibility = System.Windows.Visibility.Collapsed;
            BtnInitRollen.Visibility = System.Windows.Visibility.Collapsed;
            BtnListLabel.Visibility = System.Windows.Visibility.Collapsed;
            BtnListFinished.Visibility = System.Windows.Visibility.Collapsed;
            BtnListNotFinished.Visibility = System.Windows.Visibility.Collapsed;
            BtnLock.Visibility = System.Windows.Visibility.Collapsed;
            BtnMail.Visibility = System.Windows.Visibility.Collapsed;
            BtnNewUser.Visibility = System.Windows.Visibility.Collapsed;
            BtnOpen.Visibility = System.Windows.Visibility.Collapsed;
            BtnOpenCashier.Visibility = System.Windows.Visibility.Collapsed;
            BtnOpenClock.Visibility = System.Windows.Visibility.Collapsed;
            BtnOpenDownload.Visibility = System.Windows.Visibility.Collapsed;
            BtnOpenExcel.Visibility = System.Windows.Visibility.Collapsed;
            BtnOpenInvoice.Visibility = System.Windows.Visibility.Collapsed;
            BtnOpenPdf.Visibility = System.Windows.Visibility.Collapsed;
            BtnOpenPerson.Visibility = System.Windows.Visibility.Collapsed;
            BtnPrint.Visibility = System.Windows.Visibility.Collapsed;
            BtnPrintGear.Visibility = System.Windows.Visibility.Collapsed;
            BtnProcess.Visibility = System.Windows.Visibility.Collapsed;
            BtnRefresh.Visibility = System.Windows.Visibility.Collapsed;
            BtnRemoveUser.Visibility = System.Windows.Visibility.Collapsed;
            BtnSave.Visibility = System.Windows.Visibility.Collapsed;
            BtnSavePdf.Visibility = System.Windows.Visibility.Collapsed;
            BtnScanner.Visibility = System.Windows.Visibility.Collapsed;
            BtnSms.Visibility = System.Windows.Visibility.Collapsed;
            BtnSort.Visibility = System.Windows.Visibility.Collapsed;
            BtnTableEdit.Visibility = System.Windows.Visibility.Collapsed;
            BtnTravel.Visibility = System.Windows.Visibility.Collapsed;
            BtnUnionUser.Visibility = System.Windows.Visibility.Collapsed;
            BtnUnlock.Visibility = System.Windows.Visibility.Collapsed;
            BtnUserInfo.Visibility = System.Windows.Visibility.Collapsed;
            BtnOrganigram.Visibility = System.Windows.Visibility.Collapsed;
            BtnSync.Visibility = System.Windows.Visibility.Collapsed;
        }

        // Button AccessDenied
        public RadButton BtnAccessDenied
        {
            // The plain get/set pairs that follow all work the same way. A setter keeps no
            // reference to the old instance and does not detach it from any parent; it only
            // changes what this property, and therefore Reset, returns from then on.
            get
            {
                return _btnAccessDenied;
            }

            set
            {
                // Assigning null here makes the next Reset throw on its very first statement,
                // since BtnAccessDenied is the first control Reset reads.
                _btnAccessDenied = value;
            }
        }
        // Button AccessGranted
        public RadButton BtnAccessGranted
        {
            get
            {
                return _btnAccessGranted;
            }

            set
            {
                _btnAccessGranted = value;
            }
        }
        // Button AddUser
        public RadButton BtnAddUser
        {
            get
            {
                return _btnAddUser;
            }

            set
            {
                _btnAddUser = value;
            }
        }
        // Button Barcode
        public RadButton BtnBarcode
        {
            get
            {
                return _btnBarcode;
            }

            set
            {
                _btnBarcode = value;
            }
        }
        // Button Calc
        public RadButton BtnCalc
        {
            get
            {
                return _btnCalc;
            }

            set
            {
                _btnCalc = value;
            }
        }
        // Button Details
        public RadButton BtnDetails
        {
            get
            {
                return _btnDetails;
            }

            set
            {
                _btnDetails = value;
            }
        }
        // Button Calendar12
        public RadButton BtnCalendar12
        {
            get
            {
                return _btnCalendar12;
            }

            set
            {
                _btnCalendar12 = value;
            }
        }
        // Button ClipboardCopy
        public RadButton BtnClipboardCopy
        {
            get
            {
                return _btnClipboardCopy;
            }

            set
            {
                _btnClipboardCopy = value;
            }
        }
        // Button ClipboardPaste
        public RadButton BtnClipboardPaste
        {
            get
            {
                return _btnClipboardPaste;
            }

            set
            {
                _btnClipboardPaste = value;
            }
        }
        // Button Clock
        public RadButton BtnClock
        {
            get
            {
                return _btnClock;
            }

            set
            {
                _btnClock = value;
            }
        }
        // Button CloudUpload
        public RadButton BtnCloudUpload
        {
            get
            {
                return _btnCloudUpload;
            }

            set
            {
                _btnCloudUpload = value;
            }
        }
        // Button Cook
        public RadButton BtnCook
        {
            get
            {
                return _btnCook;
            }

            set
            {
                _btnCook = value;
            }
        }
        // Button Copy
        public RadButton BtnCopy
        {
            get
            {
                return _btnCopy;
            }

            set
            {
                _btnCopy = value;
            }
        }

        // Button Datev
        public RadButton BtnDatevLohn
        {
            // Reset enables this button right after BtnDebug but collapses it after
            // BtnEinstellungenAuswertungen. The order has no effect, because each statement sets
            // one property on one control.
            get
            {
                return _btnDatevLohn;
            }

            set
            {
                _btnDatevLohn = value;
            }
        }

        // Button Debug
        public RadButton BtnDebug
        {
            get
            {
                return _btnDebug;
            }

            set
            {
                _btnDebug = value;
            }
        }

        // Button DocumentAdd
        public RadButton BtnDocumentAdd
        {
            get
            {
                return _btnDocumentAdd;
            }

            set
            {
                _btnDocumentAdd = value;
            }
        }
        // Button DocumentDelete
        public RadButton BtnDocumentDelete
        {
            get
            {
                return _btnDocumentDelete;
            }

            set
            {
                _btnDocumentDelete = value;
            }
        }
        // Button DocumentEdit
        public RadButton BtnDocumentEdit
        {
            get
            {
                return _btnDocumentEdit;
            }

            set
            {
                _btnDocumentEdit = value;
            }
        }
        // Button DocumentSign
        public RadButton BtnDocumentSign
        {
            get
            {
                return _btnDocumentSign;
            }

            set
            {
                _btnDocumentSign = value;
            }
        }
        // Button DocumentView
        public RadButton BtnDocumentView
        {
            get
            {
                return _btnDocumentView;
            }

            set
            {
                _btnDocumentView = value;
            }
        }
        // Button EditRollen
        public RadButton BtnEditRollen
        {
            get
            {
                return _btnEditRollen;
            }

            set
            {
                _btnEditRollen = value;
            }
        }
        // Button EditUser
        public RadButton BtnEditUser
        {
            get
            {
                return _btnEditUser;
            }

            set
            {
                _btnEditUser = value;
            }
        }
        // Button EinstellungenAuswertungen
        public RadButton BtnEinstellungenAuswertungen
        {
            get
            {
                return _btnEinstellungenAuswertungen;
            }

            set
            {
                _btnEinstellungenAuswertungen = value;
            }
        }
        // Button ExportExcel
        public RadButton BtnExportExcel
        {
            get
            {
                return _btnExportExcel;
            }

            set
            {
                _btnExportExcel = value;
            }
        }
        // Button Filter
        public RadButton BtnFilter
        {
            get
            {
                return _btnFilter;
            }

            set
            {
                _btnFilter = value;
            }
        }

        // Button FilterActive
        public RadButton BtnFilterActive
        {
            // BtnFilter and BtnFilterActive are separate instances; nothing in this class hides
            // one when the other is shown, and Reset collapses both.
            get
            {
                return _btnFilterActive;
            }

            set
            {
                _btnFilterActive = value;
            }
        }

        // Button FolderAdd
        public RadButton BtnFolderAdd
        {
            get
            {
                return _btnFolderAdd;
            }

            set
            {
                _btnFolderAdd = value;
            }
        }
        // Button FolderDelete
        public RadButton BtnFolderDelete
        {
            get
            {
                return _btnFolderDelete;
            }

            set
            {
                _btnFolderDelete = value;
            }
        }
        // Button FolderEdit
        public RadButton BtnFolderEdit
        {
            get
            {
                return _btnFolderEdit;
            }

            set
            {
                _btnFolderEdit = value;
            }
        }
        // Button Garbage
        public RadButton BtnGarbage
        {
            get
            {
                return _btnGarbage;
            }

            set
            {
                _btnGarbage = value;
            }
        }
        // Button Gear
        public RadButton BtnGear
        {
            get
            {
                return _btnGear;
            }

            set
            {
                _btnGear = value;
            }
        }
        // Button ImportExcel
        public RadButton BtnImportExcel
        {
            get
            {
                return _btnImportExcel;
            }

            set
            {
                _btnImportExcel = value;
            }
        }

        // Button InitRollen
        public RadButton BtnInitRollen
        {
            get
            {
                return _btnInitRollen;
            }

            set
            {
                _btnInitRollen = value;
            }
        }

        // Button ListFinished
        public RadButton BtnListFinished
        {
            // BtnListFinished and BtnListNotFinished are likewise independent, and this class
            // makes neither exclusive of the other.
            get
            {
                return _btnListFinished;
            }

            set
            {
                _btnListFinished = value;
            }
        }
        // Button ListLabel
        public RadButton BtnListLabel
        {
            get
            {
                return _btnListLabel;
            }

            set
            {
                _btnListLabel = value;
            }
        }
        // Button ListNotFinished
        public RadButton BtnListNotFinished
        {
            get
            {
                return _btnListNotFinished;
            }

            set
            {
                _btnListNotFinished = value;
            }
        }
        // Button Lock
        public RadButton BtnLock
        {
            // BtnLock and BtnUnlock are separate controls that Reset enables and collapses
            // together; which of them a view shows is decided outside this class.
            get
            {
                return _btnLock;
            }

            set
            {
                _btnLock = value;
            }
        }
        // Button Mail
        public RadButton BtnMail
        {
            get
            {
                return _btnMail;
            }

            set
            {
                _btnMail = value;
            }
        }
        // Button NewUser
        public RadButton BtnNewUser
        {
            get
            {
                return _btnNewUser;
            }

            set
            {
                _btnNewUser = value;
            }
        }

        /// <summary>
        /// SplitButton "Personalakte anlegen".
        /// </summary>
        public MyBridalorSplitButton BtnNewUserPersonalakte
        {
            // The same pass-through as the buttons above, written on one line. Because Reset skips
            // this control, it stays visible across owners until a caller changes it.
            get { return _btnNewUserPersonalakte; }
            set { _btnNewUserPersonalakte = value; }
        }

        /// <summary>
        /// Button "Personalakte entfernen".
        /// </summary>
        public MyLBToolbarButton BtnRemoveUserPersonalakte
        {
            // Also outside Reset, so whether this button is enabled or visible carries over from
            // one owner to the next.
            get { return _btnRemoveUserPersonalakte; }
            set { _btnRemoveUserPersonalakte = value; }
        }

        // Button EditSeite1
        public RadToggleSwitchButton BtnEditSeite1
        {
            // IsChecked is never changed anywhere in this class, so a switch turned on under one
            // owner is still on when the next owner takes over.
            get
            {
                return _btnEditSeite1;
            }

            set
            {
                _btnEditSeite1 = value;
            }
        }
        // Button Open
        public RadButton BtnOpen
        {
            get
            {
                return _btnOpen;
            }

            set
            {
                _btnOpen = value;
            }
        }
        // Button OpenCashier
        public RadButton BtnOpenCashier
        {
            get
            {
                return _btnOpenCashier;
            }

            set
            {
                _btnOpenCashier = value;
            }
        }
        // Button OpenClock
        public RadButton BtnOpenClock
        {
            get
            {
                return _btnOpenClock;
            }

            set
            {
                _btnOpenClock = value;
            }
        }
        // Button OpenDownload
        public RadButton BtnOpenDownload
        {
            get
            {
                return _btnOpenDownload;
            }

            set
            {
                _btnOpenDownload = value;
            }
        }
        // Button OpenExcel
        public RadButton BtnOpenExcel
        {
            get
            {
                return _btnOpenExcel;
            }

            set
            {
                _btnOpenExcel = value;
            }
        }
        // Button OpenInvoice
        public RadButton BtnOpenInvoice
        {
            get
            {
                return _btnOpenInvoice;
            }

            set
            {
                _btnOpenInvoice = value;
            }
        }
        // Button OpenPdf
        public RadButton BtnOpenPdf
        {
            get
            {
                return _btnOpenPdf;
            }

            set
            {
                _btnOpenPdf = value;
            }
        }
        // Button OpenPerson
        public RadButton BtnOpenPerson
        {
            get
            {
                return _btnOpenPerson;
            }

            set
            {
                _btnOpenPerson = value;
            }
        }

        // Button Organigram
        public RadButton BtnOrganigram
        {
            get
            {
                return _btnOrganigram;
            }

            set
            {
                _btnOrganigram = value;
            }
        }

        // Button Print
        public RadButton BtnPrint
        {
            get
            {
                return _btnPrint;
            }

            set
            {
                _btnPrint = value;
            }
        }
        // Button PrintGear
        public RadButton BtnPrintGear
        {
            get
            {
                return _btnPrintGear;
            }

            set
            {
                _btnPrintGear = value;
            }
        }
        // Button Process
        public RadButton BtnProcess
        {
            get
            {
                return _btnProcess;
            }

            set
            {
                _btnProcess = value;
            }
        }
        // Button Refresh
        public RadButton BtnRefresh
        {
            get
            {
                return _btnRefresh;
            }

            set
            {
                _btnRefresh = value;
            }
        }

        // Button RemoveUser
        public RadButton BtnRemoveUser
        {
            get
            {
                return _btnRemoveUser;
            }

            set
            {
                _btnRemoveUser = value;
            }
        }

        // Button Save
        public RadButton BtnSave
        {
            // Reset enables this button along with the rest, so a view that wants Save shown but
            // disabled must set IsEnabled after calling Reset, not before.
            get
            {
                return _btnSave;
            }

            set
            {
                _btnSave = value;
            }
        }
        // Button SavePdf
        public RadButton BtnSavePdf
        {
            get
            {
                return _btnSavePdf;
            }

            set
            {
                _btnSavePdf = value;
            }
        }
        // Button Scanner
        public RadButton BtnScanner
        {
            get
            {
                return _btnScanner;
            }

            set
            {
                _btnScanner = value;
            }
        }
        // Button Sms
        public RadButton BtnSms
        {
            get
            {
                return _btnSms;
            }

            set
            {
                _btnSms = value;
            }
        }
        // Button Sort
        public RadButton BtnSort
        {
            get
            {
                return _btnSort;
            }

            set
            {
                _btnSort = value;
            }
        }
        // Button Sync
        public RadButton BtnSync
        {
            get
            {
                return _btnSync;
            }

            set
            {
                _btnSync = value;
            }
        }
        // Button TableEdit
        public RadButton BtnTableEdit
        {
            get
            {
                return _btnTableEdit;
            }

            set
            {
                _btnTableEdit = value;
            }
        }
        // Button Travel
        public RadButton BtnTravel
        {
            get
            {
                return _btnTravel;
            }

            set
            {
                _btnTravel = value;
            }
        }

        // Button UnionUser
        public RadButton BtnUnionUser
        {
            get
            {
                return _btnUnionUser;
            }

            set
            {
                _btnUnionUser = value;
            }
        }
        // Button Unlock
        public RadButton BtnUnlock
        {
            get
            {
                return _btnUnlock;
            }

            set
            {
                _btnUnlock = value;
            }
        }
        // Button UserInfo
        public RadButton BtnUserInfo
        {
            get
            {
                return _btnUserInfo;
            }

            set
            {
                _btnUserInfo = value;
            }
        }

        // Button Home; its visibility follows the page factory's home page, so Reset leaves it as it is.
        public RadButton BtnHome
        {
            // Reset leaves its enabled state alone as well, so a home button disabled by one owner
            // stays disabled for the next.
            get
            {
                return _btnHome;
            }

            set
            {
                _btnHome = value;
            }
        }

        /// <summary>
        /// Toolbar MENU
        /// </summary>
        public RadMenu BtnMenu
        {
            get
            {
                // Returns the shared RadMenu; nothing here clears its items, so items one view
                // adds are still there for the next owner.
                return _btnMenu;
            }

            set
            {
                _btnMenu = value;
            }
        }

        /// <summary>
        /// Toolbar Beschriftung Jahr
        /// </summary>
        public Telerik.Windows.Controls.Label LblJahr
        {
            get
            {
                // Paired with DateJahr. Reset touches neither, so the visibility of both carries
                // over between owners.
                return _lblJahr;
            }

            set
            {
                _lblJahr = value;
            }
        }

        /// <summary>
        /// Toolbar Jahr
        /// </summary>
        public RadDateTimePicker DateJahr
        {
            get
            {
                // The picker's selected value is not linked to AktJahr in this class; to get the
                // year a user chose, read the picker, not AktJahr.
                return _dateJahr;
            }

            set
            {
                _dateJahr = value;
            }
        }

        /// <summary>
        /// Aktuelles Datum
        /// </summary>
        public DateTime AktJahr { get; set; }

        /// <summary>
        /// Toolbar PublicBusyIndicator
        /// </summary>
        public RadBusyIndicator MyBusyIndicator
        {
            get
            {
                // Shared indicator. As a WPF control it can only be changed on the thread that
                // created it; setting IsBusy from another thread throws.
                return _myBusyIndicator;
            }

            set
            {
                // A replacement indicator starts from its own defaults; no busy state or content
                // is copied from the instance it replaces.
                _myBusyIndicator = value;
            }
        }
    }


}
