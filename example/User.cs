/*
 * Sample user record that exposes the roles it was built with.
 */
using System.Collections.Generic;
using Wms.Contracts.Rbac;

namespace Wms.Mediatr.Authorization.Example
{
    public record User(IEnumerable<IRbacRole> Roles) : IRbacUser;
}
