/*
 * Checks that the WCF helper maps each binding type to its address scheme and builds the matching
 * binding, with the HTTP binding taking the largest message size and a ten-minute send timeout.
 */
using System;
using System.ServiceModel;
using DranoRen;
using Xunit;

namespace VALVAFEN.Tests
{
    public class DranoRenTests
    {
        [Fact]
        public void BindingAndAddressFollowTheBindingType()
        {
            Assert.Equal("http", WCFManager.GetWCFAddressMark(WCFManager.WCFBindingType.basicHttpBinding));
            Assert.Equal("net.tcp", WCFManager.GetWCFAddressMark(WCFManager.WCFBindingType.netTcpBinding));
            var basic = Assert.IsType<BasicHttpBinding>(WCFManager.creatBinding(WCFManager.WCFBindingType.basicHttpBinding));
            Assert.Equal(int.MaxValue, basic.MaxReceivedMessageSize);
            Assert.Equal(TimeSpan.FromMinutes(10), basic.SendTimeout);
            Assert.IsType<NetTcpBinding>(WCFManager.creatBinding(WCFManager.WCFBindingType.netTcpBinding));
        }
    }
}
