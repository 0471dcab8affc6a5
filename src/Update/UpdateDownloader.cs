using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.ComponentModel;
using System.Windows.Forms;
using ZALVATRA.ProductManager.Licensing;

namespace ZALVATRA.ProductManager.Update
{
    /**
     * <summary>
     * Download Files through a background thread (async).
     * </summary>
     */
    [DefaultEvent("OnDownloadFileCompleted")]
    public partial class UpdateDownloader : Component
    {
        public delegate void DownloadFileStartedEventHandler(object sender, DownloadItem e);

        public delegate void DownloadFileCompletedEventHandler(object sender, UpdateDownloaderEventArgs e);

        /// <summary>
        /// Parameterless constructor, for use when the downloader is created in code rather than
        /// placed on a designer surface.
        /// </summary>
        public UpdateDownloader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for designer use, which hands in the container that owns this component.
        /// </summary>
        public UpdateDownloader(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Files to fetch. A DownloadItem is the same type that
        /// UpdateSearcherEventArgs.DownloadItemList carries, so a search result's list can be
        /// passed on to DownloadAsync.
        /// </summary>
        private List<DownloadItem> m_DownloadItemList;

        /// <summary>
        /// The caller's token, handed back in UpdateDownloaderEventArgs.UserToken.
        /// </summary>
        private object m_UserToken = null;

        private string m_TargetDir = null;

        /// <summary>
        /// Run flag. It starts false, so a new downloader has no download in progress.
        /// </summary>
        private bool m_Running = false;

        /// <summary>
        /// Starts null and is typed WebClient. A WebClient handles one asynchronous operation at a
        /// time.
        /// </summary>
        private WebClient m_WebClient = null;

        /// <summary>
        /// Backing delegates for the three events. Their add and remove accessors are written out,
        /// so subscribers are held in these fields.
        /// </summary>
        private UpdateDownloader.DownloadFileStartedEventHandler m_OnDownloadFileStarted;

        private UpdateDownloader.DownloadFileCompletedEventHandler m_OnDownloadFileCompleted;

        /// <summary>
        /// Uses the framework's DownloadProgressChangedEventHandler type, so handlers receive the
        /// WebClient's progress arguments for a single file.
        /// </summary>
        private DownloadProgressChangedEventHandler m_OnDownloadFileProgressChanged;

        private IContainer components;

        public bool IsBusy
        {
            get
            {
                return m_Running;
            }
        }

        /// <summary>
        /// This event occurs when the file
        /// download has begun.
        /// </summary>
        public event UpdateDownloader.DownloadFileStartedEventHandler OnDownloadFileStarted
        {
            add
            {
                m_OnDownloadFileStarted += value;
            }
            remove
            {
                m_OnDownloadFileStarted -= value;
            }
        }

        /// <summary>
        /// This event occurs when the file
        /// was completely downloaded.
        /// </summary>
        public event UpdateDownloader.DownloadFileCompletedEventHandler OnDownloadFileCompleted
        {
            add
            {
                m_OnDownloadFileCompleted += value;
            }
            remove
            {
                m_OnDownloadFileCompleted -= value;
            }
        }

        /// <summary>
        /// This event occurs when the progress of
        /// the single file download changes.
        /// </summary>
        public event DownloadProgressChangedEventHandler OnDownloadFileProgressChanged
        {
            add
            {
                m_OnDownloadFileProgressChanged += value;
            }
            remove
            {
                m_OnDownloadFileProgressChanged -= value;
            }
        }

        /// <summary>
        /// Takes the list of items, the directory to save them to and a caller token.
        /// UpdateDownloaderEventArgs has a matching UserToken property.
        /// </summary>
        public void DownloadAsync(List<DownloadItem> _DownloadItemList, string _TargetDir, object _UserToken)
        {
            m_DownloadItemList = _DownloadItemList;
            m_TargetDir = _TargetDir;
            m_UserToken = _UserToken;
            m_Running = true;
            DownloadFile(0);
        }

        /// <summary>
        /// Starts the download of the item at index into the target directory.
        /// </summary>
        private void DownloadFile(int index)
        {
            DownloadItem item = m_DownloadItemList[index];
            item.LocalUri = new Uri(Path.Combine(m_TargetDir, Path.GetFileName(item.RemoteUri.LocalPath)));
            RaiseDownloadFileStarted(index);
            m_WebClient.DownloadFileAsync(item.RemoteUri, item.LocalUri.LocalPath, index);
        }

        /// <summary>
        /// Counterpart to DownloadAsync. UpdateDownloaderEventArgs.Cancelled carries whether a run
        /// was cancelled.
        /// </summary>
        public void CancelAsyncDownload()
        {
            m_WebClient.CancelAsync();
        }

        /// <summary>
        /// Function to raise the OnDownloadFileStarted event.
        /// </summary>
        /// <param name="index">Index of current download</param>
        private void RaiseDownloadFileStarted(int index)
        {
            if (m_OnDownloadFileStarted != null)
                m_OnDownloadFileStarted(this, m_DownloadItemList[index]);
        }

        /// <summary>
        /// Function to raise the OnDownloadFileProgressChanged event.
        /// </summary>
        /// <param name="sender">caller</param>
        /// <param name="e">DownloadProgressChangedEventArgs</param>
        private void RaiseDownloadFileProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (m_OnDownloadFileProgressChanged != null)
                m_OnDownloadFileProgressChanged(this, e);
        }

        /// <summary>
        /// Triggered when a file was completly downloaded.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webClient_OnDownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            int index = (int)e.UserState;
            if (e.Error == null && !e.Cancelled)
            {
                m_DownloadItemList[index].IsDownloaded = true;
                if (index + 1 < m_DownloadItemList.Count)
                {
                    DownloadFile(index + 1);
                    return;
                }
            }
            m_Running = false;
            UpdateDownloaderEventArgs args = new UpdateDownloaderEventArgs();
            args.Error = e.Error;
            args.Cancelled = e.Cancelled;
            args.UserToken = m_UserToken;
            if (m_OnDownloadFileCompleted != null)
                m_OnDownloadFileCompleted(this, args);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            m_WebClient = new WebClient();
            m_WebClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(RaiseDownloadFileProgressChanged);
            m_WebClient.DownloadFileCompleted += new AsyncCompletedEventHandler(webClient_OnDownloadFileCompleted);
            components.Add(m_WebClient);
        }
    }

    /**
     * <summary>
     * EventArgs for the file download (async)
     * </summary>
     */
    public class UpdateDownloaderEventArgs : EventArgs
    {
        /// <summary>
        /// Error, Cancelled and UserToken follow the shape of the framework's
        /// AsyncCompletedEventArgs, but this type derives from EventArgs directly.
        /// </summary>
        private Exception m_Error;

        private bool m_Cancelled;

        private object m_UserToken;

        /// <summary>
        /// Get or Set an exception that occured
        /// while the background-thread was downloading the updates.
        /// </summary>
        public Exception Error
        {
            get
            {
                return m_Error;
            }
            set
            {
                m_Error = value;
            }
        }

        /// <summary>
        /// Get or Set a user defined token object.
        /// </summary>
        public object UserToken
        {
            get
            {
                return m_UserToken;
            }
            set
            {
                m_UserToken = value;
            }
        }

        /// <summary>
        /// Get or Set whether the thread download the
        /// files was canceled.
        /// </summary>
        public bool Cancelled
        {
            get
            {
                return m_Cancelled;
            }
            set
            {
                m_Cancelled = value;
            }
        }
    }
}
