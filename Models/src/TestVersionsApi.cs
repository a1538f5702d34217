/*
 * Nests a ModPackage list in a response object, wrapped again by a reply.
 */
namespace Models
{
    using System.Collections.Generic;

    public class ModPackagesResponse
    {
        public List<ModPackage> ModPackages { get; set; }
    }

    public class ModPackagesReply
    {
        public ModPackagesResponse Response { get; set; }
    }
}
