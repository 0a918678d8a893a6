/*
 * Test handler that returns a fixed string, so a test sees "handled" only when the pre-processors
 * let the request through.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace Wms.Mediatr.Authorization.Tests
{
    public class FakeHandler : IRequestHandler<FakeRequest, string>
    {
        public Task<string> Handle(FakeRequest request, CancellationToken cancellationToken)
        {
            return Task.FromResult("handled");
        }
    }
}
