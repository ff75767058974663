using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace SolriRa.Tests
{
    /// <summary>
    /// Test classes start the stand-in in their constructor: Mono may set up the program's
    /// settings as soon as a test method that names them is compiled.
    /// </summary>
    public abstract class StandInTests
    {
        protected StandInTests() { StandInServer.Ensure(); }
    }

    /// <summary>
    /// One stand-in process (stubs/StandIn) for the whole run, on a free loopback port. The
    /// program reads the server settings once, so they are set before anything else is touched.
    /// </summary>
    internal static class StandInServer
    {
        public static readonly string Url;
        private static readonly Process process;
        private static readonly HttpClient http = new HttpClient();

        static StandInServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port;
            Environment.SetEnvironmentVariable("KIWOOM_API_URL", Url);
            Environment.SetEnvironmentVariable("KIWOOM_WS_URL", "ws://127.0.0.1:" + port + "/api/websocket");
            Environment.SetEnvironmentVariable("SOLRIRA_SERVER_URL", Url);
            Environment.SetEnvironmentVariable("SOLRIRA_SIGNAL_URL", "ws://127.0.0.1:" + port + "/relay");
            Environment.SetEnvironmentVariable("TELEGRAM_URL", Url + "/bot");

            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "StandIn"))) dir = Path.GetDirectoryName(dir);
            string dll = Path.Combine(dir, "stubs", "StandIn", "bin", "Debug", "net10.0", "StandIn.dll");
            process = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" --urls " + Url)
            {
                UseShellExecute = false,
                // Both streams come here: a stand-in outliving a crashed run keeps none of the runner's open.
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = Path.GetTempPath(),
            });
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { process.Kill(); } catch (InvalidOperationException) { } };
            for (int i = 0; i < 200; i++)
            {
                try { State(); return; }
                catch (Exception) { Thread.Sleep(100); }
            }
            throw new InvalidOperationException("the stand-in did not start");
        }

        public static void Ensure() { }

        public static JToken[] Orders() => State()["orders"].ToArray();

        /// <summary>The orders as "side code qty", in the order the stand-in took them.</summary>
        public static string Summary() => string.Join(",", Orders().Select(o => o["side"] + " " + o["code"] + " " + o["qty"]));

        public static JObject State() => JObject.Parse(http.GetStringAsync(Url + "/stand-in/state").Result);

        public static string Post(string path, object body)
        {
            var content = new StringContent(JObject.FromObject(body).ToString(), Encoding.UTF8, "application/json");
            HttpResponseMessage response = http.PostAsync(Url + path, content).Result;
            return response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>Places an order at the Kiwoom stand-in as another client of the account would.</summary>
        public static string Order(string apiId, object body)
        {
            string token = (string)JObject.Parse(Post("/oauth2/token", new { grant_type = "client_credentials", appkey = "STANDIN-APP-KEY", secretkey = "STANDIN-SECRET-KEY" }))["token"];
            var request = new HttpRequestMessage(HttpMethod.Post, Url + "/api/us/ordr")
            {
                Content = new StringContent(JObject.FromObject(body).ToString(), Encoding.UTF8, "application/json"),
            };
            request.Headers.Add("authorization", "Bearer " + token);
            request.Headers.Add("api-id", apiId);
            return http.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
        }
    }
}
