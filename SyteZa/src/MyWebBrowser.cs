using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace SyteZa
{
    /// <summary>Opens a web page in the user's browser.</summary>
    public static partial class MyWebBrowser
    {
        public static Task StartAsync(string url)
        {
            // Runs on the thread pool so a slow shell start doesn't block the caller. Failures are
            // logged, so the task completes without an exception.
            return Task.Run(() =>
            {
                try
                {
                    Process.Start(url);
                }
                catch (Exception ex)
                {
                    AppLog.Write("ERROR", url + ": " + ex.Message);
                }
            });
        }
    }
}
