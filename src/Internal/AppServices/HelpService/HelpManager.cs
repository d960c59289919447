/*
 * Holds one help file path, a settable navigator flag, a delegate slot shared by every instance,
 * and a helper that fills a delegate slot only while it is empty.
 */
using torneTec.Veos.Components.ApplicationCoreServices.Help;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.HelpService
{
    /// <summary>
    /// This class manages an associated help file.
    /// </summary>
    internal sealed partial class HelpManager : IHelpManager
    {
        #region Properties

        /// <summary>
        /// Gets the associated help file.
        /// </summary>
        public string AssociatedHelpFile
        {
            get { return associatedHelpFile; }
        }

        /// <summary>
        /// Implements the <see cref="IHelpManager.ShowNavigatorOnOperations"/> property.
        /// </summary>
        public bool ShowNavigatorOnOperations
        {
            get { return showNavigatorOnOperations; }
            set { showNavigatorOnOperations = value; }
        }
        #endregion Properties
        private bool showNavigatorOnOperations;

        private readonly ApplicationCoreServicesParameters parameters;

        /// <summary>
        /// Readonly, so the help file path is fixed once construction ends.
        /// </summary>
        private readonly string associatedHelpFile;

        /// <summary>
        /// Static, so one value is shared by every HelpManager.
        /// </summary>
        private static System.Delegate cachedDelegate;

        private object syncObject;

        /// <summary>
        /// The first non-null value wins. If target is null, value is stored; if target is already
        /// set, value is dropped even when it differs.
        /// </summary>
        private static void AssignIfNull(ref System.Delegate target, System.Delegate value)
        {
            if (target == null)
            {
                target = value;
            }
        }
    }
}
