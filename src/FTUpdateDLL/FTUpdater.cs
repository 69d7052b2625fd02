/*
 * Downloads one update file in the background with WebClient and passes its progress and
 * completion on as this updater's own events. Update and DownloadIsBusy are shared between the
 * caller and the download callbacks, and every change to them happens under Locker. DownloadUpdate
 * returns at once. After DownloadCompleted, the caller checks Update.Downloaded and Update.Error
 * and may then call StartInstallation. ERROR and ASSERT only write to the trace output.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace FTUpdateDLL
{
    /// <summary>
    /// Downloads an update (cUpdate.URL to cUpdate.LocalFullPath) and starts its installer.
    /// Locker guards Update and DownloadIsBusy between the download thread and the caller.
    /// </summary>
    public class FTUpdater
    {
        public class FTUpdateDownloadCompletedEventArgs : EventArgs
        {
            public FTUpdater ftUpdate;

            public FTUpdateDownloadCompletedEventArgs(FTUpdater ftUpdate)
            {
                this.ftUpdate = ftUpdate;
            }
        }

        public object Locker = new object();
        public cUpdate Update;
        public bool DownloadIsBusy { get; private set; }

        public event DownloadProgressChangedEventHandler DownloadProgressChanged;
        public event EventHandler<FTUpdateDownloadCompletedEventArgs> DownloadCompleted;

        public FTUpdater(cUpdate update)
        {
            Update = update;
        }

        /// <summary>
        /// Starts the download in the background; without a LocalFullPath the file goes to the temp folder.
        /// </summary>
        public void DownloadUpdate()
        {
            // The busy check and the busy flag are set under one lock, so of two calls at the same
            // time only one starts a download. A call made while a download is busy returns
            // without any effect.
            lock (Locker)
            {
                if (DownloadIsBusy) return;
                DownloadIsBusy = true;
                // Only an empty LocalFullPath is replaced. For example, a FileName of setup.exe
                // becomes setup.exe in the user's temp folder.
                if (Update.LocalFullPath == "") Update.LocalFullPath = Path.Combine(Path.GetTempPath(), Update.FileName);
                Update.Downloaded = false;
                Update.Error = null;
            }
            WebClient client = new WebClient();
            client.DownloadProgressChanged += delegate(object sender, DownloadProgressChangedEventArgs e)
            {
                if (DownloadProgressChanged != null) DownloadProgressChanged(this, e);
            };
            client.DownloadFileCompleted += delegate(object sender, AsyncCompletedEventArgs e)
            {
                lock (Locker)
                {
                    Update.Error = e.Error;
                    // Downloaded is true only when the transfer ended with no error and was not
                    // cancelled.
                    Update.Downloaded = e.Error == null && !e.Cancelled;
                    DownloadIsBusy = false;
                }
                client.Dispose();
                // The event is raised outside the lock, after the client is disposed, so a handler
                // can read Update under Locker or start a new download.
                if (DownloadCompleted != null) DownloadCompleted(this, new FTUpdateDownloadCompletedEventArgs(this));
            };
            try
            {
                client.DownloadFileAsync(new Uri(Update.URL), Update.LocalFullPath);
            }
            catch (Exception ex)
            {
                // If the start itself throws, no completion event follows. The error is stored and
                // the busy flag is cleared so a later call can try again. Downloaded stays false
                // because it was reset above.
                lock (Locker)
                {
                    Update.Error = ex;
                    DownloadIsBusy = false;
                }
                client.Dispose();
                ERROR("DownloadUpdate: " + ex.Message);
            }
        }

        public void StartInstallation(string fileName, string arguments)
        {
            Process.Start(fileName, arguments);
        }

        public static void ERROR(string message)
        {
            Trace.WriteLine("ERROR: " + message);
        }

        public static void ASSERT(bool condition, string message)
        {
            // A failed condition is only logged; nothing is thrown.
            if (!condition) ERROR("ASSERT: " + message);
        }
    }
}
