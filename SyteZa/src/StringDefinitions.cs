using System.Collections.Generic;

namespace SyteZa
{
    /// <summary>
    /// Names of the save editor: keys of the game's text save (game.sii, profile.sii), the GPS code
    /// format, the skill controls' names and the workbook sheets of its lists.
    /// </summary>
    internal static partial class StringDefinitions
    {
        // GPS code: marker#game#truck#trailer#slave count#slave points..., see StringExtensions.
        public const string GPSCodeVerification = "SyteZaGPS";
        public const string appName = "SyteZa";
        public const string ClipBoardOrigin = " Clipboard: ";

        // Placement lines of the player unit.
        public const string TruckGPSLabel = "truck_placement";
        /// <summary>
        /// Unlike TruckGPSLabel, this keeps a leading space and a trailing ": ", so it can serve as
        /// the whole start of a written line.
        /// </summary>
        public const string TruckGPSValue = " truck_placement: ";
        public const string AssignedTrailerGPSLabel = "trailer_placement";
        public const string TrailerGPSValue = " trailer_placement: ";
        public const string SlaveTrailersKey = "slave_trailer_placements";
        public const string FirstSlaveTrailerGPSLabel = "slave_trailer_placements[0]";
        /// <summary>LocationLines key of the last slave trailer line (set when the save has slave trailers).</summary>
        public const string LastSlaveTrailerGPSLabel = "slave_trailer_placements[last]";
        /// <summary>
        /// Joined around an index, these two give " slave_trailer_placements[2]: " for index 2;
        /// FirstSlaveTrailerGPSLabel has neither the leading space nor the colon.
        /// </summary>
        public const string SlaveTrailerGPSLabel = " slave_trailer_placements[";
        public const string SlaveTrailerGPSValue = "]: ";
        public const string TrailerConnectedKey = "assigned_trailer_connected";
        public const string AssignedTrailerKey = "assigned_trailer";
        public const string AssignedTruckKey = "assigned_truck";
        public const string PlayerTrailersKey = "trailers";
        public const string PlayerTrucksKey = "trucks";
        public const string TrailerDefinitionKey = "trailer_definition";
        public const string BodyTypeKey = "body_type";
        public const string AccessoriesKey = "accessories";
        public const string SlaveTrailerKey = "slave_trailer";
        public const string CurrentJobKey = "current_job";
        public const string UnitsCountKey = "units_count";
        public const string CargoMassKey = "cargo_mass";
        public const string CargoKey = "cargo";
        public const string SourceCompanyKey = "source_company";
        public const string TargetCompanyKey = "target_company";
        public const string MyTruckKey = "my_truck";

        // Skills of the economy unit: five levelled skills (0-6) and the ADR classes (bits of "adr").
        public const string SkillButtonSufix = "_btn";
        public const string InteligenceNameSkill = "mechanical";
        public const string AdrNameSkill = "fragile";
        public const string LongDistNameSkill = "long_dist";
        public const string ForceNameSkill = "heavy";
        public const string UrgentNameSkill = "urgent";
        /// <summary>
        /// AdrNameSkill holds "fragile", not "adr". The ADR classes stay outside this list because
        /// they are bits, not a 0-6 level.
        /// </summary>
        public static readonly string[] LevelledSkills = { AdrNameSkill, LongDistNameSkill, ForceNameSkill, UrgentNameSkill, InteligenceNameSkill };
        public const string AdrKey = "adr";
        /// <summary>
        /// This has the same text as AdrKey but is a separate constant, so changing one leaves the
        /// other as it is.
        /// </summary>
        public const string AdrCheckPrefix = "adr";
        public const string ImgName = "skill";
        public const string OffKey = "_off";

        // Other save values.
        public const string MoneyKey = "money_account";
        public const string ExperienceKey = "experience_points";
        public const string VisitedCitiesKey = "visited_cities";
        public const string VisitedCitiesCountKey = "visited_cities_count";
        public const string GaragesKey = "garages";
        public const string GarageStatusKey = "status";
        public const string GarageVehiclesKey = "vehicles";
        public const string GarageDriversKey = "drivers";
        public const string FuelKey = "fuel_relative";
        public const string JobOfferUnit = "job_offer_data";
        /// <summary>
        /// Values are written as save literals: a pair of quote characters, "nil" and "null" are
        /// distinct tokens and must keep their spelling. The dictionary is one shared mutable
        /// instance, so editing it changes the template for every later use.
        /// </summary>
        public static readonly Dictionary<string, string> EmptyJobOffer = new Dictionary<string, string>
        {
            { "target", "\"\"" }, { "expiration_time", "nil" }, { "urgency", "nil" }, { "cargo", "null" },
            { "company_truck", "\"\"" }, { "trailer_variant", "null" }, { "trailer_definition", "null" }, { "units_count", "0" }
        };

        // profile.sii
        public const string ProfileUnit = "user_profile";
        public const string ProfileNameKey = "profile_name";
        public const string ProfileMaleKey = "male";
        public const string ProfileFaceKey = "face";
        public const string ProfileCompanyKey = "company_name";
        public const string ProfileBrandKey = "brand";
        public const string ProfileMapKey = "map_path";
        public const string ProfileLogoKey = "logo";

        // Files and folders.
        public const string ConvoysFolder = "convoys";
        /// <summary>
        /// File dialog filter: the text before the bar is shown, and the pattern after it selects
        /// the files.
        /// </summary>
        public const string ZipFilter = "Zip (*.zip)|*.zip";
        /// <summary>
        /// Fixed-width digits with a 24-hour hour, so backup names sort by time as plain text and
        /// contain no characters that are invalid in file names.
        /// </summary>
        public const string BackupDateFormat = "yyyyMMdd_HHmmss";

        // Sections marked as edited.
        public const string SaveGame = "SaveGame";
        public const string SkillsSection = "Skills";
        public const string VehiclesSection = "Vehicles";
        public const string GaragesSection = "Garages";
        public const string CitiesSection = "Cities";
        public const string JobsSection = "Jobs";

        // Money box.
        public const string WhiteSpace = " ";
        public const string ThousandSeparator = ",";
        /// <summary>Game code of American Truck Simulator (money rounded, not raised).</summary>
        public const string GameId2 = "ATS";
        public const string FormMainExceptionAdrSkillsLvlIncrease = "Skill change failed: ";

        // The save editor's sheets of the program's workbook have the columns Value, Name, then the
        // parent sheet's value, then data.
        public const string ValueColumn = "Value";
        public const string NameColumn = "Name";
        public const string SheetNationalities = "Nationalities";
        public const string SheetGivenNames = "GivenNames";
        public const string SheetFamilyNames = "FamilyNames";
        public const string SheetGenders = "Genders";
        public const string SheetFaces = "Faces";
        public const string SheetFactions = "Factions";
        public const string SheetSubfactions = "Subfactions";
        public const string SheetDivisions = "Divisions";
        public const string SheetUnits = "Units";
        public const string SheetBrands = "Brands";
        public const string SheetMaps = "Maps";
        public const string SheetLogoCategories = "LogoCategories";
        public const string SheetLogos = "Logos";
        public const string SheetCountries = "Countries";
        public const string SheetCities = "Cities";
        public const string SheetCompanies = "Companies";
        public const string SheetTrailers = "Trailers";
        public const string SheetBodyTypes = "BodyTypes";
        public const string SheetConvoyTypes = "ConvoyTypes";
        public const string SheetConvoySizes = "ConvoySizes";
        public const string SheetConvoyLocations = "ConvoyLocations";
    }
}
