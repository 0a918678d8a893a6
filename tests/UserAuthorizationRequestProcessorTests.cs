/*
 * Calls the user pre-processor directly, with no repository involved. It checks how each
 * authorization type treats the presence of a user and the permission codes reached through that
 * user's roles.
 */
using System.Threading;
using System.Threading.Tasks;
using Wms.Contracts.Context;
using Wms.Mediatr.Authorization.Behaviors;
using Xunit;
using static Wms.Mediatr.Authorization.AuthorizationRequestSpecification;

namespace Wms.Mediatr.Authorization.Tests
{
    public class UserAuthorizationRequestProcessorTests
    {
        /// <summary>
        /// A user whose two roles grant A and B separately.
        /// </summary>
        private static readonly UserContext _userWithAAndB = new UserContext(1, new User(new Role("A"), new Role("B")));

        private static Task Process(AuthorizationRequestSpecification specification, ITenantContext context)
        {
            return new UserAuthorizationRequestProcessor<FakeRequest>()
                .Process(new FakeRequest(specification, context), CancellationToken.None);
        }

        [Fact]
        public async Task NoPermissionNeedsOnlyUserAndUnauthorizedNeedsNone()
        {
            await Process(NoPermissions(), _userWithAAndB);
            await Process(Unauthorized(), new TenantContext(null));
            // A tenant context that has no user is refused even when no permission is needed.
            await Assert.ThrowsAsync<UnauthorizedException>(() => Process(NoPermissions(), new TenantContext(1)));
            // A user context whose user is null is refused in the same way.
            await Assert.ThrowsAsync<UnauthorizedException>(() => Process(NoPermissions(), new UserContext(1, null)));
        }

        [Fact]
        public async Task AllPermissionsNeedsEveryCodeThroughSomeRole()
        {
            // A and B come from different roles, so the required codes may be gathered across
            // roles.
            await Process(AllPermissions("A", "B"), _userWithAAndB);
            // C is granted by neither role, so requiring A and C fails.
            await Assert.ThrowsAsync<UnauthorizedException>(() => Process(AllPermissions("A", "C"), _userWithAAndB));
        }

        [Fact]
        public async Task AnyPermissionNeedsOneCodeComparedCaseSensitively()
        {
            await Process(AnyPermission("C", "B"), _userWithAAndB);
            // A lowercase b does not match the granted B, and C is not granted, so nothing
            // matches.
            await Assert.ThrowsAsync<UnauthorizedException>(() => Process(AnyPermission("C", "b"), _userWithAAndB));
        }
    }
}
