/*
 * Stands in for the program's sign-up server, which can't be had here. It listens on loopback and
 * answers APIHelper's JSON posts with {"resultData": ...}: "terms" serves the two term texts from
 * the files in terms/, "checkedId" tells whether an ID is free, "join" registers an ID unless it is
 * taken, and "sendCertNum" makes a random code for an email, prints the address and code on the
 * console in place of a mail service, and returns the code. Registered IDs are kept in memory
 * while it runs.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace ApiServer
{
    public class ApiServer
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly HashSet<string> _ids = new HashSet<string>();
        private readonly Random _random = new Random();

        /// <param name="prefix">Address to listen on, such as http://127.0.0.1:5080/</param>
        public ApiServer(string prefix)
        {
            _listener.Prefixes.Add(prefix);
        }

        public static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"];
            string prefix = "http://127.0.0.1:" + port + "/";
            new ApiServer(prefix).Start();
            Console.WriteLine("ApiServer listening on " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            _listener.Start();
            Thread thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                Handle(context);
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            JObject request = body.Length == 0 ? new JObject() : JObject.Parse(body);
            JToken result;
            switch (context.Request.Url.AbsolutePath.Trim('/'))
            {
                case "terms":
                    string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "terms");
                    result = new JObject
                    {
                        { "di_terms", File.ReadAllText(Path.Combine(dir, "di_terms.txt")) },
                        { "di_personal_information", File.ReadAllText(Path.Combine(dir, "di_personal_information.txt")) }
                    };
                    break;
                case "checkedId":
                    result = !_ids.Contains((string)request["id"]);
                    break;
                case "join":
                    result = _ids.Add((string)request["id"]);
                    break;
                case "sendCertNum":
                    string code = _random.Next(1000000).ToString("D6");
                    Console.WriteLine("Code for " + (string)request["email"] + ": " + code);
                    result = code;
                    break;
                default:
                    context.Response.StatusCode = 404;
                    context.Response.Close();
                    return;
            }
            byte[] reply = Encoding.UTF8.GetBytes(new JObject { { "resultData", result } }.ToString());
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(reply, 0, reply.Length);
            context.Response.Close();
        }
    }
}
