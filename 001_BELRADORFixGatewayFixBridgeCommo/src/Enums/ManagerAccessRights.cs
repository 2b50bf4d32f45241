/*
 * Flag set of manager rights where None is 0 and All equals Admin, 1.
 */
namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    [System.Flags]
    public enum ManagerAccessRights
    {
        None = 0,
        Admin = 1,
        All = Admin
    }
}
