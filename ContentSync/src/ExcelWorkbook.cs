/*
 * Reads spreadsheet workbooks into a shared DataTableCollection with ExcelDataReader and serves
 * tables from it, and also builds a list of official add-ons from localized resource names. The
 * static field Excel is the state the reading methods share. GetExcelTablesCollection replaces it
 * on every call, so table lookups see whichever workbook was loaded last. The public static
 * dictionaries and name lists are shared by all callers.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Resources;
using Models;
using Utils;
using static Utils.Strings;
using ExcelDataReader;

namespace ContentSync
{
    public partial class ExcelWorkbook
    {
        #region Properties

        /// <summary>
        /// This stays null until a workbook has been loaded, and GetTable checks for that.
        /// </summary>
        static DataTableCollection Excel;

        public static Dictionary<string, string> LanguageNames;

        public static Dictionary<string, string> ThemeNames;

        public static Dictionary<string, string> GameNames;

        public static Dictionary<string, string> RegionNames;

        public static Dictionary<string, string> PlatformNames;

        public static Dictionary<byte, string> ByteLabelsPrimary;

        public static Dictionary<byte, string> ByteLabelsSecondary;

        //Declarations
        public static List<string> ExcludedNames = new List<string>();

        public static List<string> IncludedNames = new List<string>();

        public static List<string> PendingNames = new List<string>();

        // Backing fields
        static string officialDlls = string.Empty;

        static readonly string workbookName = Strings.workbookName;

        #endregion

        #region Methods

        /// <summary>
        /// Loads the workbook at filePath and returns its sheet names in collection order. A
        /// missing or unreadable file throws here, because nothing catches the error.
        /// </summary>
        public string[] GetTableNames(string filePath)
        {
            GetExcelTablesCollection(filePath);

            return Excel.Cast<DataTable>().Select(t => t.TableName).ToArray();
        }

        /// <summary>
        /// Rebuilds the list from scratch on each call. Each entry gets a number, the name read
        /// from resourceSet by key (null if the key is absent), and a fixed code.
        /// </summary>
        private static void SetOfficialList(ResourceSet resourceSet)
        {
            officialList = new List<OfficialDlc>
            {
                new OfficialDlc(0,
                    resourceSet.GetString(s_discoverySites), s_discoverySitesCode),
                new OfficialDlc(5,
                    resourceSet.GetString(s_startingBuildings), s_startingBuildingsCode),
                new OfficialDlc(10,
                    resourceSet.GetString(s_simpleTransport), s_simpleTransportCode),
                new OfficialDlc(15,
                    resourceSet.GetString(s_advancedTransport), s_advancedTransportCode),
                new OfficialDlc(20,
                    resourceSet.GetString(s_personalTransport), s_personalTransportCode),
                new OfficialDlc(25,
                    resourceSet.GetString(s_fantasyPack), s_fantasyPackCode),
                new OfficialDlc(30,
                    resourceSet.GetString(s_industry), s_industryCode),
                new OfficialDlc(40,
                    resourceSet.GetString(s_ferries), s_ferriesCode),
                new OfficialDlc(50,
                    resourceSet.GetString(s_deluxe), s_deluxeCode),
                new OfficialDlc(100,
                    resourceSet.GetString(s_continentalJourney), s_continentalJourneyCode)
            };
        }

        private static void GetExcelTablesCollection(string filePath)
        {
            using FileStream fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read);
            using IExcelDataReader excelReader = ExcelReaderFactory.CreateReader(fileStream);
            // The stream and reader are disposed when the method ends, but by then AsDataSet has
            // already copied every sheet into memory.
            Excel = excelReader.AsDataSet(new ExcelDataSetConfiguration()).Tables;
        }

        /// <summary>
        /// Any exception while loading, or a table name that is not in the collection, yields null
        /// instead of throwing, so callers must check the result.
        /// </summary>
        public static DataTable GetTable(string appPath, string table, bool hasMultiLanguage)
        {
            try {
                SetExcelTablesCollection(appPath, hasMultiLanguage);

                return Excel != null ? Excel[table] : null;
            }
            catch { return null; }
        }


        #endregion

    }
}
