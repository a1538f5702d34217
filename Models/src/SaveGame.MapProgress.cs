namespace Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SyteZa;

    /// <summary>
    /// Map progress of a text save (the arrays of its `economy` unit) for the map-data migration:
    /// discovered items, cutscenes, cities (visited, dealer and recruitment unlocked) and the
    /// save's dependencies ("type|name|title").
    /// </summary>
    public partial class SaveGame
    {
        const string DiscoveredItemsKey = "discovered_items";
        const string CutScenesKey = "discovered_cutscene_items";
        const string VisitedCitiesKey = "visited_cities";
        const string VisitedCitiesCountKey = "visited_cities_count";
        const string UnlockedDealersKey = "unlocked_dealers";
        const string UnlockedRecruitmentsKey = "unlocked_recruitments";
        const string DependenciesKey = "dependencies";

        public List<string> DiscoveredItemsList { get; set; } = new List<string>();

        public List<string> CutScenesList { get; set; } = new List<string>();

        public List<SaveGameCity> CitiesList { get; set; } = new List<SaveGameCity>();

        public List<SaveFileDependency> SaveFileDependencies { get; set; } = new List<SaveFileDependency>();

        /// <summary>
        /// Reads the map progress and the dependencies from the lines of a text save (game.sii,
        /// with info.sii's lines after it): an array is read wherever it stands.
        /// </summary>
        public static SaveGame ReadMapProgress(IEnumerable<string> lines)
        {
            List<string> all = lines.ToList();
            List<string> Array(string key) => SaveFileLines.Array(all, Tuple.Create(-1, all.Count), key);

            SaveGame save = new SaveGame { DiscoveredItemsList = Array(DiscoveredItemsKey), CutScenesList = Array(CutScenesKey) };
            List<string> counts = Array(VisitedCitiesCountKey);
            List<string> visited = Array(VisitedCitiesKey);
            for (int i = 0; i < visited.Count; i++)
            {
                SaveGameCity city = save.City(visited[i]);
                city.Visited = true;
                city.VisitCount = i < counts.Count && int.TryParse(counts[i], out int count) ? count : 1;
            }
            Array(UnlockedDealersKey).ForEach(name => save.City(name).UnlockedDealer = true);
            Array(UnlockedRecruitmentsKey).ForEach(name => save.City(name).UnlockedRecruitment = true);
            foreach (string dependency in Array(DependenciesKey))
            {
                string[] parts = dependency.Trim('"').Split('|');
                save.SaveFileDependencies.Add(new SaveFileDependency { DependencyType = parts[0], DependencyName = parts.Length > 1 ? parts[1] : string.Empty });
            }
            return save;
        }

        SaveGameCity City(string name)
        {
            SaveGameCity city = CitiesList.Find(c => c.Name == name);
            if (city == null)
            {
                city = new SaveGameCity { Name = name };
                CitiesList.Add(city);
            }
            return city;
        }

        /// <summary>Adds the map progress of <paramref name="source"/> to this save's: nothing already discovered is lost.</summary>
        public void AddMapProgress(SaveGame source)
        {
            DiscoveredItemsList = DiscoveredItemsList.Union(source.DiscoveredItemsList).ToList();
            CutScenesList = CutScenesList.Union(source.CutScenesList).ToList();
            foreach (SaveGameCity sourceCity in source.CitiesList)
            {
                SaveGameCity city = City(sourceCity.Name);
                city.VisitCount = System.Math.Max(city.VisitCount, sourceCity.VisitCount);
                city.Visited |= sourceCity.Visited;
                city.UnlockedDealer |= sourceCity.UnlockedDealer;
                city.UnlockedRecruitment |= sourceCity.UnlockedRecruitment;
            }
        }

        /// <summary>
        /// Returns the save's lines with the map-progress arrays replaced by this save's; an array
        /// the save lacks is added at the start of its `economy` unit.
        /// </summary>
        public List<string> WriteMapProgress(IEnumerable<string> lines)
        {
            List<string> result = lines.ToList();
            Tuple<int, int> economy = SaveFileLines.Units(result, "economy")[0];
            List<SaveGameCity> visited = CitiesList.FindAll(c => c.Visited);
            Dictionary<string, List<string>> arrays = new Dictionary<string, List<string>>
            {
                { DiscoveredItemsKey, DiscoveredItemsList },
                { CutScenesKey, CutScenesList },
                { VisitedCitiesKey, visited.Select(c => c.Name).ToList() },
                { VisitedCitiesCountKey, visited.Select(c => c.VisitCount.ToString()).ToList() },
                { UnlockedDealersKey, CitiesList.FindAll(c => c.UnlockedDealer).Select(c => c.Name).ToList() },
                { UnlockedRecruitmentsKey, CitiesList.FindAll(c => c.UnlockedRecruitment).Select(c => c.Name).ToList() },
            };
            foreach (KeyValuePair<string, List<string>> array in arrays)
            {
                if (SaveFileLines.Find(result, economy, array.Key) < 0)
                {
                    result.Insert(economy.Item1 + 1, " " + array.Key + ": 0");
                    economy = Tuple.Create(economy.Item1, economy.Item2 + 1);
                }
                economy = Tuple.Create(economy.Item1, economy.Item2 + SaveFileLines.SetArray(result, economy, array.Key, array.Value));
            }
            return result;
        }
    }

    /// <summary>A city named in a save's map progress.</summary>
    public class SaveGameCity
    {
        public string Name { get; set; }

        public int VisitCount { get; set; }

        public bool Visited { get; set; }

        public bool UnlockedDealer { get; set; }

        public bool UnlockedRecruitment { get; set; }
    }
}
