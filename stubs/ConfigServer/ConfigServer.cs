// Stand-in for the game's config server. It is not that server: it answers every request, on any
// path, with the JSON text it was given, encrypted as the game reads it (TripleDES, ECB, PKCS7, key
// = MD5 of the key text's UTF-8 bytes, base64), on 127.0.0.1.
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

public class ConfigServer : IDisposable
{
    private readonly HttpListener listener = new HttpListener();
    private readonly string answer;

    public ConfigServer(int port, string key, string json)
    {
        answer = Encrypt(json, key);
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Task.Run(Serve);
    }

    public static string Encrypt(string text, string key)
    {
        using (MD5 md5 = MD5.Create())
        using (TripleDES des = TripleDES.Create())
        {
            des.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.PKCS7;
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (ICryptoTransform encryptor = des.CreateEncryptor())
            {
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }

    private async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await listener.GetContextAsync();
            }
            catch (Exception)
            {
                return;
            }
            byte[] body = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentType = "text/plain";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
            Console.WriteLine("[config server] " + context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
        }
    }

    public void Dispose()
    {
        listener.Close();
    }

    /// <summary>
    /// ConfigServer [--port N] [--key TEXT] [--json TEXT | --json-file PATH]
    /// </summary>
    public static void Main(string[] args)
    {
        int port = 8123;
        string key = "lobby-config-key";
        string json = "{\"game\": {\"isDemo\": false, \"redirect\": \"https://casino.example/?a=1\"}}";
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--port": port = int.Parse(args[i + 1]); break;
                case "--key": key = args[i + 1]; break;
                case "--json": json = args[i + 1]; break;
                case "--json-file": json = File.ReadAllText(args[i + 1]); break;
                default: Console.Error.WriteLine("unknown option " + args[i]); return;
            }
        }
        using (new ConfigServer(port, key, json))
        {
            Console.WriteLine("[config server] on http://127.0.0.1:" + port + "/ serving " + json);
            Console.WriteLine("[config server] press Ctrl+C to stop");
            Task.Delay(-1).Wait();
        }
    }
}
