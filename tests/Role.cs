/*
 * Role built from code strings; every enumeration of Permissions creates new Permission records
 * for those codes.
 */
using System.Collections.Generic;
using System.Linq;
using Wms.Contracts.Rbac;

namespace Wms.Mediatr.Authorization.Tests
{
    public record Role(params string[] Codes) : IRbacRole
    {
        public IEnumerable<IRbacPermission> Permissions => Codes.Select(c => new Permission(c));
    }
}
