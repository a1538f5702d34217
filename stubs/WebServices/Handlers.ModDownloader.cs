// Downloads of the mod downloader (frmModDownloader, frmModManager, frmModDownloaderStandaloneMap): the mod
// archives of data/mods/*.zip and the clean standalone-map profiles of data/profiles/*.zip, and the catalogue
// fields computed from them (address, SHA-256 of the archive, SHA-256 of the file it unpacks to).
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebServices
{
    static partial class Program
    {
        /// <summary>
        /// Completes a catalogue row from data/downloads.json and the files served: a mod with "Archive" gets ModURL,
        /// ModDownloadSHA256 and ModFileSHA256; each part with "Archive" gets FileURL, FileDownloadSHA256
        /// and FileSHA256; a package with "StandaloneProfile" gets StandaloneProfileUrl.
        /// </summary>
        public static void CompleteDownloads(JObject row, Call call)
        {
            // data/downloads.json adds the downloader's fields to the catalogue row of the same ModCode / ModPackageCode.
            JObject extra;
            lock (gate) extra = List("downloads").OfType<JObject>().FirstOrDefault(d => d["ModCode"] != null ? (string)d["ModCode"] == (string)row["ModCode"] : (string)d["ModPackageCode"] == (string)row["ModPackageCode"]);
            if (extra != null) row.Merge(extra, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Merge });
            if (row["Archive"] != null)
            {
                string archive = (string)row["Archive"];
                row["ModURL"] = call.BaseUrl + "mods/files/" + archive;
                row["ModDownloadSHA256"] = Sha256(File.ReadAllBytes(DataPath(Path.Combine("mods", archive))));
                row["ModFileSHA256"] = EntrySha256(archive);
            }
            foreach (JObject part in (row["ModFiles"] as JArray ?? new JArray()).OfType<JObject>().Where(p => p["Archive"] != null))
            {
                string archive = (string)part["Archive"];
                part["FileURL"] = call.BaseUrl + "mods/files/" + archive;
                part["FileDownloadSHA256"] = Sha256(File.ReadAllBytes(DataPath(Path.Combine("mods", archive))));
                part["FileSHA256"] = EntrySha256(archive);
            }
            // A private package stays blocked for 30 days after the VTC acceptance date the caller sends as `lose`.
            if ((bool?)row["PrivatePackage"] == true && call.Query["workState"] == bool.TrueString)
            {
                row["ModPackageBlocked"] = QueryDate(call, "lose").AddDays(30) > QueryDate(call, "work");
            }
            if (row["StandaloneProfile"] != null)
            {
                row["StandaloneProfileUrl"] = call.BaseUrl + "profiles/files/" + (string)row["StandaloneProfile"];
            }
        }

        /// <summary>A mod archive; once named in the test list `corrupt_archives` ({"Archive": name}), it comes once with its last byte changed.</summary>
        [Route("GET", "^mods/files/(?<name>[^/]+)$")]
        static Reply ModArchive(Call call)
        {
            string name = Path.GetFileName(call.Match.Groups["name"].Value);
            string file = DataPath(Path.Combine("mods", name));
            if (!File.Exists(file)) return Status(404);
            byte[] data = File.ReadAllBytes(file);
            JToken corrupt;
            lock (gate)
            {
                corrupt = List("corrupt_archives").FirstOrDefault(c => (string)c["Archive"] == name);
                corrupt?.Remove();
            }
            if (corrupt != null) data[data.Length - 1] ^= 0xFF;
            return Bytes(data, "application/zip");
        }

        [Route("GET", "^profiles/files/(?<name>[^/]+)$")]
        static Reply CleanProfile(Call call)
        {
            string file = DataPath(Path.Combine("profiles", Path.GetFileName(call.Match.Groups["name"].Value)));
            return File.Exists(file) ? Bytes(File.ReadAllBytes(file), "application/zip") : Status(404);
        }

        static string Sha256(byte[] data)
        {
            using (SHA256 sha = SHA256.Create()) return BitConverter.ToString(sha.ComputeHash(data)).Replace("-", "");
        }

        /// <summary>SHA-256 of the first file the archive unpacks to.</summary>
        static string EntrySha256(string archive)
        {
            using (ZipArchive zip = new ZipArchive(File.OpenRead(DataPath(Path.Combine("mods", archive)))))
            using (Stream entry = zip.Entries[0].Open())
            using (MemoryStream copy = new MemoryStream())
            {
                entry.CopyTo(copy);
                return Sha256(copy.ToArray());
            }
        }
    }
}
