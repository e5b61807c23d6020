/*
 * Describes which viewer toolbar commands to show as a set of three-state flags, where null means
 * unspecified, together with named presets and a merge. Preset getters build a new instance on
 * each access by writing backing fields directly, while the shared Default instance leaves every
 * flag null and passes through the base class's Freeze. Merge and MergeWith combine two option
 * sets by reflecting over each public nullable-bool property whose name starts with Show. They
 * copy only the other set's non-null values and, unless overriding, only into flags that are still
 * null. Merge works on a copy; MergeWith changes the receiver.
 */
using System.Collections.Generic;
using System.Linq;
using zendedor.PdfModel.Core;

namespace zendedor.Controls.PdfControl
{
    public class PdfControlToolBarOptions : BaseNotifyPropertyChanged
    {
        /// <summary>
        /// Built once per type, so MergeWith does not reflect over the type on every call. A flag
        /// takes part in merging only if it is a public instance property whose name starts with
        /// Show and whose type is bool?; a plain bool property or a different name is skipped
        /// without error. Static initializers run in text order, so this dictionary exists before
        /// Default is created.
        /// </summary>
        private static readonly Dictionary<string, System.Reflection.PropertyInfo> _showPropertyInfos = typeof(PdfControlToolBarOptions).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).Where((PropertyInfo => PropertyInfo.Name.StartsWith("Show") && PropertyInfo.PropertyType == typeof(bool?))).ToDictionary((p => p.Name));

        /// <summary>
        /// The only instance created through the constructor with isFrozen true. Being static, it
        /// is shared by every caller, whereas the preset getters, All and Merge each return a new
        /// instance.
        /// </summary>
        public static readonly PdfControlToolBarOptions Default = new PdfControlToolBarOptions(true);
        /// <summary>
        /// A null backing field is an open slot that MergeWith can fill from another set. True or
        /// false is an explicit choice that survives a non-overriding merge.
        /// </summary>
        private bool? _showZoomCommands;
        private bool? _showZoomInCommand;
        private bool? _showZoomOutCommand;
        private bool? _showZoom100Command;
        private bool? _showZoomCommand;
        private bool? _showFittingCommands;
        private bool? _showFitToPageCommand;
        private bool? _showFitToWidthCommand;
        private bool? _showFitToHeightCommand;
        private bool? _showNavigationCommands;
        private bool? _showPreviousPageCommand;
        private bool? _showNextPageCommand;
        private bool? _showGotoPageCommand;
        private bool? _showPrintCommand;
        private bool? _showMailCommand;
        private bool? _showCopyToClipboardCommand;
        private bool? _showSaveToFileCommand;
        private bool? _showModificationCommands;
        private bool? _showSaveModificationsCommand;
        private bool? _showRotationCommands;
        private bool? _showRotateLeftCommand;
        private bool? _showRotateRightCommand;
        private bool? _showScanCommand;
        private bool? _showOpenCommand;
        private bool? _showDeletePagesCommand;
        private bool? _showSignatureCommands;

        public PdfControlToolBarOptions()
        {
        }

        /// <summary>
        /// The initializer writes fields directly, so SetField is not called for these values.
        /// All(null) gives the same flags as a new empty instance. All(true) or All(false) gives a
        /// set whose assigned flags a non-overriding MergeWith leaves unchanged.
        /// </summary>
        public static PdfControlToolBarOptions All(bool? all)
        {
            return new PdfControlToolBarOptions
            {
                _showZoomCommands = all,
                _showZoomInCommand = all,
                _showZoomOutCommand = all,
                _showZoom100Command = all,
                _showZoomCommand = all,
                _showFittingCommands = all,
                _showFitToPageCommand = all,
                _showFitToWidthCommand = all,
                _showFitToHeightCommand = all,
                _showNavigationCommands = all,
                _showPreviousPageCommand = all,
                _showNextPageCommand = all,
                _showGotoPageCommand = all,
                _showPrintCommand = all,
                _showMailCommand = all,
                _showCopyToClipboardCommand = all,
                _showSaveToFileCommand = all,
                _showModificationCommands = all,
                _showSaveModificationsCommand = all,
                _showRotationCommands = all,
                _showRotateLeftCommand = all,
                _showRotateRightCommand = all,
                _showScanCommand = all,
                _showOpenCommand = all,
                _showDeletePagesCommand = all,
            };
        }

        /// <summary>
        /// Returns a new instance on every read, so callers can change or merge the result without
        /// affecting anyone else. Only the five listed flags are false; the rest stay null and can
        /// still be filled by a merge.
        /// </summary>
        public static PdfControlToolBarOptions DefaultBridalorOptions
        {
            get
            {
                return new PdfControlToolBarOptions
                {
                    _showSaveToFileCommand = false,
                    _showSaveModificationsCommand = false,
                    _showDeletePagesCommand = false,
                    _showOpenCommand = false,
                    _showScanCommand = false,
                };
            }
        }

