/*
 * Per-day annotation store for a calendar control, with its annotation and section data.
 * CalendarAnnotationSource keeps at most one DayAnnotation per calendar date in a concurrent
 * dictionary. SetAnnotations and ClearAnnotations rebuild that dictionary with
 * IsLoadingAnnotations raised, then raise one change notification. A DayAnnotation owns its
 * DaySection list and keeps each section's ParentAnnotation pointing back to it, so a section can
 * sit in only one annotation at a time. DaySection carries drawing values and further data fields.
 * Its back-reference is left out of JSON.
 */
using System;
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Media;
using privoRo.Global;
using Newtonsoft.Json;

namespace drateTro.Controls.Calendar.Model
{
    public class CalendarAnnotationSource : CalendarAnnotationSourceBase
    {
        #region Fields

        private bool _isBusy;

        /// <summary>
        /// SetAnnotations keys entries by date without time. Entries placed through the Annotations
        /// setter are used as given.
        /// </summary>
        private ConcurrentDictionary<DateTime, DayAnnotation> _annotations = new ConcurrentDictionary<DateTime, DayAnnotation>();

        #endregion Fields

        #region Properties

        public object Tag { get; set; }

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        public ConcurrentDictionary<DateTime, DayAnnotation> Annotations
        {
            get => _annotations;
            set
            {
                // Null is replaced by a new empty dictionary, so readers never see null, and
                // assigning null therefore always counts as a change. The change event fires only
                // when the reference differs.
                if (!SetProperty(ref _annotations, value ?? new ConcurrentDictionary<DateTime, DayAnnotation>()))
                    return;
                OnAnnotationsChanged();
            }
        }

        public Thickness TextPadding { get; set; } = new Thickness(3);

        public VerticalAlignment VerticalTextAlignment { get; set; } = VerticalAlignment.Center;

        public HorizontalAlignment HorizontalTextAlignment { get; set; } = HorizontalAlignment.Center;

        public int FontSize { get; set; } = 11;

        public Brush Foreground { get; set; } = Brushes.Black;

        #endregion Properties

        #region Methods

        public void SetAnnotations(System.Collections.Generic.IEnumerable<DayAnnotation> annotations)
        {
            // The flag stays up during the rebuild and is lowered before the single
            // OnAnnotationsChanged call, because the base class drops change notifications while
            // it is true.
            IsLoadingAnnotations = true;

            _annotations.Clear();
            if (annotations != null)
            {
                foreach (var annotation in annotations)
                {
                    // Null entries are skipped.
                    if (annotation != null)
                    {
                        // A later annotation for the same day replaces an earlier one. Example:
                        // annotations at 08:00 and 17:00 of one day leave only the 17:00 one.
                        _annotations[annotation.Date.Date] = annotation;
                    }
                }
            }

            IsLoadingAnnotations = false;
            OnAnnotationsChanged();
        }

        public void ClearAnnotations()
        {
            IsLoadingAnnotations = true;

            _annotations.Clear();

            IsLoadingAnnotations = false;
            OnAnnotationsChanged();
        }

        #endregion Methods
    }

    public class DayAnnotation
    {
        #region Properties

        public DateTime Date { get; set; }

        public System.Collections.Generic.List<DaySection> Sections { get; set; } = new System.Collections.Generic.List<DaySection>();

        public Brush Foreground { get; set; }

        public string ToolTip { get; set; }

        public string Comment { get; set; }

        public Brush CommentBrush { get; set; }

        #endregion Properties

        #region Methods

        public void AddSection(DaySection section)
        {
            // TryAddSection has three results. False means a null section or one owned by another
            // annotation, and only false throws. Adding a section that is already in this
            // annotation returns null and quietly does nothing.
            if (this.TryAddSection(section) == false)
                throw new System.InvalidOperationException();
        }

        public bool RemoveSection(DaySection section)
        {
            return this.TryRemoveSection(section);
        }

        /// <summary>
        /// Returns false when there was nothing to clear. The sections lose their ParentAnnotation,
        /// so they can be added again.
        /// </summary>
        public bool ClearSections()
        {
            if (this.Sections.Count == 0)
                return false;

            foreach (var section in this.Sections)
            {
                // Only sections owned by this annotation are detached. The list is emptied in any
                // case.
                if (ReferenceEquals(section?.ParentAnnotation, this))
                    section.ParentAnnotation = null;
            }
            this.Sections.Clear();

            return true;
        }

        /// <summary>
        /// True means the section is free to add. False means it is null or owned elsewhere. Null
        /// means it already belongs here.
        /// </summary>
        private bool? CheckCanAdd(DaySection section)
        {
            // Prüfen, ob der Bereich nicht leer ist
            if (section == null)
                return false;

            // Prüfen, ob der Bereich bereits in dieser Annotation enthalten ist
            if (!ReferenceEquals(section.ParentAnnotation, this))
                return section.ParentAnnotation == null;

            // Kann nichts unternehmen, da der Bereich bereits vorhanden ist.
            return null;
        }

        private bool? TryAddSection(DaySection section)
        {
            var check = this.CheckCanAdd(section);

            // Vorbedingung prüfen
            if (!(check == true))
                return check;

            section.ParentAnnotation = this;
            this.Sections.Add(section);

            return true;
        }

        private bool TryRemoveSection(DaySection section)
        {
            // A section owned by another annotation, or a null one, is refused. Its parent is
            // cleared only after the list removal succeeds.
            if (!ReferenceEquals(section?.ParentAnnotation, this))
            {
                return false;
            }
            if (!this.Sections.Remove(section))
            {
                return false;
            }
            section.ParentAnnotation = null;

            return true;
        }

        #endregion Methods
    }

    public class DaySection
    {
        #region Properties

        /// <summary>
        /// Newtonsoft skips this back-reference, so serializing an annotation does not loop from
        /// its sections back to itself.
        /// </summary>
        [JsonIgnore]
        public DayAnnotation ParentAnnotation { get; internal set; }

        public double Width { get; set; } = double.NaN;

        public double Opacity { get; set; } = 1;

        public double Offset { get; set; } = double.NaN;

        public eEdge Edges { get; set; }

        public Thickness BorderThickness { get; set; }

        public Brush Fill { get; set; }

        public string ToolTip { get; set; }

        public bool IsCurrent { get; set; }

        public string GroupKey { get; set; }

        #region Portable Data only
        public DateTime Date { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool IsFirstSection { get; set; } = false;
        public bool IsLastSection { get; set; } = false;
        public int? SectionGroupId { get; set; }
        public string Art { get; set; }
        #endregion

        #endregion Properties
    }
}
