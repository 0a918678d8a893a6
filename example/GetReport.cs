/*
 * Sample request that carries an authorization specification and a tenant context, and whose
 * result is a string.
 */
using MediatR;
using Wms.Contracts.Context;
using Wms.Contracts.Pipeline.Authorization;

namespace Wms.Mediatr.Authorization.Example
{
    public record GetReport(IAuthorizationRequestSpecification AuthorizationSpecification, ITenantContext Context)
        : IRequest<string>, IAuthorizationRequest;
}
