/*
 * Pairs the kind of check with the permission codes that the check uses.
 */
using System.Collections.Generic;

namespace Wms.Contracts.Pipeline.Authorization
{
    public interface IAuthorizationRequestSpecification
    {
        AuthorizationType Type { get; }
        IEnumerable<string> PermissionCodes { get; }
    }
}
