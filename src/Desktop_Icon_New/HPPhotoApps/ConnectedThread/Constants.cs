/*
 * Holds the package name, publisher, launch target and cycle value that Program uses to detect the
 * app, start it, or build a redirect URL.
 */
namespace ConnectedThread
{
    static class Constants
    {
        public const string CycleID = "144";
        public const string HPCName = "AD2F1837.HPConnectedPhotopoweredbySnapfish";
        public const string HPCPublisher = "CN=ED346674-0FA1-4272-85CE-3187C9C86E26";
        public const string HPCMetroLaucher = "shell:::{4234D49B-0245-4DF3-B780-3893943456E1}\\AD2F1837.HPConnectedPhotopoweredbySnapfish_v10z8vjag6ke6!App";
    }
}
