/*
 * A single permission, identified only by its code string.
 */
namespace Wms.Contracts.Rbac
{
    public interface IRbacPermission
    {
        string Code { get; }
    }
}
