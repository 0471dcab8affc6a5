using System;
using System.Collections.Generic;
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
        }

        /// <summary>
        /// Constructor for designer use, which hands in the owning container.
        /// </summary>
        public UpdateManager(IContainer container)
        {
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
        }

        private void InitializeComponent()
        {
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
                return true;
            }
            set
            {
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
                return true;
            }
            // Set this before calling CheckUpdateAsync. Changing it afterwards may not affect a
            // check that is already running.
            set
            {
            }
        }

        /// <summary>
        /// Get access to the update install dialog box.
        /// </summary>
        public UpdateInstall Installer
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Initialize search searcher
        /// </summary>
        private void InitComponent()
        {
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
        }

        /// <summary>
        /// Triggered to cancel closing the update form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmUpdateCheckDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Triggered when the progress of a file download changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void file_DownloadFileProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Triggered when update searcher has finished his
        /// work.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateSearcher_OnSearchCheckCompleted(object sender, UpdateSearcherEventArgs e)
        {
        }

        /// <summary>
        /// Removes the old content of the form 
        /// and adds the update installer.
        /// </summary>
        private void RunInstaller()
        {
        }

        /// <summary>
        /// Finish the current update check process.
        /// </summary>
        private void FinishProcess()
        {
        }

        /// <summary>
        /// Triggered when the update downloader has finished his work.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateDownload_OnDownloadCheckCompleted(object sender, UpdateDownloaderEventArgs e)
        {
        }

        /// <summary>
        /// Download updates (packages) to the installer location.
        /// </summary>
        private void DownloadUpdate()
        {
        }

        /// <summary>
        /// Triggered when the download of an file has been completed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void file_DownloadFileCompleted(object sender, DownloadItem e)
        {
        }

        /// <summary>
        /// Triggered when the progress of the update check changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateSearcher_ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
        }
    }
}
