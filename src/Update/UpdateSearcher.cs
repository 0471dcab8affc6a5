using System;
using System.Collections.Generic;
using System.Net;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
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
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for designer use, which hands in the owning container.
        /// </summary>
        public UpdateSearcher(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// This event is raised when the version check
        /// for updates has been completed.
        /// </summary>
        public event UpdateSearcher.UpdateCheckCompletedEventHandler OnUpdateCheckCompleted
        {
            add
            {
                m_OnUpdateCheckCompleted += value;
            }
            remove
            {
                m_OnUpdateCheckCompleted -= value;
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
                m_OnUpdateCheckProgressChanged += value;
            }
            remove
            {
                m_OnUpdateCheckProgressChanged -= value;
            }
        }

        public bool IsBusy
        {
            get
            {
                return m_Running;
            }
        }

        /// <summary>
        /// This method starts a asynchronous update check for the update of the
        /// product. Completion of the check is notified by raising the
        /// OnUpdateCheckCompleted events. SearchAsync returns immediately.
        /// </summary>
        public void SearchAsync(string _ProductId, object _UserToken)
        {
            SearchAsync(_ProductId, new System.Uri(ManufacturerLinks.ProductUpdate), _UserToken);
        }

        /// <summary>
        /// This method starts a asynchronous update check for the update of the
        /// product. Completion of the check is notified by raising the
        /// OnUpdateCheckCompleted events. SearchAsync returns immediately.
        /// </summary>
        public void SearchAsync(string _ProductId, System.Uri _UpdateUri, object _UserToken)
        {
            if (m_Running)
                throw new InvalidOperationException("An update search is already running.");
            m_Running = true;
            m_ProductId = _ProductId;
            m_UpdateUri = _UpdateUri;
            m_WebClient.DownloadStringAsync(m_UpdateUri, _UserToken);
        }

        /// <summary>
        /// This method cancels a pending update check.
        /// </summary>
        public void CancelSearchAsync()
        {
            m_WebClient.CancelAsync();
        }

        /// <summary>
        /// Trigger to recognize the download progress.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateFileDownload_ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (m_OnUpdateCheckProgressChanged != null)
                m_OnUpdateCheckProgressChanged(this, e);
        }

        /// <summary>
        /// Trigger to reocgnize when the xml-file has been downloaded.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateFileDownload_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            UpdateSearcherEventArgs args = new UpdateSearcherEventArgs();
            args.UserToken = e.UserState;
            args.Cancelled = e.Cancelled;
            args.Error = e.Error;
            if (!e.Cancelled && e.Error == null)
            {
                try
                {
                    XmlDocument document = new XmlDocument();
                    document.LoadXml(e.Result);
                    foreach (XmlElement product in document.SelectNodes("/Products/Product"))
                    {
                        if (product.GetAttribute("Id") != m_ProductId)
                            continue;
                        args.ProductName = product.GetAttribute("Name");
                        args.LatestVersion = new Version(product.GetAttribute("Version"));
                        args.DownloadItemList = new List<DownloadItem>();
                        foreach (XmlElement file in product.SelectNodes("File"))
                            args.DownloadItemList.Add(new DownloadItem(new System.Uri(file.InnerText.Trim()), bool.Parse(file.GetAttribute("Execute"))));
                    }
                    if (args.LatestVersion == null)
                        args.Error = new Exception("No product with the id '" + m_ProductId + "' in " + m_UpdateUri);
                }
                catch (Exception ex)
                {
                    args.Error = ex;
                }
            }
            m_Running = false;
            if (m_OnUpdateCheckCompleted != null)
                m_OnUpdateCheckCompleted(this, args);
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
            m_WebClient.Encoding = System.Text.Encoding.UTF8;
            m_WebClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(updateFileDownload_ProgressChanged);
            m_WebClient.DownloadStringCompleted += new DownloadStringCompletedEventHandler(updateFileDownload_DownloadStringCompleted);
            components.Add(m_WebClient);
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
        private List<DownloadItem> m_DownloadItemList;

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
                return m_ProductName;
            }
            set
            {
                m_ProductName = value;
            }
        }

        /// <summary>
        /// Gets the version number of the latest update.
        /// </summary>
        public Version LatestVersion
        {
            get
            {
                return m_LatestVersion;
            }
            set
            {
                m_LatestVersion = value;
            }
        }

        /// <summary>
        /// Gets the files of the latest version.
        /// </summary>
        public List<DownloadItem> DownloadItemList
        {
            get
            {
                return m_DownloadItemList;
            }
            set
            {
                m_DownloadItemList = value;
            }
        }

        /// <summary>
        /// Gets the error that occurred.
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
        /// Gets the user token of the asynchronous task.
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
        /// Indicates whether the asynchronous operation
        /// was canceled.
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
