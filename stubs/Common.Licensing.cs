// Stands in for the maker's licence handling: torneTec.Common.RHFoundation.Interfaces and torneTec.Common.RHRTV.
// Licence stand-ins always refuse: nothing gets past them.
namespace torneTec.Common.RHFoundation.Interfaces
{
    /// <summary>Grants or refuses product access.</summary>
    public interface ISimpleRHandler
    {
    }

    /// <summary>Checks whether a file download is allowed.</summary>
    public interface IPerformDownloadCheck
    {
    }

    /// <summary>Gives information about the licence cookie.</summary>
    public interface ICookieInformationProvider
    {
    }
}

namespace torneTec.Common.RHRTV
{
    using torneTec.Common.RHFoundation.Interfaces;

    /// <summary>The download check of the licence runtime: it refuses.</summary>
    public sealed class RuntimeInformationSupport : IPerformDownloadCheck
    {
        /// <summary>Creates the download check.</summary>
        public RuntimeInformationSupport(bool isRuntime)
        {
        }
    }
}
