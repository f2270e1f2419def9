/*
 * Checks whether the current user has one specific packaged app installed. If so, it starts it by
 * passing a shell launch target to explorer.exe and waits for that process to exit. Otherwise it
 * opens a landing page URL through the shell. That URL carries a locale that GetSystemValue reads
 * from a batch file, falling back to en_US, and that is escaped before insertion.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Linq;
using Windows.ApplicationModel;
using Windows.Management.Deployment;


namespace ConnectedThread
{
    class Program
    {
        static void Main(string[] args)
        {

            PackageManager myPackageManager = new PackageManager();
            // Name and publisher must both match, and the result is only tested for being
            // non-empty below.
            var myPackages = myPackageManager.FindPackagesForUser("", Constants.HPCName, Constants.HPCPublisher);     // Get current user's installed package for specific publisher of specific app

            if (myPackages.Count() > 0)
            {
                //HPC is installed, go to HPC metro app                 
                Process explorerProcess = new Process();   
                     
                explorerProcess.StartInfo.FileName = "C:\\windows\\explorer.exe";
                explorerProcess.StartInfo.Arguments = Constants.HPCMetroLaucher;
                explorerProcess.Start();
                // Main does not return until the started explorer process exits.
                explorerProcess.WaitForExit();           
                                            
            }
            else {
                // HPC is not installed, redirect to landing page to download HPC

                string localeMapping = Uri.EscapeDataString(GetSystemValue());

                string LandingPageURL = "http://js.redirect.example/jumpstation?bd=all&" +
                                        "c=" + Constants.CycleID + "&" +
                                        "locale=" + localeMapping + "&" +
                                        "pf=all&s=hpc_photo_support&tp=hpc_photo";

                // Passing a bare URL to Process.Start depends on shell execution, which hands the
                // address to the system's default handler.
                Process.Start(LandingPageURL);
            }
        }

        public static string GetSystemValue()
        {
            // Returned unchanged when the file has no matching line or reading throws.
            string ISO_UILG = "en_US";

            try
            {
                // Create an instance of StreamReader to read from a file.
                StreamReader sr = File.OpenText("C:\\IXVEVO\\HPQware\\Setlocale.bat");

                string line;

                while ((line = sr.ReadLine()) != null)
                {
                    // Only the first line starting with this exact, case-sensitive prefix is used;
                    // later matches are ignored by the break.
                    if (line.StartsWith("Set ISO_UILG="))
                    {

                        // Takes everything after the first '=' and trims it. For example, "Set
                        // ISO_UILG= fr_FR " gives n = 13, and the result is "fr_FR".
                        int n = line.IndexOf("=") + 1;
                        ISO_UILG = line.Substring(n, (line.Length - n)).Trim();

                        break;
                    }


                }
            }
            catch
            {
                // Any exception, such as a missing file or folder, falls back to the default
                // locale.
                ISO_UILG = "en_US";
            }

            return ISO_UILG;

        }

    }
}
