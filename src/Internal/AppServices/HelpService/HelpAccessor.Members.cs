using System.Collections.Generic;
using torneTec.Veos.Components.ApplicationCoreServices.Help;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.HelpService
{
    internal sealed partial class HelpAccessor
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HelpAccessor"/> class with the managers of the print and the online help.
        /// </summary>
        private HelpAccessor(ApplicationCoreServicesParameters parameters)
        {
            this.parameters = parameters;
            helpManagers = new Dictionary<string, IHelpManager>
            {
                { PrintManagerKey, new HelpManager(parameters, PrintManagerKey) },
                { OnlineManagerKey, new HelpManager(parameters, OnlineManagerKey) }
            };
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the manager of the print help.
        /// </summary>
        public IHelpManager PrintManager => helpManagers[PrintManagerKey];

        /// <summary>
        /// Gets the manager of the online help.
        /// </summary>
        public IHelpManager OnlineManager => helpManagers[OnlineManagerKey];

        #endregion Properties

        #region Methods

        /// <summary>
        /// Releases the help managers.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                helpManagers.Clear();
                disposed = true;
            }
        }

        #endregion Methods
    }
}
