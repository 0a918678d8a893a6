/*
 * Asserts that both factory methods that list permissions reject a call with no codes by throwing
 * ArgumentException.
 */
using System;
using Xunit;

namespace Wms.Mediatr.Authorization.Tests
{
    public class SpecificationTests
    {
        [Fact]
        public void AnyAndAllPermissionsRefuseAnEmptyList()
        {
            Assert.Throws<ArgumentException>(() => AuthorizationRequestSpecification.AnyPermission());
            Assert.Throws<ArgumentException>(() => AuthorizationRequestSpecification.AllPermissions());
        }
    }
}
