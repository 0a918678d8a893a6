/*
 * Runs before the handler and checks the current user's roles against the request's authorization
 * specification. Unauthorized requests pass untouched. Otherwise the context must be an
 * IUserContext with a non-null User, and CheckPermissions applies the specification's type to its
 * codes; a failure throws UnauthorizedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR.Pipeline;
using Wms.Contracts.Context;
using Wms.Contracts.Pipeline.Authorization;
using Wms.Contracts.Rbac;

namespace Wms.Mediatr.Authorization.Behaviors
{
    public class UserAuthorizationRequestProcessor<TRequest> : IRequestPreProcessor<TRequest>
        where TRequest : IAuthorizationRequest
    {
        public Task Process(TRequest request, CancellationToken cancellationToken)
        {
            // This is not a typical request and does not require user (or tenant) authorization
            if (request.AuthorizationSpecification.Type == AuthorizationType.Unauthorized)
                return Task.CompletedTask;

            if (!UserIsAuthorized(request)) throw new UnauthorizedException();
            
            return Task.CompletedTask;
        }

        private bool UserIsAuthorized(TRequest request)
        {
            var user = (request.Context as IUserContext)?.User;
            // A context that is not an IUserContext also ends up here, so even NoPermission
            // requests need a user.
            if (user == null) return false;

            return CheckPermissions(
                request.AuthorizationSpecification.Type,
                request.AuthorizationSpecification.PermissionCodes,
                user);
        }

        private bool CheckPermissions(
            AuthorizationType authType,
            IEnumerable<string> permissionCodes,
            IRbacUser user)
        {
            switch (authType)
            {
                case AuthorizationType.AllPermissions:
                    // All over an empty sequence returns true; the
                    // AuthorizationRequestSpecification constructor rejects empty codes for this
                    // type.
                    return permissionCodes.All(p => UserHasPermission(user, p));

                case AuthorizationType.AnyPermission:
                    // This passes as soon as one code matches, for example codes A and B pass when
                    // the user holds only A.
                    return permissionCodes.Any(p => UserHasPermission(user, p));

                case AuthorizationType.NoPermission:
                    return true;

                default:
                    // Unauthorized returns early in Process, so only types not listed here reach
                    // this.
                    throw new NotImplementedException();
            }
        }
        private bool UserHasPermission(IRbacUser user, string permissionCode)
        {
            // A code is granted when any permission of any role has exactly that Code, compared as
            // an ordinal, case-sensitive string.
            return user.Roles.Any(r => r.Permissions.Any(p => p.Code == permissionCode));
        }
    }
}
