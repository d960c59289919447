using torneTec.Veos.Components.ApplicationCoreServices.Privileges;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppServices.PrivilegeService
{
    internal abstract partial class PrivilegeBase
    {
        /// <summary>
        /// Takes the new <paramref name="description"/> and raises the <see cref="PrivilegeUpdateEvent"/> with the <paramref name="status"/>.
        /// </summary>
        protected void OnPrivilegeUpdate(PrivilegeStatus status, string description)
        {
            this.Description = description;
            this.PrivilegeUpdateEvent?.Invoke(this, new PrivilegeAccessEventArgs(status, description));
        }
    }
}
