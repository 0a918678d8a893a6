/*
 * Tenant lookup over a fixed set of ids given at construction: a tenant exists exactly when its id
 * was passed in.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Wms.Mediatr.Authorization.Example
{
    public class InMemoryTenantRepository : ITenantAuthorizationRepository
    {
        private readonly HashSet<int> _tenantIds;

        public InMemoryTenantRepository(params int[] tenantIds)
        {
            // Duplicate ids collapse into one entry, and passing no ids makes every lookup return
            // false.
            _tenantIds = new HashSet<int>(tenantIds);
        }

        public Task<bool> TenantExistsById(int id, CancellationToken cancellationToken)
        {
            return Task.FromResult(_tenantIds.Contains(id));
        }
    }
}
