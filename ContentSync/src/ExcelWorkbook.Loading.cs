using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace ContentSync
{
    public partial class ExcelWorkbook
    {
        static List<OfficialDlc> officialList;

        /// <summary>
        /// Loads the bundled workbook from appPath; with hasMultiLanguage the copy for the current UI
        /// language ("SyteZa.es.xlsx") is read when it exists.
        /// </summary>
        static void SetExcelTablesCollection(string appPath, bool hasMultiLanguage)
        {
            string path = Path.Combine(appPath, workbookName);
            string localized = Path.ChangeExtension(path, CultureInfo.CurrentUICulture.TwoLetterISOLanguageName + Path.GetExtension(path));
            GetExcelTablesCollection(hasMultiLanguage && File.Exists(localized) ? localized : path);
        }
    }
}
