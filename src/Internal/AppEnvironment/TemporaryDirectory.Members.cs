using System;
using System.IO;
using torneTec.Veos.Components.ApplicationCoreServices.Environment;
using torneTec.Common.Configuration;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment
{
    internal partial class TemporaryDirectory
    {
        /// <summary>
        /// Creates the temporary directory of the <paramref name="owner" /> in the temporary folder that the environment names:
        /// one for the vendor and product version, and in it one per process for a multi-instance process.
        /// </summary>
        private static string GetTemporaryDirectoryPath(ProcessInfo process, IApplicationEnvironment owner, IEnvironmentAccessor3 environmentAccessor, bool isMultiInstanceProcess)
        {
            lock (syncRoot)
            {
                string path = Path.Combine(environmentAccessor.GetEnvironmentVariable(OperatingSystem.IsWindows() ? "TEMP" : "TMPDIR") ?? Path.GetTempPath(), owner.ApplicationVendor, owner.ProductVersion.ToString());
                if (isMultiInstanceProcess)
                {
                    path = Path.Combine(path, process.Name + "_" + process.Id);
                }

                return Directory.CreateDirectory(path).FullName;
            }
        }
    }
}
