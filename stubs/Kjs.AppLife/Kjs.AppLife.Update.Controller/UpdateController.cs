// Stand-in for the AppLife Update controller (Kjs.AppLife.Update.Controller): no update service is reached, so it never finds an update.
using System;
using System.ComponentModel;
using System.Threading;

namespace Kjs.AppLife.Update.Controller
{
    public enum UpdateElevationType { NoElevation }

    public enum ApplyUpdateOptions { AutoClose }

    public class UpdateException : Exception
    {
        public UpdateException(string message) : base(message) { }
    }

    public class DownloadUpdateProgressChangedEventArgs : ProgressChangedEventArgs
    {
        public DownloadUpdateProgressChangedEventArgs(int progressPercentage, object userState)
            : base(progressPercentage, userState) { }
    }

    /// <summary>What is known of the last update that was applied.</summary>
    public class LastUpdateInformation
    {
        public string ErrorText { get; set; }

        public override string ToString() => ErrorText ?? string.Empty;
    }

    /// <summary>
    /// Keeps the settings it is given. As no update service is reached, CheckForUpdate finds
    /// nothing, there is no last update, a download ends with an error and nothing is applied.
    /// </summary>
    public class UpdateController : Component
    {
        public UpdateController() { }

        public UpdateController(IContainer container)
        {
            container?.Add(this);
        }

        public Guid ApplicationId { get; set; }
        public string UpdateLocation { get; set; }
        public string PublicKeyToken { get; set; }
        public bool UseHostAssemblyVersion { get; set; }
        public UpdateElevationType ElevationType { get; set; }
        public bool AutoDetectProxy { get; set; }
        public bool AutoCopyCommandLine { get; set; }
        public bool EnableAutoChaining { get; set; }

        /// <summary>True while a download runs; none ever does here.</summary>
        public bool IsBusy { get; private set; }

        public event EventHandler<DownloadUpdateProgressChangedEventArgs> DownloadUpdateProgressChanged;
        public event AsyncCompletedEventHandler DownloadUpdateCompleted;

        public bool CheckForUpdate() => false;

        public LastUpdateInformation ReadLastUpdateInformation() => null;

        /// <summary>Completes at once with an error, on the caller's synchronization context.</summary>
        public void DownloadUpdateAsync()
        {
            var args = new AsyncCompletedEventArgs(new UpdateException("No update is available."), false, null);
            var context = SynchronizationContext.Current;
            if (context != null)
                context.Post(_ => DownloadUpdateCompleted?.Invoke(this, args), null);
            else
                DownloadUpdateCompleted?.Invoke(this, args);
        }

        public void CancelAsync() { }

        public bool ValidateUpdate() => false;

        public void ApplyUpdate(ApplyUpdateOptions options) =>
            throw new UpdateException("No update has been downloaded.");
    }
}
