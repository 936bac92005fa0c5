/*
 * Checks how LauncherConfig resolves its update and site URLs by running the example program as a
 * separate dotnet process with chosen arguments and environment, then comparing its three printed
 * lines. The cases expect defaults when nothing is given, trimmed environment values over
 * defaults, and command-line values over environment values.
 */
using System.Diagnostics;
using Xunit;

namespace CyvaZo.Launcher.Tests
{
    public class LauncherConfigTests
    {
        // Runs the example as a child process, since LauncherConfig reads its own command line and environment once.
        private static string[] Run(string updateEnv, string siteEnv, params string[] args)
        {
            var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
            start.ArgumentList.Add(System.IO.Path.Combine(System.AppContext.BaseDirectory, "Example.dll"));
            foreach (string arg in args)
                start.ArgumentList.Add(arg);
            // Clearing both variables first stops values inherited from the test runner from
            // reaching the child, so null means unset.
            start.Environment.Remove("CYVAZO_UPDATE_URL");
            start.Environment.Remove("CYVAZO_SITE_URL");
            if (updateEnv != null) start.Environment["CYVAZO_UPDATE_URL"] = updateEnv;
            if (siteEnv != null) start.Environment["CYVAZO_SITE_URL"] = siteEnv;
            using Process process = Process.Start(start);
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
            // Dropping empty entries removes the empty piece after the last newline.
            return output.Split('\n', System.StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void NothingGivenUsesDefaults()
        {
            Assert.Equal(new[] { LauncherConfig.DefaultUpdateBaseUrl, "False", LauncherConfig.DefaultSiteUrl }, Run(null, null));
        }

        [Fact]
        public void EnvironmentBeatsDefaultsTrimmed()
        {
            Assert.Equal(new[] { "http://env-update.test", "True", "http://env-site.test" },
                Run(" http://env-update.test/ ", " http://env-site.test/ "));
        }

        [Fact]
        public void ArgumentBeatsEnvironmentAndEmptyArgumentIsSkipped()
        {
            // An empty --update-url= is skipped, the option name matches regardless of case, and
            // an empty --site-url= leaves the environment value.
            Assert.Equal(new[] { "http://arg-update.test", "True", "http://env-site.test" },
                Run("http://env-update.test", "http://env-site.test", "--update-url=", "--UPDATE-URL=http://arg-update.test/", "--site-url="));
        }
    }
}
