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

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensionAccessor"/> class, which reads the hooks through the environment
        /// accessor of the <paramref name="parameters"/>.
        /// </summary>
        private ExtensionAccessor(ApplicationCoreServicesParameters parameters)
        {
            lazyEnvironmentAccessor = new Lazy<IEnvironmentAccessor3>(() => parameters.CreateEnvironmentAccessor());
            hooks = new Dictionary<HookFunction, IEnumerable<IHookInformation>>();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Gets the hooks registered for the <paramref name="function"/>, read from the environment the first time they are asked for;
        /// a definition without its three parts or with a duration that is no number is left out.
        /// </summary>
        public IEnumerable<IHookInformation> GetHooks(HookFunction function)
        {
            if (!hooks.TryGetValue(function, out IEnumerable<IHookInformation> functionHooks))
            {
                string definitions = lazyEnvironmentAccessor.Value.GetEnvironmentVariable(HookVariablePrefix + function) ?? string.Empty;
                functionHooks = definitions.Split(';', StringSplitOptions.RemoveEmptyEntries)
                    .Where(definition => definition.Split('|') is [_, _, string duration, ..] && ushort.TryParse(duration, out _))
                    .Select(definition => (IHookInformation)new HookInformation(definition)).ToList();
                hooks[function] = functionHooks;
            }

            return functionHooks;
        }

        #endregion Methods
    }
}
