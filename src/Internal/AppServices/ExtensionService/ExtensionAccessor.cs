/*
 * Maps each hook function to its sequence of hook descriptions and holds a deferred environment
 * accessor. Create builds an instance from the core services parameters.
 */
using torneTec.Common.Configuration;
using torneTec.Veos.Components.ApplicationCoreServices.ExtensionService;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.ExtensionService
{
    /// <summary>
    /// Implementation of the <see cref="IExtensionAccessor" />.
    /// </summary>
    internal sealed partial class ExtensionAccessor : IExtensionAccessor
    {
        #region Fields

        /// <summary>
        /// Each HookFunction key maps to a sequence, so one function can carry several hooks.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<HookFunction, System.Collections.Generic.IEnumerable<IHookInformation>> hooks;
        /// <summary>
        /// Lazy: the accessor is built only when Value is first read, not when the accessor is
        /// constructed.
        /// </summary>
        private readonly System.Lazy<IEnvironmentAccessor3> lazyEnvironmentAccessor;
        #endregion Fields

        #region Internals
        internal static ExtensionAccessor Create(ApplicationCoreServicesParameters parameters)
        {
            return new ExtensionAccessor(parameters);
        }
        #endregion Internals
    }
}
