/*
 * Answers GetReport with a fixed string, so the printed output shows only whether the request
 * reached its handler.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace Wms.Mediatr.Authorization.Example
{
    public class GetReportHandler : IRequestHandler<GetReport, string>
    {
        public Task<string> Handle(GetReport request, CancellationToken cancellationToken)
        {
            return Task.FromResult("handled");
        }
    }
}
