/*
 * Calls the tenant pre-processor directly with a repository that knows only tenant 7. It covers a
 * known tenant, an unknown one, a missing one and tenant 0, plus the Unauthorized case, which
 * needs no tenant at all.
 */
using System.Threading;
using System.Threading.Tasks;
using Wms.Mediatr.Authorization.Behaviors;
using Xunit;
using static Wms.Mediatr.Authorization.AuthorizationRequestSpecification;

namespace Wms.Mediatr.Authorization.Tests
{
    public class TenantAuthorizationRequestProcessorTests
    {
        /// <summary>
        /// xUnit creates a fresh instance of the class for each test, so Calls starts at 0 in every
        /// test.
        /// </summary>
        private readonly FakeTenantRepository _repository = new FakeTenantRepository(7);

        private Task Process(AuthorizationRequestSpecification specification, int? tenantId)
        {
            // The id is wrapped in a bare TenantContext with no user, so only the tenant check is
            // exercised.
            return new TenantAuthorizationRequestProcessor<FakeRequest>(_repository)
                .Process(new FakeRequest(specification, new TenantContext(tenantId)), CancellationToken.None);
        }

        [Fact]
        public async Task KnownTenantPassesAndUnknownTenantIsRefused()
        {
            await Process(NoPermissions(), 7);
            await Assert.ThrowsAsync<UnauthorizedException>(() => Process(NoPermissions(), 8));
        }

        [Theory]
        [InlineData(null)]
        [InlineData(0)]
        public async Task MissingOrZeroTenantIsRefusedWithoutAskingTheRepository(int? tenantId)
        {
            await Assert.ThrowsAsync<UnauthorizedException>(() => Process(NoPermissions(), tenantId));
            // Calls staying at 0 shows that null and 0 are refused before any lookup is made.
            Assert.Equal(0, _repository.Calls);
        }

        [Fact]
        public async Task UnauthorizedRequestPassesWithoutTenant()
        {
            await Process(Unauthorized(), null);
            // Unauthorized skips the tenant lookup entirely, even when no tenant is given.
            Assert.Equal(0, _repository.Calls);
        }
    }
}
