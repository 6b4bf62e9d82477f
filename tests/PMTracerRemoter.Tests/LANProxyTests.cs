using System;
using System.Threading;
using DaldaRen;
using DaldaRen.Tools;
using Xunit;

namespace PMTracerRemoter.Tests
{
    public class LANProxyTests
    {
        [Fact]
        public void AnAddressWithANonNumericPortEndsTheActivationAsAnInvalidUrl()
        {
            var proxy = new LANProxy { URLString = "localhost:port" };
            try
            {
                proxy.EnableActive = true;
                for (int i = 0; i < 100 && proxy.EnableActive; i++) Thread.Sleep(50);

                Assert.False(proxy.EnableActive);
                Assert.Equal(XError.LUCDUX_INVALID_URL, proxy.LatestError);
            }
            finally
            {
                proxy.EnableActive = false;
            }
        }
    }
}
