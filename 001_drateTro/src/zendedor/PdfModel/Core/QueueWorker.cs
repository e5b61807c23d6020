using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace zendedor.PdfModel.Core
{
    /// <summary>
    /// Worker that operates on its own background thread and 
    /// implements a Queue. Every queued item is passed to the
    /// callback on the operating thread, one by one in order of queueing.
    /// 
    /// You can optionally wait for the queue.
    /// </summary>
    internal class QueueWorker<TData> : IDisposable
    {
        /// <summary>
        /// Bounded to 4096 items: once full, Add blocks the caller until the worker thread takes an
        /// item, which throttles fast producers.
        /// </summary>
        private readonly BlockingCollection<TData> _messageQueue = new BlockingCollection<TData>(_maxQueuedMessages);
        private const int _maxQueuedMessages = 4096;
        // background worker thread - processes items as they come in
        private readonly Thread _outputThread = null;
        private readonly Action<TData> _writeMessageCallback;
        private ManualResetEvent _workActiveWaitHandle = new ManualResetEvent(true);
        volatile private bool _workActive = false;
        private CancellationTokenSource _cancellation;

        public QueueWorker(string name, Action<TData> writeMessageCallback)
        {
            Name = name;
            _writeMessageCallback = writeMessageCallback;

            _outputThread = new Thread(ProcessQueue)
            {
                IsBackground = true,
                Name = Name + " queue processing thread"
            };

            _outputThread.Start();
        }

        public string Name { get; }

        public bool IsEnabled { get; set; }

        #region Dispose

        public void Dispose()
        {
            _messageQueue.CompleteAdding();
            // Waits at most 1500 ms; items left after that are not waited for, and the background
            // thread does not keep the process alive.
            try { _outputThread.Join(1500); } // wait up to 1.5 seconds to get queue flushed
            catch (ThreadStateException) { }
        }
        #endregion

        /// <summary>
        /// Items are silently dropped while IsEnabled is false, and it starts out false, so callers
        /// must enable the worker before enqueueing.
        /// </summary>
        public void EnqueueMessage(TData message)
        {
            if (!IsEnabled)
                return;

            // IsAddingCompleted can turn true between this check and Add, so the
            // InvalidOperationException from Add is caught and the item falls through to direct
            // processing.
            if (!_messageQueue.IsAddingCompleted)
            {
                try
                {
                    _messageQueue.Add(message);
                    return;
                }
                catch (InvalidOperationException) { }
            }

            // if the _messageQueue was closed and we're trying to write out a queued message insert it directly
            // we need to write these out in sync because we are probably shutting down the queue and have closed it
            try
            {
                // Marks direct processing as work in progress so AnyPending reports true while the
                // callback runs on the caller's thread.
                _workActive = true;
                _writeMessageCallback(message);
            }
            catch { }
            finally
            {
                _workActive = false;
            }
        }


        /// <summary>
        /// Processes the queued items on the worker thread.
        /// Each queued item is passed to the callback
        /// one by one in order of queueing.
        /// </summary>
        /// <remarks>
        /// An exception thrown by the callback ends the processing
        /// and closes the queue for further adding.
        /// </remarks>
        private void ProcessQueue()
        {
            try
            {
                // The handle starts signaled and is reset only here, so a WaitForQueue that begins
                // before the thread reaches this line can end at once.
                _workActiveWaitHandle.Reset();
                _workActive = true;
                _cancellation = new CancellationTokenSource();

                // Blocks until an item arrives, and ends only after CompleteAdding has been called
                // and the queue is drained.
                foreach (var message in _messageQueue.GetConsumingEnumerable(_cancellation.Token))
                {
                    _writeMessageCallback(message);
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // After a callback failure, adding is closed so later items go through the
                    // direct path in EnqueueMessage instead of waiting on a consumer that is gone.
                    _messageQueue.CompleteAdding();
                }
                catch { }

                // IEnumerable processing aborts after exception
            }
            finally
            {
                _workActive = false;
                // Signaled only when the worker thread exits, which is what ends the wait in
                // WaitForQueue.
                _workActiveWaitHandle.Set();
            }
        }

        /// <summary>
        /// Allows you to wait until the queue is finished.
        /// Note this can only determine that the queue is with pending, 
        /// but not whether a queue certain action has processed.
        /// </summary>
        /// <param name="timeOut">
        /// Maximum time to wait for the queue
        /// -1 - wait indefinately 
        /// otherwise - timespan to wait
        /// </param>
        /// <returns>A task that completes when waiting has ended</returns>
        public Task WaitForQueue(TimeSpan timeOut, Task other = null)
        {
            return Task.Run(() =>
            {
                // With an infinite timeout the deadline is never reached; otherwise, for example,
                // a 2 second timeout gives a deadline of now plus 2 seconds.
                var endTime = (timeOut == Timeout.InfiniteTimeSpan) ? DateTime.MaxValue : DateTime.Now.Add(timeOut);


                // When other is null the last condition is always true, so the loop ends only
                // through the deadline or the handle being signaled.
                while (_messageQueue.Count > 0 || !_messageQueue.IsAddingCompleted || other?.IsCompleted != true)
                {
                    if ((DateTime.Now > endTime) || _workActiveWaitHandle.WaitOne(10))
                        break;
                }
            });
        }

        public Task WaitForPendingItems(TimeSpan timeOut)
        {
            return Task.Run(async () =>
            {
                var endTime = (timeOut == Timeout.InfiniteTimeSpan) ? DateTime.MaxValue : DateTime.Now.Add(timeOut);

                do
                {
                    if (DateTime.Now > endTime)
                        break;

                    // Polls every 300 ms, so the deadline can be overrun by up to one interval,
                    // and the check sees only the queue count, not an item still inside the
                    // callback.
                    await Task.Delay(300);

                } while (_messageQueue.Count > 0);
            });
        }
        /// <summary>
        /// Determines whether the queue is still processing
        /// </summary>
        /// <returns>true or false</returns>
        public bool AnyPending()
        {
            return _messageQueue.Count > 0 || _workActive == true;
        }

        public void CompleteAdding()
        {
            _messageQueue.CompleteAdding();
        }
    }
}
