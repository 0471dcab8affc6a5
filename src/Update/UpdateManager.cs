using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.ComponentModel;
using System.Security.Policy;
using ZALVATRA.ProductManager.Licensing;

namespace ZALVATRA.ProductManager.Update
{
    /**
     * <summary>
     * UpdateManager
     * </summary>
     */
    public class UpdateManager : Component
    {
        /// <summary>
        /// Parameterless constructor, for use when the manager is created in code.
        /// </summary>
        public UpdateManager()
        {
            this.InitializeComponent();
            this.InitComponent();
        }

        /// <summary>
        /// Constructor for designer use, which hands in the owning container.
        /// </summary>
        public UpdateManager(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.InitComponent();
        }

        private IContainer components;

        /// <summary>
        /// One field per screen the update dialog can show: searching, no update, download,
        /// failure, update available and install.
        /// </summary>
        private SearchingForUpdate m_SearchingForUpdate;

        private NoUpdateAvailable m_NoUpdateAvailable;

        private DownloadUpdate m_DownloadUpdate;

        private UpdateFailure m_UpdateFailure;

        private UpdateAvailable m_UpdateAvailable;

        /// <summary>
        /// The manager holds its own searcher and downloader components and listens to their
        /// events.
        /// </summary>
        private UpdateDownloader m_UpdateDownloader;

        private UpdateSearcher m_UpdateSearcher;

        private string m_ProductId;

        /// <summary>
        /// Starts null and is typed System.Version, so it compares by its four parts: major, minor,
        /// build and revision.
        /// </summary>
        private Version m_ProductVersion = null;

        /// <summary>
        /// Set from the _Silent argument of CheckUpdateAsync, which chooses whether a GUI is shown.
        /// </summary>
        private bool m_Silent = false;

        /// <summary>
        /// Starts false, so downloading and running an installer stays off until a caller sets
        /// AllowUpdateDownloadAndInstall.
        /// </summary>
        private bool m_AllowUpdateDownloadAndInstall = false;

        private UpdateInstall m_UpdateInstall;

        private bool m_CheckMajorVersionChanged = false;

        private List<DownloadItem> m_UpdateManagerFiles;

        /// <summary>
        /// The form that holds the screens while they are shown as a dialog.
        /// </summary>
        private UpdateForm m_DialogHolder;

        /// <summary>
        /// Starts false, so a new manager has no completed download.
        /// </summary>
        private bool m_DownloadCompleted = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        /// <summary>
        /// Get or set whether major version changes
        /// (2.0.0.0 -> 3.0.0.0) should be considered.
        /// </summary>
        public bool CheckMajorVersionChanged
        {
            // The example in the summary means a change in the first Version part, 2 to 3, as
            // opposed to a change only in minor, build or revision.
            get
            {
                return this.m_CheckMajorVersionChanged;
            }
            set
            {
                this.m_CheckMajorVersionChanged = value;
            }
        }

        /// <summary>
        /// Should be run before check version as default
        /// set to false for security reasons (because of downloading and
        /// executing the installer)
        /// </summary>
        public bool AllowUpdateDownloadAndInstall
        {
            get
            {
                return this.m_AllowUpdateDownloadAndInstall;
            }
            // Set this before calling CheckUpdateAsync. Changing it afterwards may not affect a
            // check that is already running.
            set
            {
                this.m_AllowUpdateDownloadAndInstall = value;
            }
        }

        /// <summary>
        /// Get access to the update install dialog box.
        /// </summary>
        public UpdateInstall Installer
        {
            get
            {
                return this.m_UpdateInstall;
            }
        }

