using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// A small HTTP server on 127.0.0.1 for the tests: GET serves Files by path (404 otherwise),
/// POST answers PostReply and keeps the posted body in LastPost.
/// </summary>
sealed class TestServer : IDisposable
{
    private readonly HttpListener m_Listener = new HttpListener();
    public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
    public string PostReply = "";
    public string LastPost;
    public readonly string BaseUri;

    public TestServer()
    {
        BaseUri = "http://127.0.0.1:" + FreePort() + "/";
        m_Listener.Prefixes.Add(BaseUri);
        m_Listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public void Add(string _Path, string _Text)
    {
        Files[_Path] = Encoding.UTF8.GetBytes(_Text);
    }

    public static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private void Serve()
    {
        while (m_Listener.IsListening)
        {
            HttpListenerContext context;
            try { context = m_Listener.GetContext(); } catch { return; }
            byte[] body;
            if (context.Request.HttpMethod == "POST")
            {
                LastPost = new StreamReader(context.Request.InputStream).ReadToEnd();
                body = Encoding.UTF8.GetBytes(PostReply);
            }
            else if (!Files.TryGetValue(context.Request.Url.AbsolutePath, out body))
            {
                context.Response.StatusCode = 404;
                body = new byte[0];
            }
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    public void Dispose()
    {
        m_Listener.Close();
    }
}

static class Ui
{
    /// <summary>
    /// Waits until done() holds, pumping the message loop so that events posted to this thread arrive.
    /// </summary>
    public static void WaitFor(Func<bool> done, int seconds = 20)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Assert.True(done(), "timed out");
    }

    /// <summary>
    /// The control named _Name anywhere below _Parent.
    /// </summary>
    public static Control Find(Control _Parent, string _Name)
    {
        return _Parent.Controls.Find(_Name, true)[0];
    }

    public static void Click(Control _Parent, string _Name)
    {
        ((Button)Find(_Parent, _Name)).PerformClick();
    }

    /// <summary>
    /// Runs _Action once, when the message loop (a dialog's, say) next goes idle.
    /// </summary>
    public static void WhenIdle(Action _Action)
    {
        EventHandler idle = null;
        idle = delegate
        {
            Application.Idle -= idle;
            _Action();
        };
        Application.Idle += idle;
    }
}
