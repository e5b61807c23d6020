/*
 * Dialog for creating or editing one folder record. The constructor takes the model and a folder
 * and binds the dialog to itself, and on load the cursor goes to the German designation box. On
 * save, a folder that has no parent number yet gets the chosen parent folder's number if the
 * parent option is ticked, and 0 otherwise. The folder then goes to the model's SaveAblageFolder
 * and the dialog closes. Setting ParentFolder also refreshes the parent-folder label.
 */
using System.Windows;
using drateTro.AblageModel;
using drateTro.GlobalPages;
using privoRo.Ablage;
using Telerik.Windows.Controls;

namespace drateTro.AblagePages
{
    public partial class DlgAblageFolder : MyRadWindowBase
    {
        #region Fields

        private readonly ModelAblageMain _model;
        private bool _isParentFolder;

        private DataAblageFolder _aktFolder;
        private DataAblageQueryFolder _parentFolder;

        #endregion Fields

        #region Constructors

        public DlgAblageFolder(ModelAblageMain model, DataAblageFolder aktFolder)
        {
            _model = model;
            // A null folder is replaced by an empty one, so bindings and the save path always have
            // an object to work on.
            AktFolder = aktFolder ?? new DataAblageFolder();
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            DataContext = this;
            Loaded += DlgAblageFolder_Loaded;
        }

        #endregion Constructors

        #region Methods

        private void DlgAblageFolder_Loaded(object sender, RoutedEventArgs e)
        {
            TbBezeichnungDeutsch.Focus();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // An existing parent number is kept. Example: with 0 here, the option ticked and a
            // parent folder numbered 17, the folder gets 17. With the option unticked it stays 0.
            if (AktFolder.FkAblageFolderParentLfdNr == 0)
            {
                AktFolder.FkAblageFolderParentLfdNr = IsParentFolder && ParentFolder != null ? ParentFolder.AblageFolderLfdNr : 0;
            }

            _model.SaveAblageFolder(AktFolder);
            Close();
        }

        public string LabelUseParentFolder
        {
            // Empty without a parent folder. Otherwise it is the first resource text, the parent's
            // Bezeichnung and the second resource text, joined by single spaces.
            get => ParentFolder != null ? (Application.Current.FindResource("GlobalLabel-UnterordnerVon") as string) + " " + ParentFolder.Bezeichnung + " " + (Application.Current.FindResource("GlobalLabel-anlegen") as string) : "";
            set { }
        }
        public bool IsParentFolder
        {
            get => _isParentFolder;
            set => SetProperty(ref _isParentFolder, value);
        }

        public DataAblageFolder AktFolder
        {
            get => _aktFolder;
            set => SetProperty(ref _aktFolder, value);
        }

        public DataAblageQueryFolder ParentFolder
        {
            get => _parentFolder;
            set
            {
                // The label is announced again only when the parent folder really changed.
                if (!SetProperty(ref _parentFolder, value))
                    return;

                OnPropertyChanged("LabelUseParentFolder");
            }
        }

        #endregion Methods
    }
}
