/*
 * Carries the tenant id, which is nullable when no tenant is known.
 */
namespace Wms.Contracts.Context
{
    public interface ITenantContext
    {
        int? TenantId { get; }
    }
}
