/*
 * Answers whether a tenant with the given id exists, for tenant authorization.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Wms.Mediatr.Authorization
{
    public interface ITenantAuthorizationRepository
    {
        Task<bool> TenantExistsById(int id, CancellationToken cancellationToken);
    }
}
