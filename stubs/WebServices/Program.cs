// Local stand-in for every web service the program calls (mod server, Steam Web API, member API and page,
// player profiles...). The real services are remote; tests and the program talk to this one instead, at
// Settings.WebServicesUrl. Run: mono WebServices.exe [port] (default 8765), listening on 127.0.0.1;
// with --until-input-ends after the port it stops when its standard input closes (tests start it so).
//
// Adding an endpoint: create a file Handlers.<Area>.cs holding `static partial class Program` and write a
// method `[Route("GET", "^api/thing/(?<id>[^/]+)$")] static Reply Thing(Call call)`. The pattern is a regex
// on the path without the leading '/' (query excluded); read call.Match.Groups, call.Query, call.Body and
// the data files through Rows("name") (data/name.json, kept in memory) or DataPath("file"). Return
// Json(value), Text(html, type), Bytes(data, type) or Status(code). Routes are found by reflection.
//
// Test controls (for tests only): POST test/add/{name} appends the JSON object in the body to the
// in-memory list `name` (e.g. members, donations, players); POST test/fail with a path prefix as body
// makes the next request whose path and query start with it answer 500.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebServices
{
    [AttributeUsage(AttributeTargets.Method)]
    class RouteAttribute : Attribute
    {
        public string Method { get; }
        public Regex Pattern { get; }
        public RouteAttribute(string method, string pattern) { Method = method; Pattern = new Regex(pattern); }
    }

    /// <summary>One request: method, path (no leading '/'), query, body, headers and the route's match.</summary>
    class Call
    {
        public string Method, Path, Body, BaseUrl;
        public NameValueCollection Query, Headers;
        public Match Match;
    }

    class Reply
    {
        public int Status = 200;
        public string ContentType = "application/json";
        public byte[] Body = new byte[0];
    }

    static partial class Program
    {
        static readonly object gate = new object();
        static readonly Dictionary<string, JArray> lists = new Dictionary<string, JArray>();
        static readonly List<string> failures = new List<string>();

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
            var routes = typeof(Program).GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .Select(m => (Route: m.GetCustomAttribute<RouteAttribute>(), Method: m))
                .Where(r => r.Route != null).ToList();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"listening on http://127.0.0.1:{port}/");
            if (args.Length > 1 && args[1] == "--until-input-ends")
                new System.Threading.Thread(() => { Console.In.ReadToEnd(); Environment.Exit(0); }) { IsBackground = true }.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                System.Threading.Tasks.Task.Run(() => Answer(context, routes, port));
            }
        }

        static void Answer(HttpListenerContext context, List<(RouteAttribute Route, MethodInfo Method)> routes, int port)
        {
            Reply reply;
            try
            {
                HttpListenerRequest request = context.Request;
                Call call = new Call
                {
                    Method = request.HttpMethod,
                    Path = request.Url.AbsolutePath.TrimStart('/'),
                    Query = HttpUtility.ParseQueryString(request.Url.Query),
                    Headers = request.Headers,
                    Body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd(),
                    BaseUrl = $"http://127.0.0.1:{port}/"
                };
                reply = Failing(call.Path + request.Url.Query) ? Status(500) : Status(404);
                if (reply.Status == 404)
                {
                    foreach (var (route, method) in routes)
                    {
                        call.Match = route.Pattern.Match(call.Path);
                        if (route.Method == call.Method && call.Match.Success)
                        {
                            reply = (Reply)method.Invoke(null, new object[] { call });
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                reply = Text(e.ToString(), "text/plain");
                reply.Status = 500;
            }
            context.Response.StatusCode = reply.Status;
            context.Response.ContentType = reply.ContentType;
            context.Response.ContentLength64 = reply.Body.Length;
            context.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
            context.Response.Close();
        }

        static bool Failing(string path)
        {
            lock (gate)
            {
                string prefix = failures.FirstOrDefault(path.StartsWith);
                return prefix != null && failures.Remove(prefix);
            }
        }

        /// <summary>Full path of a file in the data folder.</summary>
        public static string DataPath(string file) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", file);

        /// <summary>The list data/name.json (empty when absent), loaded once and kept in memory.</summary>
        public static JArray List(string name)
        {
            lock (gate)
            {
                if (!lists.TryGetValue(name, out JArray list))
                {
                    string path = DataPath(name + ".json");
                    lists[name] = list = File.Exists(path) ? JArray.Parse(File.ReadAllText(path)) : new JArray();
                }
                return list;
            }
        }

        /// <summary>A copy of the objects of List(name), safe to read while tests add to it.</summary>
        public static List<JObject> Rows(string name)
        {
            lock (gate) return List(name).Cast<JObject>().ToList();
        }

        public static Reply Json(object value, int status = 200) => new Reply { Status = status, Body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value)) };

        public static Reply Text(string text, string contentType) => new Reply { ContentType = contentType, Body = Encoding.UTF8.GetBytes(text) };

        public static Reply Bytes(byte[] data, string contentType) => new Reply { ContentType = contentType, Body = data };

        public static Reply Status(int status) => new Reply { Status = status };

        [Route("GET", "^$")]
        static Reply Alive(Call call) => Text("ok", "text/plain");

        [Route("POST", "^test/add/(?<name>[^/]+)$")]
        static Reply TestAdd(Call call)
        {
            JArray list = List(call.Match.Groups["name"].Value);
            lock (gate) list.Add(JObject.Parse(call.Body));
            return Status(204);
        }

        [Route("POST", "^test/fail$")]
        static Reply TestFail(Call call)
        {
            lock (gate) failures.Add(call.Body.Trim().TrimStart('/'));
            return Status(204);
        }
    }
}
