/*
 * Sample context record that pairs a nullable tenant id with a user.
 */
using Wms.Contracts.Context;
using Wms.Contracts.Rbac;

namespace Wms.Mediatr.Authorization.Example
{
    public record UserContext(int? TenantId, IRbacUser User) : IUserContext;
}
