/*
 * Describes what a request needs in order to pass authorization: a type plus the permission codes
 * that type applies to. The static factories fix the type and pass their codes to the constructor.
 * The constructor rejects an empty code list for every type except NoPermission and Unauthorized,
 * so AnyPermission and AllPermissions specifications built here carry at least one code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Wms.Contracts.Pipeline.Authorization;

namespace Wms.Mediatr.Authorization
{
    public class AuthorizationRequestSpecification : IAuthorizationRequestSpecification
    {
        /// <summary>
        /// Needs no specific permission, so it carries an empty code list.
        /// </summary>
        public static AuthorizationRequestSpecification NoPermissions()
        {
            return new AuthorizationRequestSpecification(
                AuthorizationType.NoPermission,
                Array.Empty<string>());
        }

        public static AuthorizationRequestSpecification Unauthorized()
        {
            return new AuthorizationRequestSpecification(
                AuthorizationType.Unauthorized,
                Array.Empty<string>());
        }

        /// <summary>
        /// Calling this with no arguments gives params an empty array, and the constructor then
        /// throws ArgumentException.
        /// </summary>
        public static AuthorizationRequestSpecification AnyPermission(params string[] permissionCodes)
        {
            return new AuthorizationRequestSpecification(
                AuthorizationType.AnyPermission,
                permissionCodes);
        }

        public static AuthorizationRequestSpecification AllPermissions(params string[] permissionCodes)
        {
            return new AuthorizationRequestSpecification(
                AuthorizationType.AllPermissions,
                permissionCodes);
        }

        public AuthorizationType Type { get; }
        public IEnumerable<string> PermissionCodes { get; }

        /// <summary>
        /// The array reaches this constructor through params without being copied.
        /// </summary>
        public AuthorizationRequestSpecification(
            AuthorizationType authorizationType,
            params string[] permissionCodes)
        {
            Type = authorizationType;
            // This holds the caller's array itself, so later changes to that array show up here.
            PermissionCodes = permissionCodes;

            // We should be specifying which permissions to check if the type is not
            // NoPermission/Unauthorized
            if (authorizationType != AuthorizationType.NoPermission &&
                authorizationType != AuthorizationType.Unauthorized &&
                !permissionCodes.Any())
            {
                // For example, new
                // AuthorizationRequestSpecification(AuthorizationType.AllPermissions) fails here,
                // but the same call with NoPermission succeeds.
                throw new ArgumentException(
                    "At least 1 permission code must be specified",
                    nameof(permissionCodes));
            }
        }
    }
}
