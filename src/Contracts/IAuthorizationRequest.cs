/*
 * A request that carries both the specification to check and the tenant context it is checked
 * against.
 */
using Wms.Contracts.Context;

namespace Wms.Contracts.Pipeline.Authorization
{
    public interface IAuthorizationRequest
    {
        IAuthorizationRequestSpecification AuthorizationSpecification { get; }
        ITenantContext Context { get; }
    }
}
