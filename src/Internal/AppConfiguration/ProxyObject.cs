namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppConfiguration
{
    /// <summary>
    /// Wraps an object of the session manager.
    /// </summary>
    internal abstract class ProxyObject
    {
        #region Fields

        private readonly object instance;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyObject" /> class.
        /// </summary>
        /// <param name="instance">The wrapped object.</param>
        protected ProxyObject(object instance)
        {
            this.instance = instance;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Gets the wrapped object as <typeparamref name="T" />.
        /// </summary>
        protected T GetObject<T>()
        {
            return (T)this.instance;
        }

        #endregion Methods
    }
}
