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
        /// True only when both lists hold the same entries, each as many times; order is ignored.
        /// </summary>
        public static bool HasMatchingDependencies(ModExtendedModel modModel)
        {
            return modModel.OriginalDependenciesList.OrderBy(d => d, StringComparer.Ordinal)
                   .SequenceEqual(modModel.ActualDependenciesList.OrderBy(d => d, StringComparer.Ordinal));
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
