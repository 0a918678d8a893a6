/*
 * Sends a request through MediatR with both authorization pre-processors and a repository that
 * knows only tenant 7. It checks that the handler's result comes back only when both the tenant
 * check and the user check pass.
 */
using System.Threading.Tasks;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using Wms.Mediatr.Authorization.Behaviors;
using Xunit;
using static Wms.Mediatr.Authorization.AuthorizationRequestSpecification;

namespace Wms.Mediatr.Authorization.Tests
{
    public class PipelineTests
    {
        [Fact]
        public async Task HandlerRunsOnlyForAllowedRequests()
        {
            var services = new ServiceCollection();
            services.AddSingleton<ITenantAuthorizationRepository>(new FakeTenantRepository(7));
            services.AddMediatR(cfg =>
            {
                cfg.RegisterServicesFromAssemblyContaining<PipelineTests>();
                cfg.AddOpenRequestPreProcessor(typeof(TenantAuthorizationRequestProcessor<>));
                cfg.AddOpenRequestPreProcessor(typeof(UserAuthorizationRequestProcessor<>));
            });
            var mediator = services.BuildServiceProvider().GetRequiredService<IMediator>();
            // The user has a single role that grants permission A.
            var user = new User(new Role("A"));
            var allowed = new FakeRequest(AnyPermission("A"), new UserContext(7, user));

            Assert.Equal("handled", await mediator.Send(allowed));
            // The same request with a context that has tenant 7 but no user, so the test expects a
            // refusal.
            await Assert.ThrowsAsync<UnauthorizedException>(() => mediator.Send(allowed with { Context = new TenantContext(7) }));
            // A user context for tenant 8, which the repository does not know, so the test expects
            // a refusal.
            await Assert.ThrowsAsync<UnauthorizedException>(() => mediator.Send(allowed with { Context = new UserContext(8, user) }));
        }
    }
}
