namespace Models
{
    using System.Collections.Generic;

    /// <summary>
    /// Values read from a text save (game.sii) for the save editor; LocationLines maps each value's
    /// key to its line in the save, so an edit rewrites only that line.
    /// </summary>
    public partial class SaveGame
    {
        public Dictionary<string, int> LocationLines { get; set; } = new Dictionary<string, int>();

        public string TruckPlacement { get; set; } = string.Empty;

        public string TrailerPlacement { get; set; } = string.Empty;

        public bool AssignedTrailerConnected { get; set; }

        public int SlaveTrailerPlacementQuantity { get; set; }

        public List<string> SlaveTrailersPlacements { get; set; } = new List<string>();

        /// <summary>Level 0-6 of each levelled skill, keyed by its save name.</summary>
        public Dictionary<string, sbyte> PlayerSkills { get; set; } = new Dictionary<string, sbyte>();

        /// <summary>One flag per bit of the save's ADR value, keyed "adr0".."adr5".</summary>
        public Dictionary<string, bool> PlayerAdrSkills { get; set; } = new Dictionary<string, bool>();

        public int SkillPointsEarned { get; set; }

        public int SkillPointsUsed { get; set; }

        public int MoneyAccount { get; set; }

        public int ExperiencePoints { get; set; }

        public string MyTrailerBodyType { get; set; }

        public string MyTrailerBodyTypeName { get; set; }

        /// <summary>Cities named by the save's garages, and those it lists as visited.</summary>
        public List<string> SaveCities { get; set; } = new List<string>();

        public List<string> VisitedCities { get; set; } = new List<string>();
    }

    /// <summary>
    /// One dependency (DLC or mod) a save or profile names.
    /// </summary>
    public class SaveFileDependency
    {
        public string DependencyType { get; set; } = string.Empty;

        public string DependencyName { get; set; } = string.Empty;
    }

    /// <summary>
    /// Units of the selected profile; ProfileCurrency is the rate from the save's money to the
    /// currency shown.
    /// </summary>
    public class MeasureUnits
    {
        public float ProfileCurrency { get; set; } = 1f;
    }
}
