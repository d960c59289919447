/*
 * Disposable help accessor that keeps help managers by string key and the parameters it was
 * created with; Create is its factory entry.
 */
using System;
using torneTec.Veos.Components.ApplicationCoreServices.Help;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.HelpService
{
    /// <summary>
    /// internal implementation of <see cref="IHelpAccessor"/>
    /// </summary>
    internal sealed partial class HelpAccessor : IDisposable, torneTec.Veos.Components.ApplicationCoreServices.Help.IHelpAccessor
    {
        #region Fields

        private readonly System.Collections.Generic.Dictionary<string, torneTec.Veos.Components.ApplicationCoreServices.Help.IHelpManager> helpManagers;

        /// <summary>
        /// Records whether the instance has been disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Internal const strings, visible to other types in this assembly.
        /// </summary>
        internal const string PrintManagerKey = "Print";
        internal const string OnlineManagerKey = "Online";

        private readonly ApplicationCoreServicesParameters parameters;

        #endregion

        #region Internals

        /// <summary>
        /// Forwards the parameters unchanged to the private constructor.
        /// </summary>
        internal static HelpAccessor Create(ApplicationCoreServicesParameters parameters)
        {
            return new HelpAccessor(parameters);
        }
        #endregion Internals
    }
}
