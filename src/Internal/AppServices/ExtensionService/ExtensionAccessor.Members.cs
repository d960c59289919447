using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.Common.Configuration;
using torneTec.Veos.Components.ApplicationCoreServices.ExtensionService;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.ExtensionService
{
    internal sealed partial class ExtensionAccessor
    {
        #region Fields

        /// <summary>
        /// The prefix of the environment variable that holds the hooks of a <see cref="HookFunction"/>, separated by ';'.
        /// </summary>
        internal const string HookVariablePrefix = "VEOS_HOOKS_";

        #endregion Fields

        #region Constructors

        private ExtensionAccessor(ApplicationCoreServicesParameters parameters)
        {
            this.lazyEnvironmentAccessor = new Lazy<IEnvironmentAccessor3>(() => parameters.CreateEnvironmentAccessor());
            this.hooks = new Dictionary<HookFunction, IEnumerable<IHookInformation>>();
            foreach (HookFunction function in Enum.GetValues<HookFunction>())
            {
                string definitions = this.lazyEnvironmentAccessor.Value.GetEnvironmentVariable(HookVariablePrefix + function) ?? string.Empty;
                this.hooks[function] = definitions.Split(';', StringSplitOptions.RemoveEmptyEntries).Select(definition => (IHookInformation)new HookInformation(definition)).ToList();
            }
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Gets the hooks registered for the <paramref name="function"/>.
        /// </summary>
        public IEnumerable<IHookInformation> GetHooks(HookFunction function)
        {
            return this.hooks[function];
        }

        #endregion Methods
    }
}