        /// <summary>
        /// Initialize search searcher
        /// </summary>
        private void InitComponent()
        {
            this.m_UpdateSearcher = new UpdateSearcher(this.components);
            this.m_UpdateSearcher.OnUpdateCheckCompleted += new UpdateSearcher.UpdateCheckCompletedEventHandler(this.updateSearcher_OnSearchCheckCompleted);
            this.m_UpdateSearcher.OnUpdateCheckProgressChanged += new DownloadProgressChangedEventHandler(this.updateSearcher_ProgressChanged);
            this.m_UpdateDownloader = new UpdateDownloader(this.components);
            this.m_UpdateDownloader.OnDownloadFileStarted += new UpdateDownloader.DownloadFileStartedEventHandler(this.file_DownloadFileStarted);
            this.m_UpdateDownloader.OnDownloadFileProgressChanged += new DownloadProgressChangedEventHandler(this.file_DownloadFileProgressChanged);
            this.m_UpdateDownloader.OnDownloadFileCompleted += new UpdateDownloader.DownloadFileCompletedEventHandler(this.updateDownload_OnDownloadCheckCompleted);
            this.m_SearchingForUpdate = new SearchingForUpdate();
            this.m_NoUpdateAvailable = new NoUpdateAvailable();
            this.m_DownloadUpdate = new DownloadUpdate();
            this.m_UpdateFailure = new UpdateFailure();
            this.m_UpdateAvailable = new UpdateAvailable();
            this.m_UpdateAvailable.OnDownloadClicked += new MethodInvoker(this.DownloadUpdate);
            this.m_UpdateInstall = new UpdateInstall();
            this.m_UpdateInstall.OnInstallClicked += new MethodInvoker(this.FinishProcess);
            this.m_DialogHolder = new UpdateForm();
            this.m_DialogHolder.FormClosing += new FormClosingEventHandler(this.m_DialogHolder_FormClosing);
            this.components.Add(this.m_DialogHolder);
        }

        /// <summary>
        /// This methods checks on update.
        /// If it starts on application start up then version instances have to be set as default in 
        /// generated file "ProductConfiguration.cs"
        /// </summary>
        /// <param name="_ProductId">Guid, registered with your product in product manager</param>
        /// <param name="_Silent">Should method show GUI</param>
        /// <param name="_UserToken">some user token</param>
        public void CheckUpdateAsync(string _ProductId, bool _Silent, object _UserToken)
        {
            this.CheckUpdateAsync(_ProductId, _Silent, null, _UserToken);
        }

        /// <summary>
        /// This methods checks on update.
        /// If it starts on application start up then version instances have to be set as default in 
        /// generated file "ProductConfiguration.cs"
        /// </summary>
        /// <param name="_ProductId">Guid, registered with your product in product manager</param>
        /// <param name="_Silent">Should method show GUI</param>
        /// <param name="_UpdateUri">Alternative location of the version.xml file.</param>
        /// <param name="_UserToken">some user token</param>
        public void CheckUpdateAsync(string _ProductId, bool _Silent, Uri _UpdateUri, object _UserToken)
        {
            this.m_ProductId = _ProductId;
            this.m_Silent = _Silent;
            this.m_ProductVersion = Licensing.LicenseManager.ProductVersion;
            this.m_DownloadCompleted = false;
            this.m_UpdateFailure.Errors.Clear();
            this.m_SearchingForUpdate.ProgressBar.Value = 0;
            if (_UpdateUri == null)
            {
                this.m_UpdateSearcher.SearchAsync(_ProductId, _UserToken);
            }
            else
            {
                this.m_UpdateSearcher.SearchAsync(_ProductId, _UpdateUri, _UserToken);
            }
            if (!_Silent)
            {
                this.m_DialogHolder.ShowScreen(this.m_SearchingForUpdate);
                this.m_DialogHolder.ShowDialog();
            }
        }

        /// <summary>
        /// Triggered when the update form closes: cancels a running search or download.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_DialogHolder_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.m_UpdateSearcher.IsBusy)
            {
                this.m_UpdateSearcher.CancelSearchAsync();
            }
            if (this.m_UpdateDownloader.IsBusy)
            {
                this.m_UpdateDownloader.CancelAsyncDownload();
            }
        }

