/*
 * Holds binary cryptography services in a dictionary with string keys. Instances are built only
 * through Create, from an application environment and a name.
 */
using torneTec.Veos.Components.ApplicationCoreServices.CryptographyService;
using torneTec.Veos.Components.ApplicationCoreServices.Environment;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.CryptographyService
{
    /// <summary>
    /// Implementation of the <see cref="ICryptographyServiceAccessor" /> interface.
    /// </summary>
    internal sealed partial class CryptographyServiceAccessor : ICryptographyServiceAccessor
    {
        #region Fields

        /// <summary>
        /// The string key means a second service under the same name can only replace the first,
        /// never sit beside it.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, IBinaryCryptographyService> cryptographyServices;

        #endregion Fields

        #region Internals

        /// <summary>
        /// Forwards both arguments unchanged to the constructor.
        /// </summary>
        internal static CryptographyServiceAccessor Create(IApplicationEnvironment environment, string name)
        {
            return new CryptographyServiceAccessor(environment, name);
        }
        #endregion Internals
    }
}
