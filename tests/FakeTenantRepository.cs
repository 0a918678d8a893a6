/*
 * Test tenant lookup over a fixed id array that counts its calls, so tests can assert that the
 * repository was never consulted.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Wms.Mediatr.Authorization.Tests
{
    public class FakeTenantRepository : ITenantAuthorizationRepository
    {
        private readonly int[] _knownIds;

        public FakeTenantRepository(params int[] knownIds)
        {
            _knownIds = knownIds;
        }

        public int Calls { get; private set; }

        public Task<bool> TenantExistsById(int id, CancellationToken cancellationToken)
        {
            // The counter goes up before the lookup, so every call counts whether the id is found
            // or not.
            Calls++;
            return Task.FromResult(_knownIds.Contains(id));
        }
    }
}
