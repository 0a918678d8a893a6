/*
 * Test user built from params roles, which are exposed unchanged as Roles.
 */
using System.Collections.Generic;
using Wms.Contracts.Rbac;

namespace Wms.Mediatr.Authorization.Tests
{
    public record User(params IRbacRole[] RoleList) : IRbacUser
    {
        public IEnumerable<IRbacRole> Roles => RoleList;
    }
}
