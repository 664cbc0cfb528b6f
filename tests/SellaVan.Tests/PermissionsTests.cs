using SellaVan.Common.Permissions;
using Xunit;

namespace SellaVan.Tests
{
    public class PermissionsTests
    {
        [Fact]
        public void TheAddOnLicenceIsNotHeld()
        {
            Assert.False(PermissionsManager.IsCodeProof);
        }
    }
}
