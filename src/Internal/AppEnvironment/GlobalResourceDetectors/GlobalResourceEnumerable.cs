namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment.GlobalResourceDetectors
{
    /// <summary>
    /// Creates instances of subclasses of <see cref="GlobalResourceDetector" />.
    /// </summary>
    internal sealed class GlobalResourceEnumerable
    {
        #region Fields

        private ApplicationCoreServicesParameters parameters;
        #endregion Fields
    }
}
