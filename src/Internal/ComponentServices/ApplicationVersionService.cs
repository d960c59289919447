/*
 * Holds the application version as four uint parts plus a special build label, all filled when
 * Start calls LoadApplicationVersion. The setters are private, so only this class writes them.
 */
using torneTec.Veos.Components.Foundation.Contracts.Services;
using torneTec.Veos.Libraries.VeosCore.Infrastructure;
using System.Reflection;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.ComponentServices
{
    internal sealed partial class ApplicationVersionService : IApplicationVersionService, IApplicationService
    {
        private uint versionMajorPart;
        private uint versionMinorPart;
        private uint versionMaintenancePart;
        private uint versionBuildRevisionPart;
        private string specialBuildLabel;
        private System.Reflection.Assembly executingAssembly;

        /// <summary>
        /// Empty, so the loaded version stays readable after the service stops.
        /// </summary>
        public void Stop()
        {
        }

        public string SpecialBuildLabel { get => this.specialBuildLabel; private set => this.specialBuildLabel = value; }
        public uint VersionMajorPart { get => this.versionMajorPart; private set => this.versionMajorPart = value; }

        /// <summary>
        /// Until this runs, each version part reads 0 and the label reads null, because the
        /// constructor sets no fields.
        /// </summary>
        public void Start()
        {
            LoadApplicationVersion();
        }

        public uint VersionBuildRevisionPart { get => this.versionBuildRevisionPart; private set => this.versionBuildRevisionPart = value; }
        public uint VersionMinorPart { get => this.versionMinorPart; private set => this.versionMinorPart = value; }
        public uint VersionMaintenancePart { get => this.versionMaintenancePart; private set => this.versionMaintenancePart = value; }

        public ApplicationVersionService()
        {
        }
    }
}
