/*
 * Sample role record that exposes the permissions it was built with.
 */
using System.Collections.Generic;
using Wms.Contracts.Rbac;

namespace Wms.Mediatr.Authorization.Example
{
    public record Role(IEnumerable<IRbacPermission> Permissions) : IRbacRole;
}