        /// <summary>
        /// In der Vorlagenverwaltung sollen keine Verändernden Kommandos angezeigt werden. 
        /// </summary>
        public static PdfControlToolBarOptions DefaultBridalorOptionsVorlagen
        {
            get
            {
                // Compared with DefaultBridalorOptions, save-to-file is explicitly true, open is
                // left null, and rotation and copy to clipboard are also false.
                return new PdfControlToolBarOptions
                {
                    _showSaveToFileCommand = true,
                    _showScanCommand = false,
                    _showRotationCommands = false,
                    _showSaveModificationsCommand = false,
                    _showDeletePagesCommand = false,
                    _showCopyToClipboardCommand = false,
                };
            }
        }

        /// <summary>
        /// In der Vorlagenverwaltung sollen keine Verändernden Kommandos angezeigt werden. 
        /// </summary>
        public static PdfControlToolBarOptions DefaultBridalorOptionsVorlagenMitSignature
        {
            get
            {
                // The same values as DefaultBridalorOptionsVorlagen, plus ShowSignatureCommands
                // set to true.
                return new PdfControlToolBarOptions
                {
                    _showSaveToFileCommand = true,
                    _showScanCommand = false,
                    _showRotationCommands = false,
                    _showSaveModificationsCommand = false,
                    _showDeletePagesCommand = false,
                    _showCopyToClipboardCommand = false,
                    _showSignatureCommands = true,
                };
            }
        }
        
        /// <summary>
        /// Im Paketzustellungsdokument, Nachweisdokument usw. sollen keine Verändernden Kommandos angezeigt werden. 
        /// Gleichzeitig sind die weiteren Zusatzbuttons von uns die zusätzlich bestehen versteckt. 
        /// </summary>
        public static PdfControlToolBarOptions DefaultDocumentReadOnlyToolbar
        {
            get
            {
                // Same flag values as DefaultBridalorOptionsVorlagen; each getter still builds its
                // own instance.
                return new PdfControlToolBarOptions
                {
                    _showSaveToFileCommand = true,
                    _showScanCommand = false,
                    _showRotationCommands = false,
                    _showSaveModificationsCommand = false,
                    _showDeletePagesCommand = false,
                    _showCopyToClipboardCommand = false,
                };
            }
        }


        /// <summary>
        /// Called with true only by Default; with false it behaves like the public constructor.
        /// What Freeze does is defined in the base class.
        /// </summary>
        private PdfControlToolBarOptions(bool isFrozen)
        {
            if (isFrozen)
            {
                this.Freeze(null);
            }
        }


        /// <summary>
        /// Each setter goes through the base SetField with the property name, and each getter reads
        /// the backing field directly. Group flags like this one sit beside the per-command flags,
        /// but this class stores the two levels independently and never combines them.
        /// </summary>
        public bool? ShowZoomCommands
        {
            get { return this._showZoomCommands; }
            set { this.SetField(ref this._showZoomCommands, value, nameof(ShowZoomCommands)); }
        }

        public bool? ShowZoomInCommand
        {
            get { return _showZoomInCommand; }
            set { this.SetField(ref this._showZoomInCommand, value, nameof(ShowZoomInCommand)); }
        }

        public bool? ShowZoomOutCommand
        {
            get { return _showZoomOutCommand; }
            set { this.SetField(ref this._showZoomOutCommand, value, nameof(ShowZoomOutCommand)); }
        }

        public bool? ShowZoom100Command
        {
            get { return _showZoom100Command; }
            set { this.SetField(ref this._showZoom100Command, value, nameof(ShowZoom100Command)); }
        }

        public bool? ShowZoomCommand
        {
            get { return _showZoomCommand; }
            set { this.SetField(ref this._showZoomCommand, value, nameof(ShowZoomCommand)); }
        }

        public bool? ShowFittingCommands
        {
            get { return this._showFittingCommands; }
            set { this.SetField(ref this._showFittingCommands, value, nameof(ShowFittingCommands)); }
        }

        public bool? ShowFitToPageCommand
        {
            get { return _showFitToPageCommand; }
            set { this.SetField(ref this._showFitToPageCommand, value, nameof(ShowFitToPageCommand)); }
        }

        public bool? ShowFitToWidthCommand
        {
            get { return _showFitToWidthCommand; }
            set { this.SetField(ref this._showFitToWidthCommand, value, nameof(ShowFitToWidthCommand)); }
        }

        public bool? ShowFitToHeightCommand
        {
            get { return _showFitToHeightCommand; }
            set { this.SetField(ref this._showFitToHeightCommand, value, nameof(ShowFitToHeightCommand)); }
        }

        public bool? ShowNavigationCommands
        {
            get { return this._showNavigationCommands; }
            set { this.SetField(ref this._showNavigationCommands, value, nameof(ShowNavigationCommands)); }
        }

        public bool? ShowPreviousPageCommand
        {
            get { return _showPreviousPageCommand; }
            set { this.SetField(ref this._showPreviousPageCommand, value, nameof(ShowPreviousPageCommand)); }
        }

