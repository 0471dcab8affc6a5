/*
 * These tests exercise UpdateSearcher, which fetches a version file asynchronously and reports the
 * outcome through OnUpdateCheckCompleted. The tests cover the parsed product data, error results,
 * refusing a second search and cancellation. Search starts one search, waits for the event, and
 * checks that the searcher is idle again, the user token came back, and the search was not
 * cancelled.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Xunit;
using ZALVATRA.ProductManager.Update;

public class UpdateSearcherTests
{
    /// <summary>
    /// OTHER comes first and has a higher version, so a pass requires selecting the product by Id
    /// rather than by position or version. The port 1 file URLs are only parsed and never fetched.
    /// </summary>
    const string VersionXml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Products>"
        + "<Product Id=\"OTHER\" Name=\"Other\" Version=\"9.0.0.0\"><File Execute=\"true\">http://127.0.0.1:1/o.exe</File></Product>"
        + "<Product Id=\"P-1\" Name=\"Product one\" Version=\"1.2.0.0\">"
        + "<File Execute=\"false\">http://127.0.0.1:1/readme.txt</File><File Execute=\"true\">http://127.0.0.1:1/Setup.exe</File>"
        + "</Product></Products>";

    static UpdateSearcherEventArgs Search(string _ProductId, string _Uri)
    {
        UpdateSearcherEventArgs result = null;
        UpdateSearcher searcher = new UpdateSearcher();
        searcher.OnUpdateCheckCompleted += delegate(object sender, UpdateSearcherEventArgs e) { result = e; };
        searcher.SearchAsync(_ProductId, new Uri(_Uri), "token");
        Ui.WaitFor(() => result != null);
        Assert.False(searcher.IsBusy);
        Assert.Equal("token", result.UserToken);
        Assert.False(result.Cancelled);
        return result;
    }

    [Fact]
    public void SecondSearchIsRefusedWhileOneRunsAndCancelEndsIt()
    {
        // Port 0 lets the operating system pick a free port, which is read back below from
        // LocalEndpoint.
        TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
        silent.Start(); // takes connections, never answers
        UpdateSearcherEventArgs result = null;
        UpdateSearcher searcher = new UpdateSearcher();
        searcher.OnUpdateCheckCompleted += delegate(object sender, UpdateSearcherEventArgs e) { result = e; };
        Uri uri = new Uri("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/version.xml");
        searcher.SearchAsync("P-1", uri, null);
        Assert.True(searcher.IsBusy);
        // A second search on the same searcher throws while the first is still waiting for a
        // reply.
        Assert.Throws<InvalidOperationException>(() => searcher.SearchAsync("P-1", uri, null));
        // Cancelling still raises the completed event, and its args report Cancelled as true.
        searcher.CancelSearchAsync();
        Ui.WaitFor(() => result != null);
        silent.Stop();
        Assert.True(result.Cancelled);
        Assert.False(searcher.IsBusy);
    }

    [Fact]
    public void SearchReadsTheSearchedProductFromVersionXml()
    {
        using (TestServer server = new TestServer())
        {
            server.Add("/version.xml", VersionXml);
            UpdateSearcherEventArgs e = Search("P-1", server.BaseUri + "version.xml");
            Assert.Null(e.Error);
            Assert.Equal("Product one", e.ProductName);
            Assert.Equal(new Version(1, 2, 0, 0), e.LatestVersion);
            Assert.Equal(2, e.DownloadItemList.Count);
            Assert.Equal("http://127.0.0.1:1/readme.txt", e.DownloadItemList[0].RemoteUri.ToString());
            Assert.False(e.DownloadItemList[0].Execute);
            Assert.Equal("http://127.0.0.1:1/Setup.exe", e.DownloadItemList[1].RemoteUri.ToString());
            Assert.True(e.DownloadItemList[1].Execute);
        }
    }

    [Fact]
    public void UnknownProductMalformedFileAndUnreachableServerGiveError()
    {
        using (TestServer server = new TestServer())
        {
            server.Add("/version.xml", VersionXml);
            // The XML is cut off mid-element, so parsing fails.
            server.Add("/bad.xml", "<Products><Product Id=\"P-1\"");
            Assert.NotNull(Search("NONE", server.BaseUri + "version.xml").Error);
            Assert.NotNull(Search("P-1", server.BaseUri + "bad.xml").Error);
        }
        // The request goes to a port from TestServer.FreePort, and no server in this test listens
        // on it, so the connection failure must come back in Error rather than be thrown.
        Assert.NotNull(Search("P-1", "http://127.0.0.1:" + TestServer.FreePort() + "/version.xml").Error);
    }
}
