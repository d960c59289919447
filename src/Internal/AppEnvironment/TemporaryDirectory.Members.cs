using System;
using torneTec.Veos.Components.ApplicationCoreServices.Environment;
using torneTec.Common.Configuration;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment
{
    internal partial class TemporaryDirectory
    {
        private static string GetTemporaryDirectoryPath(ProcessInfo process, IApplicationEnvironment owner, IEnvironmentAccessor3 environmentAccessor, bool isMultiInstanceProcess)
        {
            throw new NotImplementedException(); // issue 5
        }
    }
}
