using System;

namespace BusinessLogic
{
    /// <summary>
    /// The mod manager's view of the mods.
    /// </summary>
    public static class ModManagerCatalog
    {
        /// <summary>
        /// One row of the mod manager's grid: a mod the profile lists as active, with the
        /// catalogue's details when the mod server knows it.
        /// </summary>
        public class Mod
        {
            public short IdMod { get; set; }
            public bool ModActive { get; set; }
            public string ModCode { get; set; }
            public string ModName { get; set; }
            public string ModDescription { get; set; }
            public string ModPublisher { get; set; }
            public string ModTag1 { get; set; }
            public DateTime? ModDate { get; set; }
            public bool ModIsMaterials { get; set; }
            public bool ModIsMap { get; set; }
            public bool ModIsDLC { get; set; }
            public string ModIncompatibles { get; set; }
            public string ModV_k { get; set; }
            public string ModGameVersion { get; set; }
            public string ModRatingKey { get; set; }
            public string ModRatingCode { get; set; }
            public string ModRating { get; set; }
            public bool ModIsStandaloneMap { get; set; }
            public string ImageName { get; set; }
            public string ActivationCode { get; set; }

            /// <summary>The profile's own line for this mod, "package|name", written back on save.</summary>
            public string ProfileEntry { get; set; }
        }
    }
}
