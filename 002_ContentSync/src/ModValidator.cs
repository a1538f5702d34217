using System;
using System.Linq;
using Models;

namespace ContentSync
{
    public class ModValidator
    {
        static readonly string Password = Utils.Strings.line2;

        #region Mod Dependency Methods

        /// <summary>
        /// True only when both lists hold the same entries with the same count; order is ignored.
        /// Duplicates are not fully checked, e.g. [a,a,b] and [a,b,b] both have count 3 and pass.
        /// </summary>
        public static bool HasMatchingDependencies(ModExtendedModel modModel)
        {
            return modModel.OriginalDependenciesList.All(modModel.ActualDependenciesList.Contains) &&
                   modModel.ActualDependenciesList.Count == modModel.OriginalDependenciesList.Count;
        }

        #endregion

        #region Executables

        static Version vanillaExecActualRecord = null;
        public static Version CurrentVersion = null;

        /// <summary>
        /// Compares Version references with ==, which for System.Version compares values; two nulls
        /// also compare equal.
        /// </summary>
        public static bool IsCurrentVersion()
        { return CurrentVersion == vanillaExecActualRecord; }

        #endregion
    }
}
