/*
 * Test request that implements the authorization contract; as a record it lets tests derive
 * variants with `with`.
 */
using MediatR;
using Wms.Contracts.Context;
using Wms.Contracts.Pipeline.Authorization;

namespace Wms.Mediatr.Authorization.Tests
{
    public record FakeRequest(IAuthorizationRequestSpecification AuthorizationSpecification, ITenantContext Context)
        : IAuthorizationRequest, IRequest<string>;
}
