/*
 * Plain data holders for a mod manager: a mod entry with its parts, packages that group entries,
 * version lists for a path, and the raw lines plus parsed values of profile configs, profile
 * statistics and save files. Nothing here reads disk or network, and hash strings are stored
 * rather than computed. ModInfo takes one of two shapes depending on the constructor used.
 * Single-file entries carry path, hash and date on themselves, while multi-file entries set
 * IsSingleFile to false and put those values on one ModFile inside ModFiles. Defaults differ
 * between types: some lists start empty and others start null, so callers must know which is
 * which.
 */
using System;
using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// One mod entry. Fields that no constructor sets keep their defaults until a setter runs: null
    /// for strings, false for bools and 0 for numbers. These are ModVersionInstalled, IsWorkshop,
    /// IsHiddenFile, IsOptionalMod, IsTruckerMPCompatible, ModCategory, ModDownloadSHA256, ModURL,
    /// Action, PrivateMod and ModBlocked.
    /// </summary>
    public class ModInfo
    {
        // Mod Catalog & Inicialization Varibles
        private Int16 m_id_mod;
        /// <summary>
        /// The catalog constructor and all but the last constructor fill this code; the path, hash
        /// and date constructor leaves it null.
        /// </summary>
        private string m_mod_code;
        private string m_mod_name;

        /// <summary>
        /// Two separate System.Version values; the constructors fill only ModVersion, so
        /// ModVersionInstalled stays null until set and any comparison of the two needs a null
        /// check first.
        /// </summary>
        private Version m_mod_version;
        private Version m_mod_version_installed;

        private Boolean m_is_workshop;
        /// <summary>
        /// Defaults to true, so the parameterless, catalog and single-file constructors all produce
        /// a single-file entry; only the three constructors that take a part number set it to
        /// false.
        /// </summary>
        private Boolean m_is_single_file = true;
        private Boolean m_is_hidden_file;
        private Boolean m_is_optional_mod;
        private Boolean m_is_truckerMP_compatible;

        /// <summary>
        /// Byte, so the category value is limited to 0 through 255.
        /// </summary>
        private Byte m_mod_category;

        // Mod Download & Install Varibles
        private string m_modFile_sha256;
        /// <summary>
        /// Kept apart from m_modFile_sha256. No constructor sets this one, so it is null unless
        /// assigned, while the other hash comes from the verification and download constructors.
        /// </summary>
        private string m_mod_download_sha256;
        private string m_mod_url;
        /// <summary>
        /// Null for single-file entries and for the parameterless and catalog constructors; only
        /// the multi-file constructors create the list, each adding exactly one ModFile.
        /// </summary>
        private List<ModFile> m_mod_files;
        // Last Verification Varibles
        private string m_mod_local_path;
        /// <summary>
        /// Stays DateTime.MinValue when a constructor without a date is used, so that value means
        /// no recorded time rather than a real one.
        /// </summary>
        private DateTime m_mod_last_modified;
        //Verified Downloaded File
        private bool m_is_mod_verified;

        //User action Varible to download or uninstall mod
        private string m_Action;

        //user action Variable to know if the mod or modpack is private or public (need permission)
        private bool m_PrivateMod;

        //Variable to block a mod prohibited or not compatible with TruckersMP.
        private bool m_mod_blocked;

        //Getters and Setters
        public Int16 IdMod { get { return m_id_mod; } set { m_id_mod = value; } }

        public string ModCode { get { return m_mod_code; } set { m_mod_code = value; } }

        public string ModName { get { return m_mod_name; } set { m_mod_name = value; } }

        public Version ModVersion { get { return m_mod_version; } set { m_mod_version = value; } }

        public Version ModVersionInstalled { get { return m_mod_version_installed; } set { m_mod_version_installed = value; } }

        public Boolean IsWorkshop { get { return m_is_workshop; } set { m_is_workshop = value; } }

        public Boolean IsSingleFile { get { return m_is_single_file; } set { m_is_single_file = value; } }

        public Boolean IsHiddenFile { get { return m_is_hidden_file; } set { m_is_hidden_file = value; } }

        public Boolean IsOptionalMod { get { return m_is_optional_mod; } set { m_is_optional_mod = value; } }

        public Boolean IsTruckerMPCompatible { get { return m_is_truckerMP_compatible; } set { m_is_truckerMP_compatible = value; } }

        public Byte ModCategory { get { return m_mod_category; } set { m_mod_category = value; } }

        public string ModFileSHA256 { get { return m_modFile_sha256; } set { m_modFile_sha256 = value; } }

        public string ModDownloadSHA256 { get { return m_mod_download_sha256; } set { m_mod_download_sha256 = value; } }

        public string ModURL { get { return m_mod_url; } set { m_mod_url = value; } }

        /// <summary>
        /// Returns the list itself, so adding through this getter changes the entry; if the list is
        /// null, as for single-file entries, calling Add on it throws.
        /// </summary>
        public List<ModFile> ModFiles { get { return m_mod_files; } set { m_mod_files = value; } }

        public string ModLocalPath { get { return m_mod_local_path; } set { m_mod_local_path = value; } }

        public DateTime ModLastModified { get { return m_mod_last_modified; } set { m_mod_last_modified = value; } }

        public Boolean IsModVerified { get { return m_is_mod_verified; } set { m_is_mod_verified = value; } }

        /// <summary>
        /// Plain string with no set of allowed values here, so any text is accepted and compared by
        /// whatever reads it.
        /// </summary>
        public string Action { get { return m_Action; } set { m_Action = value; } }

        public Boolean PrivateMod { get { return m_PrivateMod; } set { m_PrivateMod = value; } }

        public Boolean ModBlocked { get { return m_mod_blocked; } set { m_mod_blocked = value; } }

        #region Constructors

        //Base Constructor
        public ModInfo() { }

        //Constructor by Catlog
        public ModInfo(Int16 IdMod, string ModCode, string ModName)
        {
            // Identity only: path, hash, version and files stay null, IsSingleFile stays true and
            // IsModVerified stays false.
            this.IdMod = IdMod;
            this.ModCode = ModCode;
            this.ModName = ModName;
        }

        //Constructor by Single File (Verification)
        public ModInfo(string ModCode, string ModLocalPath, Version ModVersion, string ModFileSHA256)
        {
            // Verification without a date leaves IsModVerified false, unlike the overload below
            // that also takes ModLastModified.
            this.ModCode = ModCode;
            this.ModLocalPath = ModLocalPath;
            this.ModVersion = ModVersion;
            this.ModFileSHA256 = ModFileSHA256;
        }

        //Constructor by Single File (Verification + Local Date)
        public ModInfo(string ModCode, string ModLocalPath, Version ModVersion, string ModFileSHA256, DateTime ModLastModified)
        {
            this.ModCode = ModCode;
            this.ModLocalPath = ModLocalPath;
            this.ModVersion = ModVersion;
            this.ModFileSHA256 = ModFileSHA256;
            this.ModLastModified = ModLastModified;
            // Supplying a modification date is what marks the entry verified. For example, passing
            // a code, path, version, hash and a file time gives IsModVerified true and
            // IsSingleFile still true, while the four-argument overload above leaves it false.
            this.IsModVerified = true;
        }

        //Constructor by Multi File (Download/Update x parts)
        public ModInfo(string ModCode, string ModLocalPath, string ModFileSHA256, byte ModFilePart)
        {
            // Download variant for one part: no version is taken, so ModVersion stays null. The
            // path and hash go only onto the new ModFile, so ModInfo.ModLocalPath and
            // ModFileSHA256 stay null.
            this.ModCode = ModCode;
            this.IsSingleFile = false;

            // On a freshly constructed instance the list is still null here, so the list is
            // created and the entry ends up holding exactly one part.
            if (this.ModFiles == null)
            {
                this.ModFiles = new List<ModFile>();
            }

            //Files Download
            this.ModFiles.Add(new ModFile(ModFilePart, ModFileSHA256, ModLocalPath));
        }

        //Constructor by Multi File (Verification x part)
        public ModInfo(string ModCode, string ModLocalPath, Version ModVersion, string ModFileSHA256, byte ModFilePart)
        {
            this.ModCode = ModCode;
            this.IsSingleFile = false;
            // Same shape as the download variant but records the version on the entry; the part
            // gets no date, so its IsModFileVerified is false.
            this.ModVersion = ModVersion;

            if (this.ModFiles == null)
            {
                this.ModFiles = new List<ModFile>();
            }

            //Files Verification
            this.ModFiles.Add(new ModFile(ModFilePart, ModFileSHA256, ModLocalPath));
        }

        //Constructor by Multi File (Verification x part + Local Date)
        public ModInfo(string ModCode, string ModLocalPath, Version ModVersion, string ModFileSHA256, byte ModFilePart, DateTime ModFileLastModified)
        {
            this.ModCode = ModCode;
            this.IsSingleFile = false;
            // The date goes to the ModFile, which marks only that part verified;
            // ModInfo.IsModVerified stays false and ModInfo.ModLastModified stays MinValue. For
            // example, part 2 with a hash, path and time yields ModFiles[0].FilePart == 2 and
            // ModFiles[0].IsModFileVerified true, while the entry itself reads unverified.
            this.ModVersion = ModVersion;


            if ( this.ModFiles == null )
            {
                this.ModFiles = new List<ModFile>();
            }
            //Files Verification
            this.ModFiles.Add(new ModFile(ModFilePart, ModFileSHA256, ModLocalPath, ModFileLastModified));
        }

        //Constructor by Single Local File (Verification + Local Date)
        public ModInfo(string ModLocalPath, string ModFileSHA256, DateTime ModLastModified)
        {
            // Local-only entry: no code or version is given, so both stay null and the entry is
            // known only by path and hash; it is marked verified because a date is supplied.
            this.ModLocalPath = ModLocalPath;
            this.ModFileSHA256 = ModFileSHA256;
            this.ModLastModified = ModLastModified;
            this.IsModVerified = true;
        }

        #endregion Constructors

    }

    /// <summary>
    /// One part of a multi-file mod. As with ModInfo, the constructor that takes a date sets
    /// IsModFileVerified, and the one without a date leaves it false.
    /// </summary>
    public class ModFile
    {
        // Mod Download & Install Varibles
        private string m_mod_file_name;

        private string m_mod_file_name_tmp;
        /// <summary>
        /// Byte, so part numbers run 0 to 255; nothing here checks that the parts within one
        /// ModInfo are unique or consecutive.
        /// </summary>
        private Byte m_mod_file_part;
        private string m_modFile_sha256;
        private string m_mod_file_download_sha256;
        private string m_mod_file_url;
        // Last Verification Varibles
        private string m_mod_file_local_path;
        private DateTime m_mod_file_last_modified;
        //Verified Downloaded File
        private bool m_is_mod_file_verified;

        /// <summary>
        /// Second path kept beside FileLocalPath. The constructors set neither this nor FileName,
        /// FileNameTruckerMP, FileURL, FileDownloadSHA256 or FileExist, so these stay null or false
        /// until assigned.
        /// </summary>
        private string m_modFileTruckersMPlocalPath;
        private bool m_mod_file_exist;

        //Getters and Setters
        public string FileName { get { return m_mod_file_name; } set { m_mod_file_name = value; } }

        public string FileNameTruckerMP { get { return m_mod_file_name_tmp; } set { m_mod_file_name_tmp = value; } }

        public Byte FilePart { get { return m_mod_file_part; } set { m_mod_file_part = value; } }

        public string FileSHA256 { get { return m_modFile_sha256; } set { m_modFile_sha256 = value; } }

        public string FileDownloadSHA256 { get { return m_mod_file_download_sha256; } set { m_mod_file_download_sha256 = value; } }

        public string FileURL { get { return m_mod_file_url; } set { m_mod_file_url = value; } }

        public string FileLocalPath { get { return m_mod_file_local_path; } set { m_mod_file_local_path = value; } }

        public DateTime ModFileLastModified { get { return m_mod_file_last_modified; } set { m_mod_file_last_modified = value; } }

        public Boolean IsModFileVerified { get { return m_is_mod_file_verified; } set { m_is_mod_file_verified = value; } }

        public string FileTruckersMPLocalPath { get { return m_modFileTruckersMPlocalPath; } set { m_modFileTruckersMPlocalPath = value; } }

        public Boolean FileExist { get { return m_mod_file_exist; } set { m_mod_file_exist = value; } }

        #region Constructors

        /// <summary>
        /// Leaves every field at its default, including FilePart 0, which reads the same as a real
        /// part numbered 0.
        /// </summary>
        public ModFile() { }

        //Constructor Single File (Verification x part)
        public ModFile(Byte ModFilePart, string ModFileSHA256, string ModFileLocalPath)
        {
            this.FilePart = ModFilePart;
            this.FileSHA256 = ModFileSHA256;
            this.FileLocalPath = ModFileLocalPath;
        }

        // Constructor by Multi File (Verification x part + Local Date)
        public ModFile(Byte ModFilePart, string ModFileSHA256, string ModFileLocalPath, DateTime ModFileLastModified)
        {
            this.FilePart = ModFilePart;
            this.FileSHA256 = ModFileSHA256;
            this.FileLocalPath = ModFileLocalPath;
            this.ModFileLastModified = ModFileLastModified;
            // For example, new ModFile(1, hash, path, time) gives FilePart 1 and IsModFileVerified
            // true, whereas the three-argument overload leaves the flag false.
            this.IsModFileVerified = true;
        }

        #endregion Constructors
    }

    /// <summary>
    /// Groups ModInfo entries under a package code. There is no constructor, so Mods starts null
    /// and must be assigned before items are added. StandaloneProfileUrl is the only field with a
    /// non-null default.
    /// </summary>
    public class ModPackage
    {
        // Mod Package Catalog & Inicialization Varibles
        private string m_mod_package_code;

        private string m_mod_package_name;

        private string m_game;

        private string m_gameName;

        private string m_dlc;

        /// <summary>
        /// Package-level flag kept apart from each ModInfo.IsTruckerMPCompatible; nothing here
        /// derives one from the other.
        /// </summary>
        private bool m_is_truckersmp_compatible;

        private bool m_is_standalone_map;

        /// <summary>
        /// Empty rather than null, so string calls on it work without a null check when no URL was
        /// set.
        /// </summary>
        private string m_standalone_profile_url = string.Empty;

        // Mod Download & Install Varibles
        private string m_mod_package_activation_code;

        private string m_mod_package_activation_tmp_code;

        //user action Variable to know if the mod or modpack is private or public (need permission)
        private bool m_PrivatePackage;
        //Variable to block an invalid mod
        private bool m_modPackageBlocked;

        //Mod List
        private List<ModInfo> m_mods;

        //Getters and Setters
        public string ModPackageCode { get { return m_mod_package_code; } set { m_mod_package_code = value; } }

        public string ModPackageName { get { return m_mod_package_name; } set { m_mod_package_name = value; } }

        public string Game { get { return m_game; } set { m_game = value; } }

        public string GameName { get { return m_gameName; } set { m_gameName = value; } }

        public string Dlc { get { return m_dlc; } set { m_dlc = value; } }

        public Boolean IsTruckerMPCompatible { get { return m_is_truckersmp_compatible; } set { m_is_truckersmp_compatible = value; } }

        public Boolean IsStandaloneMap { get { return m_is_standalone_map; } set { m_is_standalone_map = value; } }

        public string StandaloneProfileUrl { get { return m_standalone_profile_url; } set { m_standalone_profile_url = value; } }

        public string ModPackageActivationCode { get { return m_mod_package_activation_code; } set { m_mod_package_activation_code = value; } }

        public string ModPackageTmpActivationCode { get { return m_mod_package_activation_tmp_code; } set { m_mod_package_activation_tmp_code = value; } }

        public bool PrivatePackage { get { return m_PrivatePackage; } set { m_PrivatePackage = value; } }

        /// <summary>
        /// Separate from each entry's ModBlocked; setting it does not change the ModInfo objects in
        /// Mods.
        /// </summary>
        public bool ModPackageBlocked { get { return m_modPackageBlocked; } set { m_modPackageBlocked = value; } }

        public List<ModInfo> Mods { get { return m_mods; } set { m_mods = value; } }
    }

    #region ModPathInfo
    public class ModPathInfo
    {
        private string m_mod_path;

        private List<PackageVersion> m_package_versions;

        public string ModPath { get { return m_mod_path; } set { m_mod_path = value; } }

        public List<PackageVersion> PackageVersions { get { return m_package_versions; } set { m_package_versions = value; } }

        public ModPathInfo()
        {
            // Created here, unlike most lists in this file, so callers can Add records at once;
            // ModPath still starts null.
            this.PackageVersions = new List<PackageVersion>();
        }
    }
    #endregion

    #region PackageVersion
    /// <summary>
    /// Holds three values as strings with no parsing or checks. With no constructor,
    /// CompatibleVersions starts null and must be assigned before use.
    /// </summary>
    public class PackageVersion
    {
        private string m_package_version_info;

        private string m_package_name;

        private List<string> m_compatible_versions;

        public string PackageVersionInfo { get { return m_package_version_info; } set { m_package_version_info = value; } }

        public string PackageName { get { return m_package_name; } set { m_package_name = value; } }

        public List<string> CompatibleVersions { get { return m_compatible_versions; } set { m_compatible_versions = value; } }
    }
    #endregion

    //User Data Control

    #region ProfileConfig
    public class ProfileConfig
    {
        /// <summary>
        /// Empty by default while the lines array starts null, so code reading the lines must
        /// handle null when nothing has been loaded.
        /// </summary>
        private string m_profileConfigPath = string.Empty;
        private string[] m_profileConfigLines;

        //MP Required
        private byte m_g_phys_mirrors;

        /// <summary>
        /// These parsed values are held apart from ProfileConfigLines; assigning them does not
        /// rewrite the stored lines, so both must be updated to stay consistent.
        /// </summary>
        private byte m_g_cargo_load_require_park_brake;
        private string m_g_lang;
        public string ProfileConfigPath { get { return m_profileConfigPath; } set { m_profileConfigPath = value; } }
        public string[] ProfileConfigLines { get { return m_profileConfigLines; } set { m_profileConfigLines = value; } }
        public byte G_phys_mirrors { get { return m_g_phys_mirrors; } set { m_g_phys_mirrors = value; } }

        public byte G_cargo_load_require_park_brake { get { return m_g_cargo_load_require_park_brake; } set { m_g_cargo_load_require_park_brake = value; } }

        public string G_lang { get { return m_g_lang; } set { m_g_lang = value; } }
    }
    #endregion ProfileConfig

    #region LocalProfileConfig
    /// <summary>
    /// Same layout as ProfileConfig: a path defaulting to empty, raw lines defaulting to null, and
    /// parsed values that are not tied to those lines.
    /// </summary>
    public class LocalProfileConfig
    {
        private string m_profileConfigLocalPath = string.Empty;
        private string[] m_profileConfigLocalLines;

        //MP Required
        private byte m_g_cam_window_lock;

        private byte m_r_steering_wheel;
        public string ProfileConfigLocalPath { get { return m_profileConfigLocalPath; } set { m_profileConfigLocalPath = value; } }
        public string[] ProfileConfigLocalLines { get { return m_profileConfigLocalLines; } set { m_profileConfigLocalLines = value; } }
        public byte G_cam_window_lock { get { return m_g_cam_window_lock; } set { m_g_cam_window_lock = value; } }

        public byte R_steering_wheel { get { return m_r_steering_wheel; } set { m_r_steering_wheel = value; } }
    }
    #endregion

    #region ProfileData
    /// <summary>
    /// Statistics for one profile. With no constructor, the numbers start at zero and the strings,
    /// list and dictionary start null.
    /// </summary>
    public class ProfileData
    {
        private string m_map_path;

        private string m_company_logo;

        private string m_company_name;

        private int m_cached_experience_points;

        private int m_cached_distance;

        private double m_roads_explored;

        private int m_total_deliveries;

        private int m_owned_small_garages;

        private int m_owned_large_garages;

        private int m_owned_trucks;

        private int m_owned_trailers;

        /// <summary>
        /// Stored apart from m_activeModsList, so this count and the list length can differ;
        /// nothing here keeps them in step.
        /// </summary>
        private int m_activeModsQuantity;

        private List<SaveFileDependency> m_activeModsList;

        /// <summary>
        /// Null until assigned; once set, the indexer throws KeyNotFoundException for a missing
        /// key, so optional entries need TryGetValue.
        /// </summary>
        private Dictionary<string, int> m_profileLevelData;

        //Getters and Setters
        public string MapPath { get { return m_map_path; } set { m_map_path = value; } }

        public string CompanyLogo { get { return m_company_logo; } set { m_company_logo = value; } }

        public string CompanyName { get { return m_company_name; } set { m_company_name = value; } }

        public int CachedExperiencePoints { get { return m_cached_experience_points; } set { m_cached_experience_points = value; } }

        public int CachedDistance { get { return m_cached_distance; } set { m_cached_distance = value; } }

        public double RoadsExplored { get { return m_roads_explored; } set { m_roads_explored = value; } }

        public int TotalDeliveries { get { return m_total_deliveries; } set { m_total_deliveries = value; } }

        public int OwnedGaragesSmall { get { return m_owned_small_garages; } set { m_owned_small_garages = value; } }

        public int OwnedGaragesLarge { get { return m_owned_large_garages; } set { m_owned_large_garages = value; } }

        public int OwnedTrucks { get { return m_owned_trucks; } set { m_owned_trucks = value; } }

        public int OwnedTrailers { get { return m_owned_trailers; } set { m_owned_trailers = value; } }

        public int ActiveModsQuantity { get { return m_activeModsQuantity; } set { m_activeModsQuantity = value; } }

        public List<SaveFileDependency> ActiveModsList { get { return m_activeModsList; } set { m_activeModsList = value; } }

        public Dictionary<string, int> ProfileLevelData { get { return m_profileLevelData; } set { m_profileLevelData = value; } }
    }
    #endregion

    #region SaveFile
    /// <summary>
    /// Holds a save file's path, raw lines, dependency lists and parsed data. The four string lists
    /// start empty so callers can Add without a null check, while SaveFileLines and SaveFileData
    /// start null.
    /// </summary>
    public class SaveFile
    {
        private string m_saveFilePath;
        private string[] m_saveFileLines;
        /// <summary>
        /// Two separate dependency lists, so one can change while the other keeps its contents; the
        /// setters replace the list reference instead of copying it.
        /// </summary>
        private List<string> m_originalDependencies = new List<string>() { };
        private List<string> m_actualDependencies = new List<string>() { };
        private SaveGame m_saveFileData;
        private List<string> m_SaveFileEditable = new List<string>() { };
        /// <summary>
        /// Starts empty; List allows duplicates, so adding the same section name twice stores it
        /// twice.
        /// </summary>
        private List<string> m_editedSections = new List<string>() { };

        public string SaveFilePath { get { return m_saveFilePath; } set { m_saveFilePath = value; } }

        public string[] SaveFileLines { get { return m_saveFileLines; } set { m_saveFileLines = value; } }

        public List<string> OriginalDependenciesList { get { return m_originalDependencies; } set { m_originalDependencies = value; } }

        public List<string> ActualDependenciesList { get { return m_actualDependencies; } set { m_actualDependencies = value; } }

        public SaveGame SaveFileData { get { return m_saveFileData; } set { m_saveFileData = value; } }

        public List<string> SaveFileEditable { get { return m_SaveFileEditable; } set { m_SaveFileEditable = value; } }

        public List<string> EditedSections { get { return m_editedSections; } set { m_editedSections = value; } }
    }
    #endregion
}
