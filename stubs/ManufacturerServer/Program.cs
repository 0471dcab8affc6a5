// Stand-in for the maker's servers, for trying the library by hand: an HttpListener on 127.0.0.1 and
// the port given as the argument. POST /activate stands in for the licence server and always refuses
// (LicenseResult=NoLicense), whatever it is sent. GET serves the files of the www/ folder beside the exe
// (the update server's version.xml and setup program).
using System;
using System.IO;
using System.Net;
using System.Text;

static class Program
{
    static void Main(string[] args)
    {
        string www = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "www");
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
        listener.Start();
        Console.WriteLine("Listening on http://127.0.0.1:" + args[0] + "/, serving " + www);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string path = context.Request.Url.AbsolutePath;
            byte[] body = new byte[0];
            if (context.Request.HttpMethod == "POST" && path == "/activate")
            {
                new StreamReader(context.Request.InputStream).ReadToEnd();
                body = Encoding.UTF8.GetBytes("LicenseResult=NoLicense");
            }
            else
            {
                string file = Path.Combine(www, path.TrimStart('/'));
                if (context.Request.HttpMethod == "GET" && File.Exists(file))
                    body = File.ReadAllBytes(file);
                else
                    context.Response.StatusCode = 404;
            }
            Console.WriteLine(context.Request.HttpMethod + " " + path + " " + context.Response.StatusCode);
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
