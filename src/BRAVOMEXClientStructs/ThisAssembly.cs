/*
 * Exposes source-control build metadata as compile-time constants, grouped in nested static
 * classes; every value is a string except the boolean dirty flag, so callers read them directly
 * with no setup or call order.
 */
namespace BRAVOMEXClientStructs;

public class ThisAssembly
{
    public static class Git
    {
        public const string IsDirtyString = "false";
        /// <summary>
        /// Duplicates IsDirtyString as a bool; both literals must change together.
        /// </summary>
        public const bool IsDirty = false;
        public const string RepositoryUrl = "https://git.example/maintainer/BRAVOMEXClientStructs";
        public const string Branch = "master";
        public const string Commit = "bb0599e50";
        public const string Sha = "bb0599e50733b1afc1fbc4bb04fba1ba293a2f2d";
        public const string CommitDate = "2026-03-03T15:56:58+01:00";
        public const string Commits = "7468";
        public const string Tag = "";
        public const string BaseTag = "";

        public static class BaseVersion
        {
            public const string Major = "0";
            public const string Minor = "0";
            public const string Patch = "0";
        }

        public static class SemVer
        {
            public const string Major = "0";
            public const string Minor = "0";
            /// <summary>
            /// Patch repeats the Commits count, while Major and Minor stay zero.
            /// </summary>
            public const string Patch = "7468";
            public const string Label = "";
            public const string DashLabel = "";
            public const string Source = "Default";
        }
    }
}
