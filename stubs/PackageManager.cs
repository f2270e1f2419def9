// Stand-in for Windows' package manager (Windows.Management.Deployment), which these machines lack.
// The packages installed for the user are the lines of the text file that INSTALLED_PACKAGES names,
// each a package name, one space and its publisher; none when it is unset.
using System;
using System.Collections.Generic;
using System.IO;

namespace Windows.ApplicationModel
{
    public class Package
    {
    }
}

namespace Windows.Management.Deployment
{
    using Windows.ApplicationModel;

    public class PackageManager
    {
        /// <summary>
        /// The stub ignores userSecurityId, unlike Windows, which looks up that user's packages.
        /// </summary>
        public IEnumerable<Package> FindPackagesForUser(string userSecurityId, string packageName, string packagePublisher)
        {
            string installed = Environment.GetEnvironmentVariable("INSTALLED_PACKAGES");
            var packages = new List<Package>();

            if (string.IsNullOrEmpty(installed))
            {
                return packages;
            }

            foreach (string line in File.ReadAllLines(installed))
            {
                int n = line.IndexOf(' ');
                if (n > 0 && line.Substring(0, n) == packageName && line.Substring(n + 1) == packagePublisher)
                {
                    packages.Add(new Package());
                }
            }

            return packages;
        }
    }
}
