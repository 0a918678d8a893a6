/*
 * A role, seen only as the collection of permissions it grants.
 */
using System.Collections.Generic;

namespace Wms.Contracts.Rbac
{
    public interface IRbacRole
    {
        IEnumerable<IRbacPermission> Permissions { get; }
    }
}
