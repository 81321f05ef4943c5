// Stand-in for the back office that the program's back-office client (007) and licence part (001) talk to
// (the licensing address and the update address). A small HTTP server on 127.0.0.1 answering the calls the client makes:
//   POST api/v1/auth/token                               {OrganizationNumber, Secret} -> {"token": ...}
//   POST api/v1/customers-token/{orgnr}/secret           {Serial} -> "secret" (a JSON string; old licence migration)
//   POST api/v1/licenses/{orgnr}/validate                (Bearer) -> BackOfficeLicense, ALWAYS Valid = false
//   GET  api/v1/application/{name}/latest-version        -> {"Version": the version it was started with, "DownloadUrl": ...}
//   POST api/v1/customer-application/update-client-version (Bearer) {ApplicationName, Version{Major,Minor,Patch}}
//   GET  downloads/{file}                                -> the update file it was started with
// Licence validation never succeeds here: every validation is refused with a reason that names the organisation.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BackOfficeStandIn
{
    public class BackOfficeServer
    {
        private HttpListener listener;
        private Thread thread;

        /// <param name="latestVersion">The version answered as the latest client version (major.minor.patch.build).</param>
        /// <param name="updateFile">The file served as the update download, or null for none.</param>
        public BackOfficeServer(string latestVersion, string updateFile)
        {
            LatestVersion = latestVersion;
            UpdateFile = updateFile;
        }

        public string LatestVersion { get; }

        public string UpdateFile { get; }

        /// <summary>http://127.0.0.1:port/ once started.</summary>
        public string BaseUrl { get; private set; }

        /// <summary>Issued bearer tokens and the organisation number each was issued to.</summary>
        public ConcurrentDictionary<string, string> Tokens { get; } = new ConcurrentDictionary<string, string>();

        /// <summary>Secrets issued when an old licence is migrated, keyed by "orgnr/serial".</summary>
        public ConcurrentDictionary<string, string> Secrets { get; } = new ConcurrentDictionary<string, string>();

        /// <summary>Client versions reported per organisation number, as "ApplicationName Major.Minor.Patch".</summary>
        public ConcurrentDictionary<string, string> ReportedVersions { get; } = new ConcurrentDictionary<string, string>();

        public void Start(int port)
        {
            BaseUrl = "http://127.0.0.1:" + port + "/";
            listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                var method = context.Request.HttpMethod;
                var path = context.Request.Url.AbsolutePath.Trim('/').Split('/');
                var route = string.Join("/", path);

                if (method == "POST" && route == "api/v1/auth/token")
                {
                    var request = JObject.Parse(body);
                    var token = Guid.NewGuid().ToString("N");
                    Tokens[token] = (string)request["OrganizationNumber"];
                    WriteJson(response, new JObject { ["token"] = token });
                }
                else if (method == "POST" && path.Length == 5 && route.StartsWith("api/v1/customers-token/") && path[4] == "secret")
                {
                    var serial = (string)JObject.Parse(body)["Serial"];
                    var secret = Secrets.GetOrAdd(path[3] + "/" + serial, _ => Guid.NewGuid().ToString());
                    WriteJson(response, new JValue(secret));
                }
                else if (method == "POST" && path.Length == 5 && route.StartsWith("api/v1/licenses/") && path[4] == "validate")
                {
                    if (Authorized(context) == null)
                    {
                        response.StatusCode = 401;
                        return;
                    }

                    var organizationNumber = Uri.UnescapeDataString(path[3]);
                    WriteJson(response, new JObject
                    {
                        ["OrganizationNumber"] = organizationNumber,
                        ["Valid"] = false,
                        ["ReasonForInvalid"] = "Det finns ingen giltig licens för organisationsnummer " + organizationNumber + ".",
                        ["Features"] = new JArray()
                    });
                }
                else if (method == "GET" && path.Length == 5 && route.StartsWith("api/v1/application/") && path[4] == "latest-version")
                {
                    var fileName = UpdateFile != null ? Path.GetFileName(UpdateFile) : path[3] + ".exe";
                    WriteJson(response, new JObject
                    {
                        ["Version"] = LatestVersion,
                        ["DownloadUrl"] = BaseUrl + "downloads/" + Uri.EscapeDataString(fileName)
                    });
                }
                else if (method == "POST" && route == "api/v1/customer-application/update-client-version")
                {
                    var organizationNumber = Authorized(context);
                    if (organizationNumber == null)
                    {
                        response.StatusCode = 401;
                        return;
                    }

                    var request = JObject.Parse(body);
                    var version = request["Version"];
                    ReportedVersions[organizationNumber] = request["ApplicationName"] + " " + version["Major"] + "." + version["Minor"] + "." + version["Patch"];
                }
                else if (method == "GET" && path.Length == 2 && path[0] == "downloads" && UpdateFile != null
                    && Uri.UnescapeDataString(path[1]) == Path.GetFileName(UpdateFile) && File.Exists(UpdateFile))
                {
                    var bytes = File.ReadAllBytes(UpdateFile);
                    response.ContentType = "application/octet-stream";
                    response.ContentLength64 = bytes.Length;
                    response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                else
                {
                    response.StatusCode = 404;
                }
            }
            catch (Exception ex)
            {
                response.StatusCode = 400;
                Console.Error.WriteLine(ex);
            }
            finally
            {
                response.Close();
            }
        }

        /// <summary>The organisation number of the request's bearer token, or null without a token this server issued.</summary>
        private string Authorized(HttpListenerContext context)
        {
            var header = context.Request.Headers["Authorization"] ?? string.Empty;
            string organizationNumber;
            if (header.StartsWith("Bearer ") && Tokens.TryGetValue(header.Substring(7), out organizationNumber))
            {
                return organizationNumber;
            }

            return null;
        }

        private static void WriteJson(HttpListenerResponse response, JToken json)
        {
            var bytes = Encoding.UTF8.GetBytes(json.ToString(Formatting.None));
            response.ContentType = "application/json; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
