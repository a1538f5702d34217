/*
 * Holds a list of ModInfo entries; Mods stays null until assigned.
 */
namespace Models
{
    using System.Collections.Generic;

    public class ModsList
    {
        public List<ModInfo> Mods { get; set; }
    }
}
