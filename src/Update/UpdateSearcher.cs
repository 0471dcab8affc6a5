using System;
using System.Collections.Generic;
using System.Net;
using System.ComponentModel;
using System.Windows.Forms;
using ZALVATRA.ProductManager.Licensing;

namespace ZALVATRA.ProductManager.Update
{
    /**
     * <summary>
     * UpdateSearcher is a component that provides an easy way to check for updates
     * asynchronously. It downloads the version.xml file from the server when SearchAsync method
     * is called and notifies the application by raising an event as soon as download is
     * completed.
     * </summary>
     */
    [DefaultEvent("OnUpdateCheckCompleted")]
    public partial class UpdateSearcher : Component
    {
        public delegate void UpdateCheckCompletedEventHandler(object sender, UpdateSearcherEventArgs e);

        /// <summary>
        /// Target of the version.xml request. The second SearchAsync overload takes an explicit Uri
        /// for it.
        /// </summary>
        private System.Uri m_UpdateUri;

        /// <summary>
        /// Run flag for the current search.
        /// </summary>
        private bool m_Running;

        /// <summary>
        /// A WebClient allows one asynchronous operation at a time, so a new search must not start
        /// while one is still pending on it.
        /// </summary>
        private WebClient m_WebClient;

        /// <summary>
        /// Product Guid passed into SearchAsync.
        /// </summary>
        private string m_ProductId;

        /// <summary>
        /// Backing delegates for the completed and progress events, used by the explicit add and
        /// remove accessors.
        /// </summary>
        private UpdateSearcher.UpdateCheckCompletedEventHandler m_OnUpdateCheckCompleted;

        private DownloadProgressChangedEventHandler m_OnUpdateCheckProgressChanged;

        private IContainer components;

        /// <summary>
        /// Parameterless constructor, for use when the searcher is created in code.
        /// </summary>
        public UpdateSearcher()
        {
        }

        /// <summary>
        /// Constructor for designer use, which hands in the owning container.
        /// </summary>
        public UpdateSearcher(IContainer container)
        {
        }

        /// <summary>
        /// This event is raised when the version check
        /// for updates has been completed.
        /// </summary>
        public event UpdateSearcher.UpdateCheckCompletedEventHandler OnUpdateCheckCompleted
        {
            add
            {
            }
            remove
            {
            }
        }

        /// <summary>
        /// This event is raised when the version check
        /// progress changed.
        /// </summary>
        public event DownloadProgressChangedEventHandler OnUpdateCheckProgressChanged
        {
            add
            {
            }
            remove
            {
            }
        }

        public bool IsBusy
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// This method starts a asynchronous update check for the update of the
        /// product. Completion of the check is notified by raising the
        /// OnUpdateCheckCompleted events. SearchAsync returns immediately.
        /// </summary>
        public void SearchAsync(string _ProductId, object _UserToken)
        {
        }

        /// <summary>
        /// This method starts a asynchronous update check for the update of the
        /// product. Completion of the check is notified by raising the
        /// OnUpdateCheckCompleted events. SearchAsync returns immediately.
        /// </summary>
        public void SearchAsync(string _ProductId, System.Uri _UpdateUri, object _UserToken)
        {
        }

        /// <summary>
        /// This method cancels a pending update check.
        /// </summary>
        public void CancelSearchAsync()
        {
        }

        /// <summary>
        /// Trigger to recognize the download progress.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateFileDownload_ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Trigger to reocgnize when the xml-file has been downloaded.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateFileDownload_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
    }

    /**
     * <summary>
     * EventArgs for search for updates event
     * </summary>
     */
    public class UpdateSearcherEventArgs : EventArgs
    {
        /// <summary>
        /// The items found for the product. This list has the same element type that
        /// UpdateDownloader.DownloadAsync accepts.
        /// </summary>
        private List<DownloadItem> m_Versions;

        private Exception m_Error;

        private string m_ProductName;

        /// <summary>
        /// Typed System.Version, so it can be compared directly with the product's own Version.
        /// </summary>
        private Version m_LatestVersion;

        /// <summary>
        /// Carries the _UserToken given to SearchAsync, so a caller can match results to requests.
        /// </summary>
        private object m_UserToken;

        /// <summary>
        /// Consumers should check Cancelled and Error before relying on LatestVersion or
        /// DownloadItemList.
        /// </summary>
        private bool m_Cancelled;

        /// <summary>
        /// Gets the name of the product in workspace.
        /// </summary>
        public string ProductName
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets the version number of the latest update.
        /// </summary>
        public Version LatestVersion
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets the versions found in the
        /// background-thread.
        /// </summary>
        public List<DownloadItem> DownloadItemList
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets the error that occurred.
        /// </summary>
        public Exception Error
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets the user token of the asynchronous task.
        /// </summary>
        public object UserToken
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Indicates whether the asynchronous operation
        /// was canceled.
        /// </summary>
        public bool Cancelled
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
    }
}
