// Replaces the AltoHttp library's HttpDownloader (AltoHttp is not served as a package here).
// Only the members the mod downloader and the standalone-map dialog call, over HttpClient.
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace AltoHttp
{
    /// <summary>
    /// What the server says about the file before its bytes are read.
    /// </summary>
    public class ResourceInfo
    {
        public string ServerFileName { get; internal set; }

        public long Length { get; internal set; }
    }

    public class ProgressChangedEventArgs : EventArgs
    {
        public ProgressChangedEventArgs(double progress, int speedInBytes, long totalBytesReceived)
        {
            Progress = progress;
            SpeedInBytes = speedInBytes;
            TotalBytesReceived = totalBytesReceived;
        }

        /// <summary>Percentage, 0 to 100.</summary>
        public double Progress { get; }

        public int SpeedInBytes { get; }

        public long TotalBytesReceived { get; }
    }

    /// <summary>
    /// Downloads one URL to FullFileName on a worker thread. DownloadInfoReceived is raised on that
    /// thread before the file is opened, so a handler may still change FullFileName; the other
    /// events are raised on the same thread.
    /// </summary>
    public class HttpDownloader
    {
        private static readonly HttpClient client = new HttpClient();
        private readonly string url;
        private CancellationTokenSource cancellation;

        public HttpDownloader(string url, string fullFileName)
        {
            this.url = url;
            FullFileName = fullFileName;
        }

        public event EventHandler DownloadInfoReceived;

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        public event EventHandler DownloadCompleted;

        public event ErrorEventHandler ErrorOccured;

        public string FullFileName { get; set; }

        public ResourceInfo Info { get; private set; }

        public void Start()
        {
            cancellation = new CancellationTokenSource();
            CancellationToken token = cancellation.Token;
            Task.Run(() => Download(token));
        }

        /// <summary>No resume is kept: the transfer stops where it is.</summary>
        public void Pause() => cancellation?.Cancel();

        public void Stop() => cancellation?.Cancel();

        private async Task Download(CancellationToken token)
        {
            try
            {
                using (HttpResponseMessage response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, token))
                {
                    response.EnsureSuccessStatusCode();
                    string name = response.Content.Headers.ContentDisposition?.FileNameStar ?? response.Content.Headers.ContentDisposition?.FileName;
                    name = Path.GetFileName(string.IsNullOrEmpty(name) ? new Uri(url).LocalPath : name.Trim('"'));
                    Info = new ResourceInfo { ServerFileName = name, Length = response.Content.Headers.ContentLength ?? 0 };
                    DownloadInfoReceived?.Invoke(this, EventArgs.Empty);

                    using (Stream input = await response.Content.ReadAsStreamAsync())
                    using (FileStream output = new FileStream(FullFileName, FileMode.Create, FileAccess.Write))
                    {
                        byte[] buffer = new byte[81920];
                        long received = 0;
                        DateTime started = DateTime.Now;
                        int read;
                        while ((read = await input.ReadAsync(buffer, 0, buffer.Length, token)) > 0)
                        {
                            await output.WriteAsync(buffer, 0, read, token);
                            received += read;
                            double seconds = Math.Max((DateTime.Now - started).TotalSeconds, 0.001);
                            double progress = Info.Length > 0 ? received * 100.0 / Info.Length : 0;
                            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(progress, (int)Math.Min(received / seconds, int.MaxValue), received));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (!token.IsCancellationRequested)
                {
                    ErrorOccured?.Invoke(this, new ErrorEventArgs(ex));
                }
                return;
            }

            if (!token.IsCancellationRequested)
            {
                DownloadCompleted?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
