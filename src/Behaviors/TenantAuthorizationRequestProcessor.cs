/*
 * Runs before the handler of any request that carries an authorization specification. Unless the
 * type is Unauthorized, it requires the request context to hold a tenant id that the repository
 * reports as existing, and otherwise throws UnauthorizedException.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR.Pipeline;
using Wms.Contracts.Pipeline.Authorization;

namespace Wms.Mediatr.Authorization.Behaviors
{
    public class TenantAuthorizationRequestProcessor<TRequest> : IRequestPreProcessor<TRequest>
        where TRequest : IAuthorizationRequest
    {
        private readonly ITenantAuthorizationRepository _repository;

        public TenantAuthorizationRequestProcessor(ITenantAuthorizationRepository repository)
        {
            _repository = repository;
        }

        public async Task Process(TRequest request, CancellationToken cancellationToken)
        {
            // This is not a typical request and does not require Tenant authorization
            if (request.AuthorizationSpecification.Type == AuthorizationType.Unauthorized) return;

            if (!await HasExistingTenantId(request, cancellationToken))
            {
                throw new UnauthorizedException();
            }
        }

        private Task<bool> HasExistingTenantId(TRequest request, CancellationToken cancellationToken)
        {
            // A missing id or 0 fails without calling the repository; any other value, negatives
            // included, goes to TenantExistsById.
            if (request.Context.TenantId == null || request.Context.TenantId == 0) return Task.FromResult(false);

            return _repository.TenantExistsById(request.Context.TenantId.Value, cancellationToken);
        }
    }
}
