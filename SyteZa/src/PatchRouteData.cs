using Models;
using SyteZa.Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace SyteZa
{
    /// <summary>
    /// A save queued by the route watcher (frmDistancesRoutesData).
    /// </summary>
    public class SaveFileWatched
    {
        public string SaveFilePath { get; set; }

        public SaveFile SaveFileData { get; set; }
    }

    /// <summary>
    /// Writes the distances of a profile's routes database into a text save: in each job offer
    /// (`job_offer_data`) of a company (`company : company.volatile.NAME.CITY`), the line
    /// `shortest_distance_km` gets the database's distance from the company's city to the offer's
    /// `target` city. The save is written only when a distance changed.
    /// </summary>
    public class PatchRouteData
    {
        /// <param name="entry">The queued save.</param>
        /// <param name="databasePath">The routes database (the profile's ProfileDataBasePath).</param>
        /// <param name="worker">Gets the progress, 0 to 100.</param>
        public void Patch(SaveFileWatched entry, string databasePath, BackgroundWorker worker)
        {
            Dictionary<string, int> distances = new DatabaseRoutes { DatabasePath = databasePath }.LoadDistances();
            if (!SaveFileLines.IsTextSave(entry.SaveFilePath))
            {
                throw new InvalidDataException(entry.SaveFilePath);
            }
            List<string> lines = SaveFileLines.Read(entry.SaveFilePath, out string newLine);

            string sourceCity = null;
            string targetCity = null;
            bool changed = false;
            int reported = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("company :"))
                {
                    sourceCity = line.Split(' ')[2].Split('.').Last();
                }
                else if (line.StartsWith("target:"))
                {
                    targetCity = line.Substring(7).Trim().Trim('"').Split('.').Last();
                }
                else if (line == "}")
                {
                    targetCity = null;
                }
                else if (line.StartsWith("shortest_distance_km:") && sourceCity != null && targetCity != null
                    && distances.TryGetValue(sourceCity + "|" + targetCity, out int km))
                {
                    string patched = SaveFileLines.WithValue(lines[i], km.ToString());
                    changed |= patched != lines[i];
                    lines[i] = patched;
                }
                int percent = (i + 1) * 100 / lines.Count;
                if (percent != reported)
                {
                    reported = percent;
                    worker.ReportProgress(percent);
                }
            }
            if (changed)
            {
                SaveFileLines.Write(entry.SaveFilePath, lines, newLine);
            }
        }
    }
}
