/*
 * Test context record that carries only a nullable tenant id.
 */
using Wms.Contracts.Context;

namespace Wms.Mediatr.Authorization.Tests
{
    public record TenantContext(int? TenantId) : ITenantContext;
}
