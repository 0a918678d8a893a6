/*
 * The four kinds of check that an authorization specification can ask for.
 */
namespace Wms.Contracts.Pipeline.Authorization
{
    public enum AuthorizationType
    {
        NoPermission,
        Unauthorized,
        AnyPermission,
        AllPermissions
    }
}
