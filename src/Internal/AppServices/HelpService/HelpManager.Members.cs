using torneTec.Common.Help;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.HelpService
{
    internal sealed partial class HelpManager
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HelpManager"/> class with the help file of the kind <paramref name="helpKind"/>,
        /// which the help desk names.
        /// </summary>
        internal HelpManager(ApplicationCoreServicesParameters parameters, string helpKind)
        {
            this.parameters = parameters;
            AssignIfNull(ref cachedDelegate, new ApplicationCoreServicesParameters.HelpDeskFactoryDelegate(() => new HelpDesk()));
            this.associatedHelpFile = (parameters.HelpDeskFactory ?? (ApplicationCoreServicesParameters.HelpDeskFactoryDelegate)cachedDelegate)().GetHelpFile(helpKind);
        }

        #endregion Constructors
    }
}
