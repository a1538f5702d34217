using Models;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;

namespace SyteZa.Common
{
    /// <summary>
    /// Values shared by the map tool: the map files' extension, text pieces and the routes database.
    /// </summary>
    static class GlobalSettings
    {
        /// <summary>Extension of the map files, without the dot, lower case.</summary>
        internal const string sgMapFileExtension = "txt";

        internal const string sgEmptyString = "";

        internal const string sgSpace = " ";

        internal static readonly string sgBreakLine = Environment.NewLine;

        /// <summary>The routes database of the profile opened in the map tool.</summary>
        internal static DatabaseRoutes glbDatabaseRoutes { get; } = new DatabaseRoutes();
    }

    /// <summary>
    /// A profile's routes database (SQLite, the file at ProfileDataBasePath): the cities of each map
    /// file and the distances between them, per game code.
    /// </summary>
    class DatabaseRoutes
    {
        internal string DatabasePath { get; set; } = string.Empty;

        const string CreateTables =
            "CREATE TABLE IF NOT EXISTS Cities (CompanyCode TEXT NOT NULL, Province TEXT NOT NULL, CityName TEXT NOT NULL, UNIQUE (CompanyCode, CityName));" +
            "CREATE TABLE IF NOT EXISTS Routes (CompanyCode TEXT NOT NULL, SourceCity TEXT NOT NULL, TargetCity TEXT NOT NULL, Distance INTEGER NOT NULL, UNIQUE (CompanyCode, SourceCity, TargetCity));";

        SQLiteConnection Open()
        {
            SQLiteConnection connection = new SQLiteConnection("Data Source=" + DatabasePath);
            connection.Open();
            using (SQLiteCommand command = new SQLiteCommand(CreateTables, connection))
            {
                command.ExecuteNonQuery();
            }
            return connection;
        }

        internal List<CityModel> LoadCities()
        {
            List<CityModel> cities = new List<CityModel>();
            using (SQLiteConnection connection = Open())
            using (SQLiteCommand command = new SQLiteCommand("SELECT CompanyCode, Province, CityName FROM Cities", connection))
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    cities.Add(new CityModel { CompanyCode = reader.GetString(0), Province = reader.GetString(1), CityName = reader.GetString(2) });
                }
            }
            return cities;
        }

        /// <summary>Adds the cities and the routes (source, target, km) of one map file; returns the rows written.</summary>
        internal int SaveProvince(IEnumerable<CityModel> cities, IEnumerable<Tuple<string, string, int>> routes, string companyCode)
        {
            int rows = 0;
            using (SQLiteConnection connection = Open())
            {
                foreach (CityModel city in cities)
                {
                    using (SQLiteCommand command = new SQLiteCommand("INSERT OR IGNORE INTO Cities (CompanyCode, Province, CityName) VALUES ($c, $p, $n)", connection))
                    {
                        command.Parameters.AddWithValue("$c", city.CompanyCode);
                        command.Parameters.AddWithValue("$p", city.Province);
                        command.Parameters.AddWithValue("$n", city.CityName);
                        rows += command.ExecuteNonQuery();
                    }
                }
                foreach (Tuple<string, string, int> route in routes)
                {
                    using (SQLiteCommand command = new SQLiteCommand("INSERT OR REPLACE INTO Routes (CompanyCode, SourceCity, TargetCity, Distance) VALUES ($c, $s, $t, $d)", connection))
                    {
                        command.Parameters.AddWithValue("$c", companyCode);
                        command.Parameters.AddWithValue("$s", route.Item1);
                        command.Parameters.AddWithValue("$t", route.Item2);
                        command.Parameters.AddWithValue("$d", route.Item3);
                        rows += command.ExecuteNonQuery();
                    }
                }
            }
            return rows;
        }

        /// <summary>Distances in km keyed "source|target" (both ways), of every game in the database.</summary>
        internal Dictionary<string, int> LoadDistances()
        {
            Dictionary<string, int> distances = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            using (SQLiteConnection connection = Open())
            using (SQLiteCommand command = new SQLiteCommand("SELECT SourceCity, TargetCity, Distance FROM Routes", connection))
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    distances[reader.GetString(0) + "|" + reader.GetString(1)] = reader.GetInt32(2);
                    distances[reader.GetString(1) + "|" + reader.GetString(0)] = reader.GetInt32(2);
                }
            }
            return distances;
        }
    }
}
