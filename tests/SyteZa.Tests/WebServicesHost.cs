// Starts the web-services stand-in (stubs/WebServices) once per test run on a free port and points
// Settings.Default.WebServicesUrl at it. A test calls WebServicesHost.Start() first; Post() reaches the
// stand-in's test controls (e.g. Post("test/add/members", json)). WEBSERVICES_EXE may name a built exe.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using SyteZa.Properties;

namespace SyteZa.Tests
{
    static class WebServicesHost
    {
        /// <summary>
        /// Lazy runs Launch once per process, even when tests call it from several threads.
        /// </summary>
        static readonly Lazy<string> url = new Lazy<string>(Launch);

        /// <summary>
        /// The URL is reassigned on every call, so settings a test has reset still point at the
        /// running service.
        /// </summary>
        public static string Start() => Settings.Default.WebServicesUrl = url.Value;

        public static void Post(string path, string body)
        {
            using WebClient client = new WebClient();
            client.UploadString(Start() + path, body);
        }

        static string Launch()
        {
            string exe = Environment.GetEnvironmentVariable("WEBSERVICES_EXE");
            if (string.IsNullOrEmpty(exe))
            {
                string root = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(root, "stubs", "WebServices"))) root = Path.GetDirectoryName(root.TrimEnd('/', '\\'));
                string project = Path.Combine(root, "stubs", "WebServices");
                // The build output goes to a fixed folder, which the exe path below relies on.
                Process build = Process.Start(new ProcessStartInfo("dotnet", $"build \"{Path.Combine(project, "WebServices.csproj")}\" -o \"{Path.Combine(project, "bin", "stand-in")}\"") { UseShellExecute = false });
                build.WaitForExit();
                if (build.ExitCode != 0) throw new InvalidOperationException("The web-services stand-in did not build.");
                exe = Path.Combine(project, "bin", "stand-in", "WebServices.exe");
            }
            // Port 0 lets the system pick a free port. It is released before the child starts so
            // the child can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            bool mono = Type.GetType("Mono.Runtime") != null;
            // On Mono the exe runs under the mono host. Standard input is redirected and kept open
            // for the --until-input-ends mode.
            Process process = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, (mono ? $"\"{exe}\" " : "") + port + " --until-input-ends") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
            // The first output line is the sign the service is up. Null means it exited without
            // writing anything.
            if (process.StandardOutput.ReadLine() == null) throw new InvalidOperationException("The web-services stand-in did not start.");
            // Kill throws InvalidOperationException if the process has already exited.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { process.Kill(); } catch (InvalidOperationException) { } };
            return $"http://127.0.0.1:{port}/";
        }
    }
}