        public bool? ShowNextPageCommand
        {
            get { return _showNextPageCommand; }
            set { this.SetField(ref this._showNextPageCommand, value, nameof(ShowNextPageCommand)); }
        }

        public bool? ShowGotoPageCommand
        {
            get { return _showGotoPageCommand; }
            set { this.SetField(ref this._showGotoPageCommand, value, nameof(ShowGotoPageCommand)); }
        }

        public bool? ShowPrintCommand
        {
            get { return _showPrintCommand; }
            set { this.SetField(ref this._showPrintCommand, value, nameof(ShowPrintCommand)); }
        }

        public bool? ShowMailCommand
        {
            get { return _showMailCommand; }
            set { this.SetField(ref this._showMailCommand, value, nameof(ShowMailCommand)); }
        }

        public bool? ShowCopyToClipboardCommand
        {
            get { return _showCopyToClipboardCommand; }
            set { this.SetField(ref this._showCopyToClipboardCommand, value, nameof(ShowCopyToClipboardCommand)); }
        }


        public bool? ShowModificationCommands
        {
            get { return this._showModificationCommands; }
            set { this.SetField(ref this._showModificationCommands, value, nameof(ShowModificationCommands)); }
        }

        public bool? ShowSaveModificationsCommand
        {
            get { return _showSaveModificationsCommand; }
            set { this.SetField(ref this._showSaveModificationsCommand, value, nameof(ShowSaveModificationsCommand)); }
        }

        public bool? ShowSaveToFileCommand
        {
            get { return _showSaveToFileCommand; }
            set { this.SetField(ref this._showSaveToFileCommand, value, nameof(ShowSaveToFileCommand)); }
        }

        public bool? ShowRotationCommands
        {
            get { return _showRotationCommands; }
            set { this.SetField(ref this._showRotationCommands, value, nameof(ShowRotationCommands)); }
        }


        public bool? ShowRotateLeftCommand
        {
            get { return _showRotateLeftCommand; }
            set { this.SetField(ref this._showRotateLeftCommand, value, nameof(ShowRotateLeftCommand)); }
        }

        public bool? ShowRotateRightCommand
        {
            get { return _showRotateRightCommand; }
            set { this.SetField(ref this._showRotateRightCommand, value, nameof(ShowRotateRightCommand)); }
        }

        public bool? ShowScanCommand
        {
            get { return _showScanCommand; }
            set { this.SetField(ref this._showScanCommand, value, nameof(ShowScanCommand)); }
        }

        public bool? ShowOpenCommand
        {
            get { return _showOpenCommand; }
            set { this.SetField(ref this._showOpenCommand, value, nameof(ShowOpenCommand)); }
        }


        public bool? ShowDeletePagesCommand
        {
            get { return _showDeletePagesCommand; }
            set { this.SetField(ref this._showDeletePagesCommand, value, nameof(ShowDeletePagesCommand)); }
        }


        public bool? ShowSignatureCommands
        {
            get { return _showSignatureCommands; }
            set { this.SetField(ref this._showSignatureCommands, value, nameof(ShowSignatureCommands)); }
        }



        /// <summary>
        /// Leaves this instance untouched: MemberwiseClone copies every field, including any
        /// declared in the base class, and the merge is applied to the copy. The flags are value
        /// types, so the copy's flags are independent of the original's. Passing null returns an
        /// unchanged copy.
        /// </summary>
        public PdfControlToolBarOptions Merge(PdfControlToolBarOptions options, bool overrideExisting)
        {
            var result = (PdfControlToolBarOptions) this.MemberwiseClone();
            result.MergeWith(options, overrideExisting);
            return result;
        }

        /// <summary>
        /// Options can only add or replace flags, never clear one back to null. Without
        /// overrideExisting, a flag already set here wins; with it, the non-null value from options
        /// wins. Example: here ShowPrintCommand is null and ShowScanCommand is true, and options
        /// has both false. A non-overriding merge gives Print false and Scan true; an overriding
        /// merge gives both false.
        /// </summary>
        public void MergeWith(PdfControlToolBarOptions options, bool overrideExisting)
        {
            // A null options object means there is nothing to merge.
            if (options == default(PdfControlToolBarOptions))
            {
                return;
            }
            foreach (System.Reflection.PropertyInfo property in _showPropertyInfos.Values)
            {
                bool? mergeWithOptionsValue = (bool?) property.GetValue(options);
                // Comparing with default(bool?) tests for null, so unspecified values in options
                // are skipped.
                if (mergeWithOptionsValue == default(bool?)) continue;
                if (!overrideExisting)
                {
                    // GetValue boxes an unset bool? as null, so this checks whether the flag here
                    // is still unspecified.
                    if (property.GetValue(this) != null) continue;
                }
                // Writes through the property setter and so through SetField, unlike the presets'
                // direct field writes.
                property.SetValue(this, mergeWithOptionsValue);
            }
        }
    }
}
