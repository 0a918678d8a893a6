/*
 * Sets up MediatR with the tenant and user authorization pre-processors and an in-memory
 * repository that knows tenants 1 and 2. It then sends GetReport under five pairings of
 * specification and context and prints either the handler's result or "refused". One clerk, whose
 * single role grants only orders.read, is the user in every call that has one. Send turns an
 * UnauthorizedException into the refused line, and any other exception escapes Main. Last, it
 * calls AnyPermission with no codes to show that the ArgumentException is raised when the
 * specification is built, before anything is sent.
 */
using System;
using System.Threading.Tasks;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using Wms.Mediatr.Authorization.Behaviors;
using static Wms.Mediatr.Authorization.AuthorizationRequestSpecification;

namespace Wms.Mediatr.Authorization.Example
{
    public static class Program
    {
        public static async Task Main()
        {
            var services = new ServiceCollection();
            services.AddSingleton<ITenantAuthorizationRepository>(new InMemoryTenantRepository(1, 2));
            services.AddMediatR(cfg =>
            {
                cfg.RegisterServicesFromAssemblyContaining<GetReport>();
                // The pre-processors are registered as open generic types, so MediatR closes them
                // over each request type it resolves.
                cfg.AddOpenRequestPreProcessor(typeof(TenantAuthorizationRequestProcessor<>));
                cfg.AddOpenRequestPreProcessor(typeof(UserAuthorizationRequestProcessor<>));
            });
            var mediator = services.BuildServiceProvider().GetRequiredService<IMediator>();
            // The clerk holds orders.read but not orders.write, and that gap is what separates the
            // AnyPermission and AllPermissions cases below.
            var clerk = new User(new[] { new Role(new[] { new Permission("orders.read") }) });

            await Send(mediator, "tenant 1, AnyPermission(read, write)",
                AnyPermission("orders.read", "orders.write"), new UserContext(1, clerk));
            await Send(mediator, "tenant 1, AllPermissions(read, write)",
                AllPermissions("orders.read", "orders.write"), new UserContext(1, clerk));
            // Tenant 9 is not in the repository's set.
            await Send(mediator, "unknown tenant 9", AnyPermission("orders.read"), new UserContext(9, clerk));
            // The user is null, and the tests expect NoPermissions to still demand a user.
            await Send(mediator, "tenant 1, no user", NoPermissions(), new UserContext(1, null));
            // No tenant and no user, paired with Unauthorized, which the tests expect to need
            // neither.
            await Send(mediator, "Unauthorized, no tenant", Unauthorized(), new UserContext(null, null));
            try
            {
                AnyPermission();
            }
            catch (ArgumentException e)
            {
                Console.WriteLine($"AnyPermission() with no codes: {e.Message}");
            }
        }

        private static async Task Send(IMediator mediator, string label, AuthorizationRequestSpecification spec, UserContext context)
        {
            try
            {
                // The await sits inside the try, so a refusal thrown while sending is caught here.
                Console.WriteLine($"{label}: {await mediator.Send(new GetReport(spec, context))}");
            }
            catch (UnauthorizedException)
            {
                Console.WriteLine($"{label}: refused");
            }
        }
    }
}
