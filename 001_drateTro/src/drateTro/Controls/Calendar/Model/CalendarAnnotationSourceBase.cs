/*
 * Base for calendar annotation sources. It raises its change and refresh events on thread-pool
 * tasks and offers a delayed refresh. Invalidate cancels any pending delayed refresh and, when
 * AutoRefresh is on, schedules a new one after AutoRefreshDelay milliseconds, so a quick burst of
 * calls leads to one refresh. While IsLoadingAnnotations is true, change notifications are
 * dropped, not queued. GetDayKind turns a date into combinable flags.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using privoRo.Global;

namespace drateTro.Controls.Calendar.Model
{
    public abstract class CalendarAnnotationSourceBase : BindableBase
    {
        #region Fields

        private CancellationTokenSource _refreshDelayCancel;

        private TimeSpan _duration;

        private bool _autoRefresh;

        /// <summary>
        /// Milliseconds to wait before an automatic refresh.
        /// </summary>
        private int _autoRefreshDelay = 200;

        private bool _isLoadingAnnotations;

        private ILookup<DateTime, SpecialDayMarker> _specialDayMarkers;

        #endregion Fields

        #region Constructors

        protected CalendarAnnotationSourceBase()
        {
        }

        #endregion Constructors

        #region Events

        public event EventHandler<object> AnnotationsChanged;

        public event EventHandler SpecialDayMarkersChanged;

        public event EventHandler RefreshRequested;

        #endregion Events

        #region Properties

        public CancellationTokenSource CancellationTokenSource { get; protected set; }

        public TimeSpan Duration
        {
            get => _duration;
            protected set => SetProperty(ref _duration, value);
        }

        public bool AutoRefresh
        {
            get => _autoRefresh;
            set => SetProperty(ref _autoRefresh, value);
        }

        public int AutoRefreshDelay
        {
            get => _autoRefreshDelay;
            set => SetProperty(ref _autoRefreshDelay, value);
        }

        public bool IsLoadingAnnotations
        {
            get => _isLoadingAnnotations;
            protected set => SetProperty(ref _isLoadingAnnotations, value);
        }

        public ILookup<DateTime, SpecialDayMarker> SpecialDayMarkers
        {
            get => _specialDayMarkers;
            set
            {
                if (!SetProperty(ref _specialDayMarkers, value))
                    return;
                OnSpecialDayMarkersChanged();
            }
        }

        #endregion Properties

        #region Methods

        public Task RefreshAsync()
        {
            // OnRefreshAsync runs on the thread pool, so RefreshRequested handlers are not on the
            // UI thread.
            return Task.Run(OnRefreshAsync);
        }

        public void Invalidate()
        {
            OnInvalidated();
        }

        public virtual eDayKind GetDayKind(DateTime date)
        {
            var kind = eDayKind.Normal;

            // Flags combine. A Saturday that is also today gives Today and WeekEnd. Only Saturday
            // and Sunday count as weekend.
            if (date.Date == DateTime.Today)
            {
                kind |= eDayKind.Today;
            }

            if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
            {
                kind |= eDayKind.WeekEnd;
            }

            return kind;
        }

        protected internal virtual async Task OnAnnotationsChanged(object data = null)
        {
            // Notifications raised during loading are lost, so whoever lowers the flag has to
            // raise them again.
            if (IsLoadingAnnotations)
            {
                return;
            }

            if (AnnotationsChanged != null)
            {
                // Handlers run on a pool thread and must dispatch any UI work themselves.
                await Task.Run(() => AnnotationsChanged?.Invoke(this, data));
            }
        }

        protected internal virtual async Task OnSpecialDayMarkersChanged()
        {
            if (IsLoadingAnnotations)
            {
                return;
            }

            if (SpecialDayMarkersChanged != null)
            {
                await Task.Run(() => SpecialDayMarkersChanged?.Invoke(this, EventArgs.Empty));
            }
        }

        protected virtual int GetAutoRefreshDelay()
        {
            return this.AutoRefreshDelay;
        }

        protected virtual void OnInvalidated()
        {
            // Cancelling the earlier token ends its pending delay as cancelled, so its
            // continuation skips the refresh. Example with a 200 ms delay: Invalidate at 0 ms and
            // again at 150 ms gives a single refresh at about 350 ms.
            _refreshDelayCancel?.Cancel();
            _refreshDelayCancel = null;

            if (AutoRefresh)
            {
                _refreshDelayCancel = new CancellationTokenSource();
                // A zero or negative delay setting still waits 1 ms.
                Task.Delay(Math.Max(1, AutoRefreshDelay), _refreshDelayCancel?.Token ?? CancellationToken.None)
                    .ContinueWith(t => !t.IsCanceled ? RefreshAsync() : Task.CompletedTask);
            }
        }

        protected virtual Task OnRefreshAsync()
        {
            if (RefreshRequested != null)
            {
                // The handlers run on a separate pool task.
                return Task.Run(() => RefreshRequested?.Invoke(this, EventArgs.Empty));
            }

            return Task.CompletedTask;
        }

        #endregion Methods
    }
}
