/*
 * Holds fixed launcher settings and works out two base URLs once, when the class is first used.
 * Each URL comes from the first matching command-line switch, or else a non-blank environment
 * variable, or else the built-in default. Surrounding whitespace and trailing slashes are
 * stripped.
 */
using System.Linq;

namespace CyvaZo.Launcher
{
    public static class LauncherConfig
    {
        public const string DefaultUpdateBaseUrl = "https://updates.gameportal.example";
        public const string DefaultSiteUrl = "https://gameportal.example";

        public const string DiscordUrl = "";

        public const string ManifestFileName = "manifest.json";
        public const string GameExecutable = "CyvaZo.exe";
        public const string PatchesDir = "patches";
        public const string VersionFile = "version.txt";

        // True if the update URL was overridden by --update-url=... or the environment.
        public static bool UpdateUrlOverridden => UpdateBaseUrl != DefaultUpdateBaseUrl;

        // Resolves "--<prefix>=URL" first, then falls back to the given env var, then the default.
        private static string ResolveOverride(string prefix, string envVar, string fallback)
        {
            // Skip(1) drops the program path. The first switch that matches wins, and the prefix
            // is compared case-insensitively.
            foreach (string arg in System.Environment.GetCommandLineArgs().Skip(1))
            {
                if (arg.StartsWith(prefix, System.StringComparison.OrdinalIgnoreCase) && arg.Length > prefix.Length)
                    return arg.Substring(prefix.Length).Trim().TrimEnd('/');
            }
            string envOverride = System.Environment.GetEnvironmentVariable(envVar);
            // Blank or whitespace-only values count as unset.
            if (!string.IsNullOrWhiteSpace(envOverride))
                return envOverride.Trim().TrimEnd('/');
            return fallback;
        }

        private static string ResolveUpdateBaseUrl()
        {
            foreach (string arg in System.Environment.GetCommandLineArgs().Skip(1))
            {
                if (arg.StartsWith("--update-url=", System.StringComparison.OrdinalIgnoreCase) && arg.Length > "--update-url=".Length)
                    return arg.Substring("--update-url=".Length).Trim().TrimEnd('/');
            }
            string envOverride = System.Environment.GetEnvironmentVariable("CYVAZO_UPDATE_URL");
            if (!string.IsNullOrWhiteSpace(envOverride))
                return envOverride.Trim().TrimEnd('/');
            return DefaultUpdateBaseUrl;
        }

        /// <summary>
        /// This is worked out once, so later changes to the arguments or environment are not seen.
        /// An override that trims down to the default, such as the default plus "/", leaves
        /// UpdateUrlOverridden false.
        /// </summary>
        public static string UpdateBaseUrl { get; } = ResolveUpdateBaseUrl();

        public static string SiteUrl { get; } = ResolveOverride("--site-url=", "CYVAZO_SITE_URL", DefaultSiteUrl);
    }
}
