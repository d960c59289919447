using System.Collections.Generic;
using torneTec.Veos.Components.ApplicationCoreServices.Help;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.HelpService
{
    internal sealed partial class HelpAccessor
    {
        #region Constructors

        private HelpAccessor(ApplicationCoreServicesParameters parameters)
        {
            this.parameters = parameters;
            this.helpManagers = new Dictionary<string, IHelpManager>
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
        public IHelpManager PrintManager => this.helpManagers[PrintManagerKey];

        /// <summary>
        /// Gets the manager of the online help.
        /// </summary>
        public IHelpManager OnlineManager => this.helpManagers[OnlineManagerKey];

        #endregion Properties

        #region Methods

        public void Dispose()
        {
            if (!this.disposed)
            {
                this.helpManagers.Clear();
                this.disposed = true;
            }
        }

        #endregion Methods
    }
}
