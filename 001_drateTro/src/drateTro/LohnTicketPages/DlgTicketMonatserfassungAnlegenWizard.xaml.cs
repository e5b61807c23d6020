/*
 * Runs a four-step wizard dialog that creates a monthly-entry ticket: choose a certificate type,
 * fill in the certificate form, attach up to two PDF files, and enter a processing note. The
 * dialog builds one view model per step and hands them to a GenericWizard. On certain forward step
 * changes it copies data from one step to the next or into the ticket model. When the wizard
 * completes, it gathers every step's data into ModelTicketMonatserfassungAnlegenWizard and creates
 * the ticket. The upload step reads the chosen files fully into memory and opens a document viewer
 * for each one, which may replace the stored bytes and metadata.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnTicketModel;
using drateTro.Session;
using drateTro.UserControls.Wizard;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Tickets;
using Microsoft.Win32;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Data;

namespace drateTro.LohnTicketPages;

public partial class DlgTicketMonatserfassungAnlegenWizard : MyRadWindowBase
{
    #region Members

    /// <summary>
    /// Created in the constructor but initialised only in the Loaded handler; the step view models
    /// read its tables after Init has run.
    /// </summary>
    private ModelTicketMonatserfassungAnlegenWizard _model;

    #endregion Members

    //========================================================================================================================
    #region Properties

    public DataLohnMonatsdatenVorerfassungTicketShort AktTicket => _model.AktTicketShort;
    #endregion Properties

    //========================================================================================================================
    #region Constructor

    public DlgTicketMonatserfassungAnlegenWizard(int lohnMonatsdatenVorerfassungContainerLfdNr) : base()
    {
        InitializeComponent();

        // The container number passed by the caller goes straight to the model; the dialog itself
        // does nothing else with it.
        _model = new ModelTicketMonatserfassungAnlegenWizard(lohnMonatsdatenVorerfassungContainerLfdNr);

        DataContext = _backgroundModel;

        // Setup that needs the model's data waits for Loaded; the constructor only creates the
        // model.
        Loaded += DlgTicketMonatserfassungAnlegenWizard_Loaded;
    }

    #endregion Constructor

    //========================================================================================================================
    #region Methods

    private void DlgTicketMonatserfassungAnlegenWizard_Loaded(object sender, RoutedEventArgs e)
    {
        // Must run before the step list below, which reads TableTicketStamm and TableDokumenttypen
        // from the model.
        _model.Init();

        // GenericWizard instanziieren
        var wizard = FindName("GenericWizard") as GenericWizard;
        // If the XAML holds no element named GenericWizard, a new wizard is created and replaces
        // the whole window content.
        if (wizard == null)
        {
            wizard = new GenericWizard();
            Content = wizard;
        }

        // Steps definieren
        var steps = new List<IWizardStep>
        {
            new TicketWizardStep(MyGlobal.GetTranslation("GlobalHeader-Bescheinigungsart"), new BescheinigungsartViewModel(_model.TableTicketStamm)),
            new TicketWizardStep(MyGlobal.GetTranslation("GlobalHeader-BescheinigungAusfuellen"), new BescheinigungAusfuellenViewModel(new DataBridalorTicketStammClient())),
            new TicketWizardStep(MyGlobal.GetTranslation("GlobalHeader-UploadDocuments"), new DokumentUploadViewModel(_model.TableDokumenttypen)),
            new TicketWizardStep(MyGlobal.GetTranslation("GlobalHeader-Bearbeitungshinweis"), new BearbeitungshinweiseViewModel(MyGlobal.GetTranslation("GlobalHeader-BearbeitungshinweisEingeben")))
         };

        // Steps zum Wizard hinzufügen
        wizard.SetSteps(steps);

        wizard.SetLayout(WizardLayout.Vertical, string.Empty, 300);

        // StepChanged moves data between steps as the user goes forward, WizardCompleted builds
        // the ticket, and cancel closes the dialog with DialogResult false.
        wizard.StepChanged += Wizard_StepChanged;
        wizard.WizardCompleted += Wizard_WizardCompleted;
        wizard.WizardCanceled += (s, ev) =>
        {
            DialogResult = false;
            Close();
        };
    }

    /// <summary>
    /// Reacts only to single forward moves between neighbouring steps (0→1, 1→2, 2→3); going back
    /// triggers no copying. Step indexes follow the order of the step list built in the Loaded
    /// handler.
    /// </summary>
    private void Wizard_StepChanged(object? sender, WizardStepChangedEventArgs e)
    {
        var wizard = sender as GenericWizard;
        if (e.PreviousStepIndex == 0 && e.CurrentStepIndex == 1)
        {
            var stepData1 = wizard.GetStepData<BescheinigungsartViewModel>(0);
            var stepData = stepData1.TableArtTicketStamm.FirstOrDefault();
            var stepData2 = wizard.GetStepData<BescheinigungAusfuellenViewModel>(1);
            // The chosen type goes into the form step; BescheinigungArtTemplateSelector picks its
            // template from SelectedArt. With no selection it becomes Unbekannt, which falls to
            // the selector's default case and gives NotFound_Template.
            stepData2.SelectedArt = stepData1.SelectedArtTicketStamm == null ? DataBridalorTicket.eArtTicket.Unbekannt : stepData1.SelectedArtTicketStamm.ArtTicket;
        }
        else if (e.PreviousStepIndex == 1 && e.CurrentStepIndex == 2)
        {
            var stepData = wizard.GetStepData<BescheinigungAusfuellenViewModel>(1);
            // Copies the form into the model when leaving the form step; the completion handler
            // copies it again, so the model ends up with the final form state either way.
            _model.AktArbeitsbescheinigung.CopyFrom(stepData.AktArbeitsbescheinigung);

        }
        else if (e.PreviousStepIndex == 2 && e.CurrentStepIndex == 3)
        {

            DokumentUploadViewModel stepData = wizard.GetStepData<DokumentUploadViewModel>(2);

            if (stepData.Files.Count > 0)
            {
                FileItem file1 = stepData.Files[0];

            }

        }
        return;
    }

    // Verarbeitung bei Wizard-Vollendung
    private void Wizard_WizardCompleted(object sender, WizardCompletedEventArgs e)
    {
        // Bekommt Zugriff auf alle Daten
        var wizard = sender as GenericWizard;
        // With no GenericWizard sender, nothing is saved and the dialog stays open.
        if (wizard != null)
        {
            BescheinigungsartViewModel stepData1 = wizard.GetStepData<BescheinigungsartViewModel>(0);

            BescheinigungAusfuellenViewModel stepData = wizard.GetStepData<BescheinigungAusfuellenViewModel>(1);

            DokumentUploadViewModel stepData2 = wizard.GetStepData<DokumentUploadViewModel>(2);

            BearbeitungshinweiseViewModel stepData3 = wizard.GetStepData<BearbeitungshinweiseViewModel>(3);

            _model.ArtTicket = stepData.SelectedArt;
            // The ticket type is taken from step 0's selection again, so the result holds even if
            // the user never passed step 0→1 with a selection; a null selection becomes Unbekannt.
            _model.AktTicket.ArtTicket = stepData1.SelectedArtTicketStamm == null ? DataBridalorTicket.eArtTicket.Unbekannt : stepData1.SelectedArtTicketStamm.ArtTicket;
            _model.AktArbeitsbescheinigung.CopyFrom(stepData.AktArbeitsbescheinigung);
            _model.AktKommentar.Message = stepData3.Bearbeitungshinweis;

            // Only the first two files are passed, which matches the upload step's limit of two;
            // missing positions are passed as null.
            FileItem stepData2AktFile1 = stepData2.Files.Count > 0 ? stepData2.Files[0] : null;
            FileItem stepData2AktFile2 = stepData2.Files.Count > 1 ? stepData2.Files[1] : null;
            _model.CreateTicket(stepData2AktFile1, stepData2AktFile2);

            // Setting DialogResult to true tells the caller of ShowDialog that a ticket was
            // created.
            DialogResult = true;
            Close();
        }
    }

    #endregion Methods
}

/// <summary>
/// Wraps a step title and a view model. GetStepData and GetStepContent return the same object, so
/// the wizard's typed GetStepData calls get back the view models built in the Loaded handler.
/// </summary>
public class TicketWizardStep : IWizardStep
{
    private object _content;

    public object GetStepData() => _content;

    public string Title { get; }
    public TicketWizardStep(string title, object content)
    {
        Title = title;
        _content = content;
    }

    public object GetStepContent() => _content;

    public void OnStepEnter() { }

    public void OnStepExit() { }

    /// <summary>
    /// Because ValidateStep always returns true, the wizard never stops the user on a step.
    /// </summary>
    public bool ValidateStep() => true; // Keine Validierung benötigt

    public string GetValidationError() => null;
}


/// <summary>
/// Holds the free-text note from the last step; the completion handler copies it into the model's
/// comment.
/// </summary>
public class BearbeitungshinweiseViewModel : BindableBase
{
    private string _title;
    private string _bearbeitungsHinweis;

    public BearbeitungshinweiseViewModel(string title)
    {
        Title = title;
        // Starts as an empty string, so the comment gets "" rather than null when nothing is
        // typed.
        Bearbeitungshinweis = "";
    }

    public string Title
    {
        get => _title;
        set => SetProperty(ref _title, value);
    }

    public string Bearbeitungshinweis
    {
        get => _bearbeitungsHinweis;
        set => SetProperty(ref _bearbeitungsHinweis, value);
    }
}

public class BescheinigungAusfuellenViewModel : BindableBase
{
    private DataBridalorTicket.eArtTicket _artTicket;
    private string _title;
    private DataBridalorTicketFormArbeitsbescheinigung _aktArbeitsbescheinigung;

    /// <summary>
    /// SelectedArt starts from the passed client's ArtTicket, or Unbekannt for null; the 0→1 step
    /// change then overwrites it with the type chosen in step 0.
    /// </summary>
    public BescheinigungAusfuellenViewModel(DataBridalorTicketStammClient ticketStammClient)
    {
        Title = MyGlobal.GetTranslation("GlobalHeader-FormularArbeitsbescheinigung");

        AktArbeitsbescheinigung = new DataBridalorTicketFormArbeitsbescheinigung();
        SelectedArt = ticketStammClient == null ? DataBridalorTicket.eArtTicket.Unbekannt : ticketStammClient.ArtTicket;
        // The three combo-box lists are taken from static members of the form type, not built
        // here.
        TableArtKuendigung = DataBridalorTicketFormArbeitsbescheinigung.TableArtKuendigung;
        TableBeendigungDurch = DataBridalorTicketFormArbeitsbescheinigung.TableBeendigungDurch;
        TableKuendigungsschutzklage = DataBridalorTicketFormArbeitsbescheinigung.TableKuendigungsschutzklage;
    }

    public DataBridalorTicket.eArtTicket SelectedArt
    {
        get => _artTicket;
        set => SetProperty(ref _artTicket, value);
    }

    public DataBridalorTicketFormArbeitsbescheinigung AktArbeitsbescheinigung
    {
        get => _aktArbeitsbescheinigung;
        set => SetProperty(ref _aktArbeitsbescheinigung, value);
    }
    public string Title
    {
        get => _title;
        set => SetProperty(ref _title, value);
    }
    public List<DataCombobox<DataBridalorTicketFormArbeitsbescheinigung.eArtKuendigung>> TableArtKuendigung { get; }
    public List<DataCombobox<DataBridalorTicketFormArbeitsbescheinigung.eBeendigungDurch>> TableBeendigungDurch { get; }
    public List<DataCombobox<DataBridalorTicketFormArbeitsbescheinigung.eKuendigungsschutzklage>> TableKuendigungsschutzklage { get; }

}

/// <summary>
/// Handles the upload step. Files can be added by a single-select browse dialog or by dropping one
/// file at a time, are limited to MAX_FILES, must be 50 MB or smaller, and are read into memory in
/// full. Each added file is shown right away in the document viewer.
/// </summary>
public class DokumentUploadViewModel : BindableBase
{
    private const int MAX_FILES = 2;

    private RadObservableCollection<FileItem> _files;

    private bool _canUpload;
    private string _title;

    public RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttypen { get; }

    public DokumentUploadViewModel(RadObservableCollection<DataLohnBridalorDokumenttyp> tableDokumenttypen)
    {
        TableDokumenttypen = tableDokumenttypen;

        Title = MyGlobal.GetTranslation("LohnTicket-DokumenteHochladen");
        Files = new RadObservableCollection<FileItem>();

        // Only changes to the collection itself recompute CanUpload and raise change events for
        // the derived properties; changing IsUploading on an item does not refresh CanUpload.
        Files.CollectionChanged += (s, e) =>
        {
            CanUpload = Files.Count > 0 && Files.All(f => !f.IsUploading);
            OnPropertyChanged(nameof(HasFiles));
            OnPropertyChanged(nameof(HasMaxFilesReached));
            OnPropertyChanged(nameof(FileCountInfo));
        };

        CommandBrowseFiles = ReactiveCommand.Create((object o) =>
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Multiselect = false,
                Filter = "PDF Files (*.pdf)|*.pdf"
            };

            if (openFileDialog.ShowDialog() == true)
            {
                // Multiselect is false, so this loop sees one path at most.
                foreach (string filePath in openFileDialog.FileNames)
                {
                    // AddFile returns null when it rejects a file; OpenDocumentViewer then does
                    // nothing because of its null check.
                    var new_file = AddFile(filePath);
                    // Dokumentvorschau sofort öffnen
                    OpenDocumentViewer(new_file);
                }
            }
        });
        CommandRemoveFileCommand = ReactiveCommand.Create((object o) =>
        {
            FileItem fileToRemove = o as FileItem;
            // Returns without doing anything if the command parameter is not a FileItem, for
            // example when it is null.
            if (fileToRemove == null) { return new ReactiveUI.Primitives.RxVoid(); }

            Files.Remove(fileToRemove);
            return new ReactiveUI.Primitives.RxVoid();
        });


        CommandLoadedUploadArea = ReactiveCommand.Create((object o) =>
        {
            var border = o as Border;
            if (border == null) { return new ReactiveUI.Primitives.RxVoid(); }
            // Stores the drop-area border so UpdateDropAreaVisual can restyle it; until this
            // command runs, the visual updates do nothing.
            BorderUploadArea = border;

            return new ReactiveUI.Primitives.RxVoid();
        });

        CommandOnDragOver = ReactiveCommand.Create((object o) =>
        {
            var e = o as DragEventArgs;
            if (e == null) { return new ReactiveUI.Primitives.RxVoid(); }

            // Every drag-over is marked handled: file drops show the copy cursor and anything else
            // shows the no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effects = DragDropEffects.Copy;
                e.Handled = true;
            }
            else
            {
                e.Effects = DragDropEffects.None;
                e.Handled = true;
            }

            return new ReactiveUI.Primitives.RxVoid();
        });

        CommandOnDrop = ReactiveCommand.Create((object o) =>
        {
            var e = o as DragEventArgs;
            if (e == null) { return new ReactiveUI.Primitives.RxVoid(); }

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                HandleDrop(files);
                // The highlight set on drag-enter is removed after a drop whether or not
                // HandleDrop added the file.
                UpdateDropAreaVisual(false);
                e.Handled = true;
            }

            return new ReactiveUI.Primitives.RxVoid();
        });

        CommandOnDragEnter = ReactiveCommand.Create((object o) =>
        {
            var e = o as DragEventArgs;
            if (e == null) { return new ReactiveUI.Primitives.RxVoid(); }

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effects = DragDropEffects.Copy;
                UpdateDropAreaVisual(true);
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
            e.Handled = true;

            return new ReactiveUI.Primitives.RxVoid();
        });

        CommandOnDragLeave = ReactiveCommand.Create((object o) =>
        {
            var e = o as DragEventArgs;
            if (e == null) { return new ReactiveUI.Primitives.RxVoid(); }

            UpdateDropAreaVisual(false);
            e.Handled = true;

            return new ReactiveUI.Primitives.RxVoid();
        });
    }

    // Hilfsmethode: Drop-Bereich visuell aktualisieren
    private void UpdateDropAreaVisual(bool isDragging)
    {
        // Does nothing if the border has not been captured yet by CommandLoadedUploadArea.
        if (BorderUploadArea != null)
        {
            if (isDragging)
            {
                BorderUploadArea.BorderBrush = (SolidColorBrush)new BrushConverter().ConvertFrom("#4A90E2"); // Primary blue
                BorderUploadArea.BorderThickness = new Thickness(3);
                BorderUploadArea.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#F0F8FF"); // Light blue background
            }
            else
            {
                BorderUploadArea.BorderBrush = (SolidColorBrush)new BrushConverter().ConvertFrom("#DDDDDD"); // Light gray border
                BorderUploadArea.BorderThickness = new Thickness(2);
                BorderUploadArea.Background = (SolidColorBrush)Brushes.White; // White background
            }
        }
    }
    // Hilfsmethode: Dokumentvorschau öffnen
    private void OpenDocumentViewer(FileItem fileItem)
    {
        // Null items (rejected by AddFile) and items without content are skipped.
        if (fileItem?.Content != null)
        {

            // Pre-fills the document with the current date and time, the first day of the current
            // month as the entry period, the employee from MySession, the file name, and PDF as
            // the format.
            DataDmsDocumentLohn richtigerDMSTyp = new DataDmsDocumentLohn
            {
                DatumDokument = DateTime.Now,
                ZeitraumMonatserfassung = DateTime.Now.BeginOfMonth(),
                MandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr,
                Dateiname = fileItem.FileName,
                Dateiformat = MyGlobalEnums.eDateiformat.Pdf,
            };


            DlgBridalorDocumentViewer dlg = new DlgBridalorDocumentViewer(
                TableDokumenttypen.ToList(),
                richtigerDMSTyp,
                fileItem.Content,
                false,
                false);
            // Modal: the add that opened the viewer finishes only after it is closed.
            dlg.ShowDialog();
            if (dlg?.DocumentViewerEventHandlerArgsResult != null)
            {
                if (dlg.DocumentViewerEventHandlerArgsResult != null)
                {
                    // Only a result that carries a DmsDocumentLohn updates the item; otherwise it
                    // keeps the bytes read from disk and DmsDocumentLohn stays null.
                    if (dlg.DocumentViewerEventHandlerArgsResult.DmsDocumentLohn != null)
                    {
                        fileItem.DmsDocumentLohn = dlg.DocumentViewerEventHandlerArgsResult.DmsDocumentLohn;
                        // The item's content is replaced with the viewer's byte array, so the
                        // ticket is created from what the viewer returned, not from the original
                        // file.
                        fileItem.Content = dlg.DocumentViewerEventHandlerArgsResult.ByteArray;
                    }
                }
            }

        }
    }


    public string Title
    {
        get => _title;
        set => SetProperty(ref _title, value);
    }

    public ReactiveCommand<object, ReactiveUI.Primitives.RxVoid> CommandLoadedUploadArea { get; }
    public ReactiveCommand<object, ReactiveUI.Primitives.RxVoid> CommandOnDrop { get; }
    public ReactiveCommand<object, ReactiveUI.Primitives.RxVoid> CommandOnDragOver { get; }
    public ReactiveCommand<object, ReactiveUI.Primitives.RxVoid> CommandOnDragEnter { get; }
    public ReactiveCommand<object, ReactiveUI.Primitives.RxVoid> CommandOnDragLeave { get; }
    public ReactiveCommand<object, ReactiveUI.Primitives.RxVoid> CommandRemoveFileCommand { get; }

    public ReactiveCommand<object, ReactiveUI.Primitives.RxVoid> CommandBrowseFiles { get; }

    public Border BorderUploadArea { get; private set; }

    public RadObservableCollection<FileItem> Files
    {
        get => _files;
        set
        {
            _files = value;
            OnPropertyChanged(nameof(Files));
            OnPropertyChanged(nameof(HasFiles));
        }
    }

    public bool CanUpload
    {
        get => _canUpload;
        private set
        {
            _canUpload = value;
            OnPropertyChanged(nameof(CanUpload));
        }
    }

    /// <summary>
    /// The null-conditional comparison yields false when Files is null, and the same holds for
    /// HasMaxFilesReached.
    /// </summary>
    public bool HasFiles => Files?.Count > 0;

    public bool HasMaxFilesReached => Files?.Count >= MAX_FILES;

    /// <summary>
    /// For example, with one file this shows "1/2 Dateien"; when Files is null the count is 0.
    /// </summary>
    public string FileCountInfo => $"{Files?.Count ?? 0}/{MAX_FILES} Dateien";

    // Drag & Drop Handler
    public void HandleDrop(string[] files)
    {
        // A drop of several files is refused as a whole with a message; nothing is added.
        if (files.Length > 1)
        {
            MessageBox.Show(
                "Beim Drag & Drop kann nur eine Datei gleichzeitig verarbeitet werden.\n" +
                "Bitte ziehen Sie die Dateien einzeln in den Bereich oder verwenden Sie den \"Durchsuchen\"-Button für mehrere Dateien.",
                "Eine Datei pro Drag & Drop",
                MessageBoxButton.OK,
                MessageBoxImage.Information);
            return;
        }

        // For example, with two files already present, remainingSlots is 0 and the warning is
        // shown before any file is looked at.
        int remainingSlots = MAX_FILES - Files.Count;

        if (remainingSlots <= 0)
        {
            MessageBox.Show(
                $"Maximal {MAX_FILES} Dateien können hochgeladen werden.",
                "Maximale Anzahl erreicht",
                MessageBoxButton.OK,
                MessageBoxImage.Warning);
            return;
        }

        // Immer nur die erste Datei
        string filePath = files[0];

        // Paths that do not exist or do not end in .pdf (compared without regard to case) are
        // ignored with no message.
        if (File.Exists(filePath) && string.Equals(Path.GetExtension(filePath), ".pdf", StringComparison.OrdinalIgnoreCase))
        {
            FileItem new_file = AddFile(filePath);
            // Dokumentvorschau sofort öffnen
            OpenDocumentViewer(new_file);
        }
    }

    private FileItem AddFile(string filePath)
    {
        // Checked again here because the browse command reaches AddFile without going through
        // HandleDrop.
        if (Files.Count >= MAX_FILES)
        {
            MessageBox.Show(
                $"Maximal {MAX_FILES} Dateien können hochgeladen werden.",
                "Maximale Anzahl erreicht",
                MessageBoxButton.OK,
                MessageBoxImage.Warning);
            return null;
        }

        var fileInfo = new FileInfo(filePath);

        // Dateigröße prüfen (Max 50 MB)
        if (fileInfo.Length > 50 * 1024 * 1024)
        {
            MessageBox.Show(
                "Die Datei ist zu groß. Maximal 50 MB sind erlaubt.",
                "Datei zu groß",
                MessageBoxButton.OK,
                MessageBoxImage.Warning);
            return null;
        }

        // Prüfe ob Datei bereits vorhanden
        if (Files.Any(f => f.FilePath == filePath))
            return null;

        FileItem fileItem = new FileItem
        {
            FileName = fileInfo.Name,
            FilePath = filePath,
            FileSize = FormatFileSize(fileInfo.Length),
            FileExtension = fileInfo.Extension.ToUpper().TrimStart('.'),
            IconColor = GetFileColor(fileInfo.Extension),
            IsUploading = false,
            UploadProgress = 0,
            Content = File.ReadAllBytes(filePath)
        };

        Files.Add(fileItem);
        return fileItem;
    }

    /// <summary>
    /// Divides by 1024 until the value is below 1024 or the largest unit, GB, is reached. For
    /// example, 1,536,000 bytes becomes 1500 KB and then 1.46 MB, shown as "1.46 MB"; 512 bytes
    /// stays "512 B".
    /// </summary>
    private string FormatFileSize(long bytes)
    {
        string[] sizes = { "B", "KB", "MB", "GB" };
        double len = bytes;
        int order = 0;
        while (len >= 1024 && order < sizes.Length - 1)
        {
            order++;
            len = len / 1024;
        }

        // The "0.##" format keeps at most two decimals and drops trailing zeros, so 2.50 is shown
        // as "2.5".
        return $"{len:0.##} {sizes[order]}";
    }

    private string GetFileColor(string extension)
    {
        // Only PDFs can be picked or dropped, but other types still map to colours here.
        return extension.ToLower() switch
        {
            ".pdf" => "#DC3545",
            ".doc" or ".docx" => "#4A90E2",
            ".xls" or ".xlsx" => "#28A745",
            ".ppt" or ".pptx" => "#FD7E14",
            _ => "#6C757D"
        };
    }
}

/// <summary>
/// Holds display data for one uploaded file, the bytes that are sent, and the metadata returned by
/// the document viewer.
/// </summary>
public class FileItem : BindableBase
{
    private string _fileName;
    private string _filePath;
    private string _fileSize;
    private string _fileExtension;
    private string _iconColor;
    private bool _isUploading;
    private int _uploadProgress;

    public string FileName
    {
        get => _fileName;
        set => SetProperty(ref _fileName, value);
    }

    public string FilePath
    {
        get => _filePath;
        set => SetProperty(ref _filePath, value);
    }

    public string FileSize
    {
        get => _fileSize;
        set => SetProperty(ref _fileSize, value);
    }

    public string FileExtension
    {
        get => _fileExtension;
        set => SetProperty(ref _fileExtension, value);
    }

    public string IconColor
    {
        get => _iconColor;
        set => SetProperty(ref _iconColor, value);
    }

    public bool IsUploading
    {
        get => _isUploading;
        set => SetProperty(ref _isUploading, value);
    }

    public int UploadProgress
    {
        get => _uploadProgress;
        set => SetProperty(ref _uploadProgress, value);
    }

    /// <summary>
    /// Set only within this assembly; unlike the other properties, it raises no change
    /// notification.
    /// </summary>
    public DataDmsDocumentLohnAblageFile DmsDocumentLohn { get; internal set; }
    public byte[] Content { get; internal set; }
}
#region Templates

/// <summary>
/// Holds step 0's choice of certificate type.
/// </summary>
public class BescheinigungsartViewModel : BindableBase
{

    private DataBridalorTicketStammClient _selectedArtTicketStamm;

    public BescheinigungsartViewModel(IEnumerable<DataBridalorTicketStammClient> artTicketStammClient)
    {
        // Only ticket master entries flagged IsWizardFormular are offered; they are copied into
        // the collection once, when the view model is built.
        TableArtTicketStamm = new RadObservableCollection<DataBridalorTicketStammClient>(artTicketStammClient.Where(x => x.IsWizardFormular));
    }

    public RadObservableCollection<DataBridalorTicketStammClient> TableArtTicketStamm { get; set; }

    public DataBridalorTicketStammClient SelectedArtTicketStamm
    {
        get => _selectedArtTicketStamm;
        set => SetProperty(ref _selectedArtTicketStamm, value);
    }
}

public class BescheinigungArtTemplateSelector : DataTemplateSelector
{
    public DataTemplate BescheinigungArbeitsamt_Template { get; set; }
    public DataTemplate BescheinigungKrankengeld_Template { get; set; }
    public DataTemplate BescheinigungSonstiges_Template { get; set; }
    public DataTemplate NotFound_Template { get; set; }

    /// <summary>
    /// Chooses the form template from the form step's SelectedArt. Items that are not a
    /// BescheinigungAusfuellenViewModel go to the base selector, and any type other than the three
    /// listed, Unbekannt included, gets NotFound_Template.
    /// </summary>
    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
        var choice = item as BescheinigungAusfuellenViewModel;
        if (choice == null)
            return base.SelectTemplate(item, container);

        switch (choice.SelectedArt)
        {
            case DataBridalorTicket.eArtTicket.BescheinigungArbeitsamt:
                return BescheinigungArbeitsamt_Template;
            case DataBridalorTicket.eArtTicket.BescheinigungKrankengeld:
                return BescheinigungKrankengeld_Template;
            case DataBridalorTicket.eArtTicket.BescheinigungSonstiges:
                return BescheinigungSonstiges_Template;
            default:
                return NotFound_Template;
        }
    }
}
#endregion Templates
