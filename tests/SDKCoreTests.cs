/*
 * Both SDKCore.GetSDKversion and SDKBCore.GetSDKversion must return the version of the assembly
 * that holds SDKCore.
 */
using wow_backitupSDK;
using Xunit;

namespace Tests
{
    public class SDKCoreTests
    {
        [Fact]
        public void GetSDKversionReportsTheSDKAssembly()
        {
            string version = typeof(SDKCore).Assembly.GetName().Version.ToString();
            Assert.Equal(version, SDKCore.GetSDKversion());
            Assert.Equal(version, SDKBCore.GetSDKversion());
        }
    }
}
