/*
 * Holds the state of one update file: where to fetch it, where it was stored locally, whether the
 * download finished, and whether the Execute flag is set. The constructor sets only the remote
 * address and that flag, so LocalUri stays null and IsDownloaded stays false until a caller
 * assigns them.
 */
namespace ZALVATRA.ProductManager.Update
{
    using System;

    public class DownloadItem
    {
        private Uri _localUri;
        private Uri _remoteUri;
        private bool isDownloaded;
        private bool isExecutable;

        /// <summary>
        /// Execute is assigned through the property, so the flag lands in isExecutable.
        /// </summary>
        public DownloadItem(Uri _RemoteUri, bool _Execute)
        {
            this._remoteUri = _RemoteUri;
            this.Execute = _Execute;
        }

        public Uri RemoteUri
        {
            get
            {
                return this._remoteUri;
            }
            set
            {
                this._remoteUri = value;
            }
        }

        public Uri LocalUri
        {
            get
            {
                return this._localUri;
            }
            set
            {
                this._localUri = value;
            }
        }

        public bool IsDownloaded
        {
            get
            {
                return this.isDownloaded;
            }
            set
            {
                this.isDownloaded = value;
            }
        }

        /// <summary>
        /// Reads and writes isExecutable, the flag the constructor sets from its second argument.
        /// </summary>
        public bool Execute
        {
            get
            {
                return this.isExecutable;
            }
            set
            {
                this.isExecutable = value;
            }
        }
    }
}
