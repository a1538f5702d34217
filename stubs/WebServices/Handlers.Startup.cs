// Endpoints called by the start-up (frmMainForm.StartupActions, .AccountChecks and .VTLogCheckAndDecrypt): the update service with the server's
// backup orders, the backup and log uploads (stored under data/uploads), and the VTLog client's
// download page and the players' avatars. The releases are data/updates.json; a test adds a newer one through test/add/updates.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;

namespace WebServices
{
    static partial class Program
    {
        /// <summary>The newest release (highest version) and the server's orders that come with it.</summary>
        [Route("GET", "^updater/latest$")]
        static Reply LatestRelease(Call call)
        {
            JObject latest = Rows("updates").OrderBy(r => new Version((string)r["version"])).LastOrDefault();
            if (latest == null) return Status(404);
            latest = (JObject)latest.DeepClone();
            if (!((string)latest["downloadUrl"] ?? "").StartsWith("http")) latest["downloadUrl"] = call.BaseUrl + (string)latest["downloadUrl"];
            return Json(latest);
        }

        /// <summary>Stores the uploaded files (JSON: steamId, files[name, content base64]) under data/uploads/kind.</summary>
        [Route("POST", "^(?<kind>backup|logs)/upload$")]
        static Reply Upload(Call call)
        {
            JObject upload = JObject.Parse(call.Body);
            string folder = DataPath(Path.Combine("uploads", call.Match.Groups["kind"].Value));
            Directory.CreateDirectory(folder);
            foreach (JObject file in upload["files"].Cast<JObject>())
            {
                File.WriteAllBytes(Path.Combine(folder, Path.GetFileName((string)file["name"])), Convert.FromBase64String((string)file["content"]));
            }
            return Status(204);
        }

        /// <summary>The stored uploads of a kind: name, size and SHA-256 of each file.</summary>
        [Route("GET", "^(?<kind>backup|logs)/uploads$")]
        static Reply Uploads(Call call)
        {
            string folder = DataPath(Path.Combine("uploads", call.Match.Groups["kind"].Value));
            var files = Directory.Exists(folder) ? Directory.GetFiles(folder).Select(f => new
            {
                name = Path.GetFileName(f),
                size = new FileInfo(f).Length,
                sha256 = BitConverter.ToString(SHA256.Create().ComputeHash(File.ReadAllBytes(f))).Replace("-", ""),
            }).ToArray() : new object[0];
            return Json(files);
        }

        /// <summary>A player's avatar (the same small picture for every id).</summary>
        [Route("GET", "^avatars/(?<id>[^/]+)$")]
        static Reply Avatar(Call call) => Bytes(Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAgAAAAICAIAAABLbSncAAAAEUlEQVR4nGPQqDiBFTEMLQkAAtVaAcSRe60AAAAASUVORK5CYII="), "image/png");

        /// <summary>The web pages the program opens in a browser (client download, help, change log, documentation, convoys, donation, VTLog account).</summary>
        [Route("GET", "^(?<page>vtlog/download|help|changelog|docs|convoys|donate|vtlog/account)$")]
        static Reply Page(Call call) => Text("<html><body><h1>" + call.Match.Groups["page"].Value + "</h1><p>Stand-in page.</p></body></html>", "text/html");
    }
}
