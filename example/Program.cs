/*
 * Prints the update base URL, whether it was overridden, and the site URL, one per line.
 */
namespace CyvaZo.Launcher.Example
{
    public static class Program
    {
        public static void Main()
        {
            System.Console.WriteLine(LauncherConfig.UpdateBaseUrl);
            System.Console.WriteLine(LauncherConfig.UpdateUrlOverridden);
            System.Console.WriteLine(LauncherConfig.SiteUrl);
        }
    }
}
