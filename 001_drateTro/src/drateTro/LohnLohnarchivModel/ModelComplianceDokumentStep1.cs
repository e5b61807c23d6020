/*
 * Holds the state and commands for choosing how a compliance document is distributed, where it
 * comes from, its subject and message, and at most one attached PDF. Files arrive either from a
 * file dialog or by drag and drop onto a Border that the view hands over through
 * CommandLoadedUploadArea. Both paths funnel into AddFile, which enforces the file limit, a 50 MB
 * cap and a duplicate-path check before reading the whole file into a ComplianceFileItem. With
 * type Unterschrift and a file present, a placement dialog receives that file's bytes and returns
 * a signature rectangle and page. Derived flags are computed on read and refreshed by explicit
 * notifications from setters and from the Files CollectionChanged handler.
 */
using drateTro.UserControls;
using privoRo.Global;
using privoRo.Lohn;
using Microsoft.Win32;
using ReactiveUI;
using ReactiveUI.Primitives;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Data;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelComplianceDokumentStep1 : ModelLohnarchivBase
    {
        public enum eVerteilungstyp { Unterschrift, Kenntnis, Ablage }
        public enum eUploadQuelle { Datei, Dokumentvorlage }
        /// <summary>
        /// Upper bound on Files, checked in HandleDrop and AddFile and shown in FileCountInfo and
        /// the warnings, so changing it changes the "n/1" text and the messages as well.
        /// </summary>
        private const int MAX_FILES = 1;

        // ════════════════════════════════════════════════════════════════════
        //  Push-Nachricht
        // ════════════════════════════════════════════════════════════════════

        private bool _sendPushNachricht;
        public bool SendPushNachricht
        {
            get => _sendPushNachricht;
            set => SetProperty(ref _sendPushNachricht, value);
        }

        private string _pushNachrichtText;
        public string PushNachrichtText
        {
            get => _pushNachrichtText;
            set => SetProperty(ref _pushNachrichtText, value);
        }

        /// <summary>
        /// Has no backing field and is computed on each read, so the SelectedVerteilungstyp setter
        /// raises its notification. It is true for Unterschrift and Kenntnis and false for Ablage.
        /// </summary>
        public bool IsPushNachrichtVisible => IsUnterschrift || IsKenntnis;

        // ════════════════════════════════════════════════════════════════════
        //  Upload-Quelle
        // ════════════════════════════════════════════════════════════════════

        private eUploadQuelle _selectedUploadQuelle;
        public eUploadQuelle SelectedUploadQuelle
        {
            get => _selectedUploadQuelle;
            set
            {
                // Besides its own notification, the setter raises both radio-style flags so the
                // two bound controls re-read their state.
                SetProperty(ref _selectedUploadQuelle, value);
                OnPropertyChanged(nameof(IsUploadFile));
                OnPropertyChanged(nameof(IsUploadTemplate));
            }
        }
        public bool IsUploadFile
        {
            get => _selectedUploadQuelle == eUploadQuelle.Datei;
            // Setting false is ignored. When a bound radio button is unchecked because its sibling
            // was checked, only the sibling's true assignment decides the new source.
            set { if (value) SelectedUploadQuelle = eUploadQuelle.Datei; }
        }
        public bool IsUploadTemplate
        {
            get => _selectedUploadQuelle == eUploadQuelle.Dokumentvorlage;
            set { if (value) SelectedUploadQuelle = eUploadQuelle.Dokumentvorlage; }
        }

        // ════════════════════════════════════════════════════════════════════
        //  Verteilungstyp
        // ════════════════════════════════════════════════════════════════════

        private eVerteilungstyp _selectedVerteilungstyp;
        public eVerteilungstyp SelectedVerteilungstyp
        {
            get => _selectedVerteilungstyp;
            set
            {
                // Each property derived from the type is notified by hand here. A new derived
                // property must be added to this list, or the view keeps showing its stale value.
                SetProperty(ref _selectedVerteilungstyp, value);
                OnPropertyChanged(nameof(IsUnterschrift));
                OnPropertyChanged(nameof(IsKenntnis));
                OnPropertyChanged(nameof(IsAblage));
                OnPropertyChanged(nameof(IsSignaturePlacementRequired));
                OnPropertyChanged(nameof(IsPushNachrichtVisible));
            }
        }
        public bool IsUnterschrift
        {
            get => _selectedVerteilungstyp == eVerteilungstyp.Unterschrift;
            // This uses the same true-only pattern as IsUploadFile, and all three getters compare
            // one field, so exactly one of the three flags reads true.
            set { if (value) SelectedVerteilungstyp = eVerteilungstyp.Unterschrift; }
        }
        public bool IsKenntnis
        {
            get => _selectedVerteilungstyp == eVerteilungstyp.Kenntnis;
            set { if (value) SelectedVerteilungstyp = eVerteilungstyp.Kenntnis; }
        }
        public bool IsAblage
        {
            get => _selectedVerteilungstyp == eVerteilungstyp.Ablage;
            set { if (value) SelectedVerteilungstyp = eVerteilungstyp.Ablage; }
        }

        // ════════════════════════════════════════════════════════════════════
        //  Dokumentvorlage
        // ════════════════════════════════════════════════════════════════════

        private List<ComplianceDokumentvorlage> _availableVorlagen = new();
        public List<ComplianceDokumentvorlage> AvailableVorlagen
        {
            get => _availableVorlagen;
            set => SetProperty(ref _availableVorlagen, value);
        }

        private ComplianceDokumentvorlage _selectedVorlage;
        public ComplianceDokumentvorlage SelectedVorlage
        {
            get => _selectedVorlage;
            set => SetProperty(ref _selectedVorlage, value);
        }

        private bool _isUnterschriftAufVorschaudialog;
        public bool IsUnterschriftAufVorschaudialog
        {
            get => _isUnterschriftAufVorschaudialog;
            set => SetProperty(ref _isUnterschriftAufVorschaudialog, value);
        }

        /// <summary>
        /// Depends on both the type and Files, so it is notified from SelectedVerteilungstyp and
        /// from the Files CollectionChanged handler. For example, Unterschrift with one file gives
        /// true, and Kenntnis with one file gives false.
        /// </summary>
        public bool IsSignaturePlacementRequired => IsUnterschrift && HasFiles;

        private bool _isSignaturePlaced = false;
        /// <summary>
        /// Set to true only in CommandOpenSignaturePlacement after the placement dialog returns
        /// true.
        /// </summary>
        public bool IsSignaturePlaced
        {
            get => _isSignaturePlaced;
            set => SetProperty(ref _isSignaturePlaced, value);
        }

        private System.Windows.Rect _signatureRect;
        /// <summary>
        /// Holds the rectangle exactly as DlgSignaturePlatzierung returns it, and is written
        /// together with SignaturePageIndex.
        /// </summary>
        public System.Windows.Rect SignatureRect
        {
            get => _signatureRect;
            set => SetProperty(ref _signatureRect, value);
        }

        private int _signaturePageIndex;
        public int SignaturePageIndex
        {
            get => _signaturePageIndex;
            set => SetProperty(ref _signaturePageIndex, value);
        }

        // ════════════════════════════════════════════════════════════════════
        //  Betreff & Nachricht
        // ════════════════════════════════════════════════════════════════════

        private string _betreff;
        public string Betreff
        {
            get => _betreff;
            set => SetProperty(ref _betreff, value);
        }

        private string _nachricht;
        public string Nachricht
        {
            get => _nachricht;
            set => SetProperty(ref _nachricht, value);
        }

        // ════════════════════════════════════════════════════════════════════
        //  Upload
        // ════════════════════════════════════════════════════════════════════

        private List<DataComboboxAuswahl<int>> _tableDokumenttypAuswahl = new();
        public List<DataComboboxAuswahl<int>> TableDokumenttypAuswahl
        {
            get => _tableDokumenttypAuswahl;
            set => SetProperty(ref _tableDokumenttypAuswahl, value);
        }

        /// <summary>
        /// Starts at -1 and keeps that value until a binding writes an entry chosen from
        /// TableDokumenttypAuswahl.
        /// </summary>
        private int _selectedDokumenttypLfdNr = -1;
        public int SelectedDokumenttypLfdNr
        {
            get => _selectedDokumenttypLfdNr;
            set => SetProperty(ref _selectedDokumenttypLfdNr, value);
        }

        private string _beschreibungZieldokument = "";
        public string BeschreibungZieldokument
        {
            get => _beschreibungZieldokument;
            set => SetProperty(ref _beschreibungZieldokument, value);
        }

        private string _stichwort = "";
        public string Stichwort
        {
            get => _stichwort;
            set => SetProperty(ref _stichwort, value);
        }

        /// <summary>
        /// Set only in the constructor here. The CollectionChanged handler is attached to that
        /// instance, so the derived flags track adds and removes on it.
        /// </summary>
        private RadObservableCollection<ComplianceFileItem> _files;
        public RadObservableCollection<ComplianceFileItem> Files
        {
            get => _files;
            set
            {
                SetProperty(ref _files, value);
                OnPropertyChanged(nameof(HasFiles));
            }
        }

        /// <summary>
        /// With Files null, Count is null and the lifted comparison yields false. The same applies
        /// to &gt;= in HasMaxFilesReached.
        /// </summary>
        public bool HasFiles => Files?.Count > 0;
        public bool CanBrowseFiles => !HasFiles;
        public bool HasMaxFilesReached => Files?.Count >= MAX_FILES;
        /// <summary>
        /// For example, one attached file gives "1/1 Dateien", and a null Files counts as 0.
        /// </summary>
        public string FileCountInfo => $"{Files?.Count ?? 0}/{MAX_FILES} Dateien";
        /// <summary>
        /// Set by CommandLoadedUploadArea. It stays null until the view's Border has loaded, and
        /// while it is null UpdateDropAreaVisual does nothing.
        /// </summary>
        public Border BorderUploadArea { get; private set; }

        // Commands
        public ReactiveCommand<object, ReactiveUI.Primitives.RxVoid> CommandBrowseFiles { get; }
        public ReactiveCommand<object, ReactiveUI.Primitives.RxVoid> CommandRemoveFileCommand { get; }
        public ReactiveCommand<object, ReactiveUI.Primitives.RxVoid> CommandLoadedUploadArea { get; }
        public ReactiveCommand<object, ReactiveUI.Primitives.RxVoid> CommandOnDrop { get; }
        public ReactiveCommand<object, ReactiveUI.Primitives.RxVoid> CommandOnDragOver { get; }
        public ReactiveCommand<object, ReactiveUI.Primitives.RxVoid> CommandOnDragEnter { get; }
        public ReactiveCommand<object, ReactiveUI.Primitives.RxVoid> CommandOnDragLeave { get; }
        public ReactiveCommand<object, ReactiveUI.Primitives.RxVoid> CommandOpenSignaturePlacement { get; }

        public ModelComplianceDokumentStep1()
        {
            Files = new RadObservableCollection<ComplianceFileItem>();
            // None of the derived file properties has a setter, so this handler raises them on
            // every add or remove.
            Files.CollectionChanged += (s, e) =>
            {
                OnPropertyChanged(nameof(HasFiles));
                OnPropertyChanged(nameof(CanBrowseFiles));
                OnPropertyChanged(nameof(HasMaxFilesReached));
                OnPropertyChanged(nameof(FileCountInfo));
                OnPropertyChanged(nameof(IsSignaturePlacementRequired));
            };


            // Default: Unterschrift
            _selectedVerteilungstyp = eVerteilungstyp.Unterschrift;
            // ---------- COMMAND: Dateien durchsuchen ----------
            CommandBrowseFiles = ReactiveCommand.Create<object>(o =>
            {
                // Multiselect is off and only PDFs are offered, so FileNames holds at most one
                // path. AddFile still applies the limit, size and duplicate checks.
                var openFileDialog = new Microsoft.Win32.OpenFileDialog
                {
                    Multiselect = false,
                    Filter = "PDF Files (*.pdf)|*.pdf"
                };

                if (openFileDialog.ShowDialog() == true)
                {
                    foreach (var file in openFileDialog.FileNames)
                    {
                        AddFile(file);
                    }
                }
            });

            // ---------- COMMAND: Datei entfernen ----------
            CommandRemoveFileCommand = ReactiveCommand.Create<object, RxVoid>(o =>
            {

                // The view passes the item as the command parameter, and any other object is
                // ignored. Removing it fires the CollectionChanged handler, which re-enables
                // browsing.
                if (o is not ComplianceFileItem item) return RxVoid.Default;
                Files.Remove(item);
                return RxVoid.Default;
            });

            CommandLoadedUploadArea = ReactiveCommand.Create<object, RxVoid>(o =>
            {
                if (o is not Border borderLoaded) return RxVoid.Default;
                // Stored so that UpdateDropAreaVisual can restyle the drop zone from the model.
                BorderUploadArea = borderLoaded;
                return RxVoid.Default;
            });

            // ---------- COMMAND: Drag Over ----------
            CommandOnDragOver = ReactiveCommand.Create<object, RxVoid>(o =>
            {
                if (o is not DragEventArgs e) return RxVoid.Default;

                // Copy is offered only for file drops, and other data gets None so the cursor
                // shows the drop is refused. Handled stops further routing of the event in both
                // cases.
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
                return RxVoid.Default;
            });

            // ---------- COMMAND: Drop ----------
            CommandOnDrop = ReactiveCommand.Create<object, RxVoid>(o =>
            {
                if (o is not DragEventArgs e) return RxVoid.Default;

                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // FileDrop data is an array of paths. HandleDrop applies the single-file rule
                    // before AddFile, and the highlight is reset here so it does not stay after
                    // the drop.
                    var files = (string[])e.Data.GetData(DataFormats.FileDrop);
                    HandleDrop(files);
                    UpdateDropAreaVisual(false);
                    e.Handled = true;
                }
                return RxVoid.Default;
            });

            // ---------- COMMAND: DragEnter ----------
            CommandOnDragEnter = ReactiveCommand.Create<object, RxVoid>(o =>
            {
                if (o is not DragEventArgs e) return RxVoid.Default;

                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effects = DragDropEffects.Copy;
                    // Highlights the zone only when files are dragged. Other data leaves it in its
                    // resting style.
                    UpdateDropAreaVisual(true);
                }
                else
                {
                    e.Effects = DragDropEffects.None;
                }
                e.Handled = true;
                return RxVoid.Default;
            });

            // ---------- COMMAND: DragLeave ----------
            CommandOnDragLeave = ReactiveCommand.Create<object, RxVoid>(o =>
            {
                if (o is not DragEventArgs e) return RxVoid.Default;

                // Resets the style whatever the data type, undoing any highlight set in DragEnter.
                UpdateDropAreaVisual(false);
                e.Handled = true;

                return RxVoid.Default;
            });

            CommandOpenSignaturePlacement = ReactiveCommand.Create<object, RxVoid>(o =>
            {
                // Returns early on an empty list because First would throw otherwise. The dialog
                // gets the first file's bytes as read by AddFile.
                if (Files?.Count == 0) return RxVoid.Default;

                var verteilung = new drateTro.LohnLohnarchivPages.DlgSignaturePlatzierung(
                    Files.First().Content);

                // Rectangle and page are copied only when the dialog returns true. Cancelling
                // leaves any earlier placement and IsSignaturePlaced unchanged.
                if (verteilung.ShowDialog() == true)
                {
                    SignatureRect = verteilung.SignatureRect;
                    SignaturePageIndex = verteilung.SignaturePageIndex;
                    IsSignaturePlaced = true;
                }

                return RxVoid.Default;
            });
        }

        public void HandleDrop(string[] files)
        {
            // Multiple dropped paths are rejected outright, rather than taking the first one.
            if (files.Length > 1)
            {
                MessageBox.Show(
                "Beim Drag & Drop kann nur eine Datei gleichzeitig verarbeitet werden.",
                "Eine Datei pro Drag & Drop",
                MessageBoxButton.OK,
                MessageBoxImage.Information);
                return;
            }

            // This check also runs in AddFile, and both show the same warning.
            if (Files.Count >= MAX_FILES)
            {
                MessageBox.Show(
                        $"Maximal {MAX_FILES} Datei kann hochgeladen werden.",
                        "Maximale Anzahl erreicht",
                        MessageBoxButton.OK,
                        MessageBoxImage.Warning);
                return;
            }

            // Paths that are not existing files, such as a dropped folder, are skipped without a
            // message.
            if (File.Exists(files[0])) AddFile(files[0]);
        }

        /// <summary>
        /// Returns the added item, or null when the limit, size or duplicate check rejects the
        /// path. Only the limit and size rejections show a message, and a path already in Files
        /// returns null silently.
        /// </summary>
        private ComplianceFileItem AddFile(string filePath)
        {
            if (Files.Count >= MAX_FILES)
            {
                MessageBox.Show(
                        $"Maximal {MAX_FILES} Datei kann hochgeladen werden.",
                        "Maximale Anzahl erreicht",
                        MessageBoxButton.OK,
                        MessageBoxImage.Warning);
                return null;
            }

            var fileInfo = new FileInfo(filePath);

            // Dateigröße prüfen (max. 50 MB)
            const long maxFileSize = 50 * 1024 * 1024;
            // 50 * 1024 * 1024 = 52,428,800 bytes. A file of exactly that size passes, because the
            // test is strictly greater.
            if (fileInfo.Length > maxFileSize)
            {
                MessageBox.Show(
                    "Die Datei ist zu groß. Maximal 50 MB sind erlaubt.",
                    "Datei zu groß",
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                return null;
            }

            // Prüfen ob Datei bereits hinzugefügt wurde
            if (Files.Any(f => f.FilePath == filePath)) return null;

            // The extension becomes upper case without its dot, so ".pdf" gives "PDF". FileSize is
            // display text only. Content holds the whole file in memory and is read after the size
            // check, so it is at most 50 MB.
            var fileItem = new ComplianceFileItem
            {
                FileName = fileInfo.Name,
                FilePath = filePath,
                FileSize = FormatFileSize(fileInfo.Length),
                FileExtension = fileInfo.Extension.ToUpper().TrimStart('.'),
                IsUploading = false,
                UploadProgress = 0,
                Content = File.ReadAllBytes(filePath)
            };

            // Adding fires the CollectionChanged handler, which updates HasFiles, CanBrowseFiles,
            // HasMaxFilesReached, FileCountInfo and IsSignaturePlacementRequired.
            Files.Add(fileItem);
            return fileItem;
        }

        /// <summary>
        /// Formatiert Dateigröße für Anzeige
        /// </summary>
        private static string FormatFileSize(long bytes)
        {
            // Divides by 1024 until the value is under 1024 or the unit reaches GB. For example,
            // 1536 bytes gives 1.5, shown as "1.5 KB". 5,000,000 bytes gives 4882.81, then 4.77,
            // shown as "4.77 MB". 500 bytes stays "500 B". The 0.## format drops trailing zeros
            // and uses the current culture's decimal separator.
            string[] sizes = { "B", "KB", "MB", "GB" };
            double len = bytes;
            int order = 0;
            while (len >= 1024 && order < sizes.Length - 1)
            {
                order++;
                len /= 1024;
            }
            return $"{len:0.##} {sizes[order]}";
        }

        /// <summary>
        /// Aktualisiert das visuelle Feedback der Drop-Zone
        /// </summary>
        private void UpdateDropAreaVisual(bool isDragging)
        {
            // Does nothing until the view has handed over its Border. Brushes are parsed from hex
            // on each call; true selects the highlight style and false the resting one.
            var border = BorderUploadArea;
            if (border == null) return;

            if (isDragging)
            {
                border.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#4A90E2"); // Hellblau
                border.BorderThickness = new Thickness(3);
                border.Background = (Brush)new BrushConverter().ConvertFrom("#F0F8FF"); // Alice Blue
            }
            else
            {
                border.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#CBD5E1");
                border.BorderThickness = new Thickness(2);
                border.Background = (Brush)new BrushConverter().ConvertFrom("#FAFBFC");
            }
        }
    }

    /// <summary>
    /// Holds the row data for one attached file, shown in the upload list and passed to the
    /// placement dialog through Content.
    /// </summary>
    public class ComplianceFileItem : BindableBase
    {
        private string _fileName;
        public string FileName
        {
            get => _fileName;
            set => SetProperty(ref _fileName, value);
        }

        private string _filePath;
        public string FilePath
        {
            get => _filePath;
            set => SetProperty(ref _filePath, value);
        }

        private string _fileSize;
        public string FileSize
        {
            get => _fileSize;
            set => SetProperty(ref _fileSize, value);
        }

        private string _fileExtension;
        public string FileExtension
        {
            get => _fileExtension;
            set => SetProperty(ref _fileExtension, value);
        }

        private bool _isUploading;
        public bool IsUploading
        {
            get => _isUploading;
            set => SetProperty(ref _isUploading, value);
        }

        private int _uploadProgress;
        public int UploadProgress
        {
            get => _uploadProgress;
            set => SetProperty(ref _uploadProgress, value);
        }

        /// <summary>
        /// Computed from UploadProgress on each read, so 40 gives "40%".
        /// </summary>
        public string UploadProgressText => $"{UploadProgress}%";
        /// <summary>
        /// Holds the whole file's bytes, set by AddFile. The internal setter keeps other assemblies
        /// from replacing them.
        /// </summary>
        public byte[] Content { get; internal set; }
    }
}