        /// <summary>
        /// Triggered when the progress of a file download changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void file_DownloadFileProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            this.m_DownloadUpdate.ProgressBar.Value = e.ProgressPercentage;
            this.m_DownloadUpdate.PercentageProgressText = e.ProgressPercentage + " %";
        }

        /// <summary>
        /// Triggered when update searcher has finished his
        /// work.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateSearcher_OnSearchCheckCompleted(object sender, UpdateSearcherEventArgs e)
        {
            if (e.Cancelled)
            {
                return;
            }
            if (e.Error != null)
            {
                if (!this.m_Silent)
                {
                    this.m_UpdateFailure.Errors.Add(e.Error);
                    this.m_UpdateFailure.ShowErrors();
                    this.m_DialogHolder.ShowScreen(this.m_UpdateFailure);
                }
                return;
            }
            this.m_UpdateManagerFiles = e.DownloadItemList;
            bool majorVersionChanged = e.LatestVersion.Major != this.m_ProductVersion.Major;
            if ((e.LatestVersion <= this.m_ProductVersion) || (majorVersionChanged && !this.m_CheckMajorVersionChanged))
            {
                if (!this.m_Silent)
                {
                    this.m_DialogHolder.ShowScreen(this.m_NoUpdateAvailable);
                }
                return;
            }
            this.m_UpdateAvailable.UpdateSearcherEventArgs = e;
            this.m_UpdateAvailable.WarningPanel.Visible = majorVersionChanged;
            this.m_UpdateAvailable.DownloadButton.Visible = this.m_AllowUpdateDownloadAndInstall;
            this.m_DialogHolder.ShowScreen(this.m_UpdateAvailable);
            if (this.m_Silent)
            {
                this.m_DialogHolder.ShowDialog();
            }
        }

        /// <summary>
        /// Removes the old content of the form 
        /// and adds the update installer.
        /// </summary>
        private void RunInstaller()
        {
            this.m_DialogHolder.ShowScreen(this.m_UpdateInstall);
        }

        /// <summary>
        /// Finish the current update check process.
        /// </summary>
        private void FinishProcess()
        {
            if (this.m_DownloadCompleted)
            {
                foreach (DownloadItem item in this.m_UpdateManagerFiles)
                {
                    if (item.Execute)
                    {
                        Process.Start(item.LocalUri.LocalPath);
                    }
                }
            }
            this.m_DialogHolder.Close();
        }

        /// <summary>
        /// Triggered when the update downloader has finished his work.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateDownload_OnDownloadCheckCompleted(object sender, UpdateDownloaderEventArgs e)
        {
            if (e.Cancelled)
            {
                return;
            }
            if (e.Error != null)
            {
                this.m_UpdateFailure.Errors.Add(e.Error);
                this.m_UpdateFailure.ShowErrors();
                this.m_DialogHolder.ShowScreen(this.m_UpdateFailure);
                return;
            }
            this.m_DownloadCompleted = true;
            this.RunInstaller();
        }

        /// <summary>
        /// Download updates (packages) to the installer location.
        /// </summary>
        private void DownloadUpdate()
        {
            string targetDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(targetDir);
            this.m_DialogHolder.ShowScreen(this.m_DownloadUpdate);
            this.m_UpdateDownloader.DownloadAsync(this.m_UpdateManagerFiles, targetDir, null);
        }

        /// <summary>
        /// Triggered when the download of a file starts.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void file_DownloadFileStarted(object sender, DownloadItem e)
        {
            this.m_DownloadUpdate.FileName = Path.GetFileName(e.LocalUri.LocalPath);
            this.m_DownloadUpdate.ProgressBar.Value = 0;
            this.m_DownloadUpdate.PercentageProgressText = "0 %";
        }

        /// <summary>
        /// Triggered when the progress of the update check changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateSearcher_ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            this.m_SearchingForUpdate.ProgressBar.Value = e.ProgressPercentage;
        }
    }
}
