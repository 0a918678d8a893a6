/*
 * A user, who reaches permissions only through the roles listed here.
 */
using System.Collections.Generic;

namespace Wms.Contracts.Rbac
{
    public interface IRbacUser
    {
        IEnumerable<IRbacRole> Roles { get; }
    }
}
