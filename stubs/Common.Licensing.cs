// Stands in for the maker's licence handling: torneTec.Common.RHFoundation.Interfaces and torneTec.Common.RHRTV.
// Licence stand-ins always refuse: nothing gets past them.
namespace torneTec.Common.RHFoundation.Interfaces
{
    using System.Collections.Generic;

    /// <summary>Grants or refuses product access.</summary>
    public interface ISimpleRHandler
    {
        /// <summary>Asks for access to the licensed feature <paramref name="feature" />; true if it is granted.</summary>
        bool RequestAccess(string feature);
    }

    /// <summary>Checks whether a file download is allowed.</summary>
    public interface IPerformDownloadCheck
    {
        /// <summary>Checks whether the <paramref name="files" /> may be downloaded; true if it is allowed.</summary>
        bool PerformDownloadCheck(IEnumerable<string> files);
    }

    /// <summary>Gives information about the licence cookie.</summary>
    public interface ICookieInformationProvider
    {
        /// <summary>Describes the licence state of the feature <paramref name="feature" />.</summary>
        string GetInformation(string feature);
    }
}

namespace torneTec.Common.RHRTV
{
    using System.Collections.Generic;
    using torneTec.Common.RHFoundation.Interfaces;

    /// <summary>The licence runtime's access, verification, download check and cookie information: it refuses.</summary>
    public sealed class RuntimeInformationSupport : ISimpleRHandler, IPerformDownloadCheck, ICookieInformationProvider
    {
        /// <summary>Creates the licence runtime support.</summary>
        public RuntimeInformationSupport(bool isRuntime)
        {
        }

        /// <inheritdoc />
        public bool RequestAccess(string feature)
        {
            return false;
        }

        /// <inheritdoc />
        public bool PerformDownloadCheck(IEnumerable<string> files)
        {
            return false;
        }

        /// <inheritdoc />
        public string GetInformation(string feature)
        {
            return feature + ": no licence";
        }
    }
}
