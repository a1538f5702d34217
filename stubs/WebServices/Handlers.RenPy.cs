// Sheets service of the Ren'Py editor's "Google Sheets" export (frmMainForm.RenPyExport.cs): the real export
// goes to Google Sheets; here the rows are stored in memory, one sheet per name, and can be read back.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WebServices
{
    static partial class Program
    {
        /// <summary>Stores a sheet: body {"sheet": name, "rows": [[cell, ...], ...]}; answers the number of rows.</summary>
        [Route("POST", "^sheets/rows$")]
        static Reply SheetRows(Call call)
        {
            JObject sheet = JObject.Parse(call.Body);
            JArray list = List("sheets");
            lock (gate)
            {
                foreach (JToken old in list.Where(s => (string)s["sheet"] == (string)sheet["sheet"]).ToList())
                {
                    old.Remove();
                }

                list.Add(sheet);
            }

            return Json(new { rows = ((JArray)sheet["rows"]).Count });
        }

        /// <summary>The rows stored under a sheet name (404 when none).</summary>
        [Route("GET", "^sheets/rows/(?<sheet>[^/]+)$")]
        static Reply SheetRowsRead(Call call)
        {
            JObject sheet = Rows("sheets").FirstOrDefault(s => (string)s["sheet"] == System.Uri.UnescapeDataString(call.Match.Groups["sheet"].Value));
            return sheet == null ? Status(404) : Json(sheet["rows"]);
        }
    }
}
