/*
 * Runs UpdateDownloader against TestServer and pumps messages until its single completion event
 * fires and IsBusy clears. Each item is saved under the target directory by its file name alone,
 * without the server's folder path, and the started event fires once per item in list order. A
 * missing file ends the run with an error after only the first item started, and then neither item
 * counts as downloaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;
using ZALVATRA.ProductManager.Update;

public class UpdateDownloaderTests
{
    /// <summary>
    /// One random folder is created when the class is first used, and both tests share it.
    /// </summary>
    static readonly string TempDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

    static List<UpdateDownloaderEventArgs> Download(List<DownloadItem> _Items, string _TargetDir, List<DownloadItem> _Started)
    {
        List<UpdateDownloaderEventArgs> completed = new List<UpdateDownloaderEventArgs>();
        UpdateDownloader downloader = new UpdateDownloader();
        downloader.OnDownloadFileStarted += delegate(object sender, DownloadItem e) { _Started.Add(e); };
        downloader.OnDownloadFileCompleted += delegate(object sender, UpdateDownloaderEventArgs e) { completed.Add(e); };
        downloader.DownloadAsync(_Items, _TargetDir, "token");
        Ui.WaitFor(() => completed.Count > 0);
        // Waiting for IsBusy as well as the event makes sure the downloader has finished before
        // the asserts.
        Ui.WaitFor(() => !downloader.IsBusy);
        Assert.Equal("token", completed[0].UserToken);
        Assert.False(completed[0].Cancelled);
        return completed;
    }

    [Fact]
    public void DownloadFetchesEachFileIntoTheTargetDirectory()
    {
        string dir = TempDir;
        using (TestServer server = new TestServer())
        {
            server.Add("/readme.txt", "read me");
            server.Add("/bin/Setup.exe", "setup");
            List<DownloadItem> items = new List<DownloadItem>();
            items.Add(new DownloadItem(new Uri(server.BaseUri + "readme.txt"), false));
            items.Add(new DownloadItem(new Uri(server.BaseUri + "bin/Setup.exe"), true));
            List<DownloadItem> started = new List<DownloadItem>();
            List<UpdateDownloaderEventArgs> completed = Download(items, dir, started);
            Assert.Single(completed);
            Assert.Null(completed[0].Error);
            Assert.Equal(items, started);
            Assert.Equal(Path.Combine(dir, "readme.txt"), items[0].LocalUri.LocalPath);
            Assert.Equal(Path.Combine(dir, "Setup.exe"), items[1].LocalUri.LocalPath);
            Assert.True(items[0].IsDownloaded && items[1].IsDownloaded);
            Assert.Equal("read me", File.ReadAllText(items[0].LocalUri.LocalPath));
            Assert.Equal("setup", File.ReadAllText(items[1].LocalUri.LocalPath));
        }
    }

    [Fact]
    public void MissingFileEndsTheRunWithError()
    {
        using (TestServer server = new TestServer())
        {
            server.Add("/readme.txt", "read me");
            List<DownloadItem> items = new List<DownloadItem>();
            // The missing file is listed first, so the run stops before readme.txt starts, and
            // started holds one item.
            items.Add(new DownloadItem(new Uri(server.BaseUri + "missing.exe"), true));
            items.Add(new DownloadItem(new Uri(server.BaseUri + "readme.txt"), false));
            List<DownloadItem> started = new List<DownloadItem>();
            List<UpdateDownloaderEventArgs> completed = Download(items, TempDir, started);
            Assert.Single(completed);
            Assert.NotNull(completed[0].Error);
            Assert.Single(started);
            Assert.False(items[0].IsDownloaded || items[1].IsDownloaded);
        }
    }
}
