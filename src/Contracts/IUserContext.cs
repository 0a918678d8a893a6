/*
 * Tenant context that also carries the user whose roles get checked.
 */
using Wms.Contracts.Rbac;

namespace Wms.Contracts.Context
{
    public interface IUserContext : ITenantContext
    {
        IRbacUser User { get; }
    }
}
