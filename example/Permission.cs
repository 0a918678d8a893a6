/*
 * Sample permission record that holds nothing but its code string.
 */
using Wms.Contracts.Rbac;

namespace Wms.Mediatr.Authorization.Example
{
    public record Permission(string Code) : IRbacPermission;
}
