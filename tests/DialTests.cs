using System;
using System.Threading;
using RouterRedial.DAL;
using RouterRedial.RouterClass;
using Xunit;

namespace RouterRedial.Tests
{
    public class DialTests
    {
        private const string Modem = "127.0.0.1:18080";

        static DialTests()
        {
            new Thread(() => global::Modem.Program.Main(new[] { Modem, "secret", "203.0.113.1", "203.0.113.2" })) { IsBackground = true }.Start();
            Thread.Sleep(1000);
        }

        [Fact]
        public void LoginReadRedialAndReadTheNextAddress()
        {
            RouterHelper router = new RouterHelper(Modem, "secret");
            router.LoginRouter();
            Assert.Equal("203.0.113.1", router.RouterIpv4());
            Assert.True(router.Redial(0));
            Assert.Equal("203.0.113.2", router.RouterIpv4());
        }

        [Fact]
        public void WrongPasswordFailsTheLogin()
        {
            Assert.Equal("errcode", Assert.Throws<Exception>(() => new RouterHelper(Modem, "wrong").LoginRouter()).Message);
        }

        [Fact]
        public void RedialWithAStaleTokenFails()
        {
            RouterHelper stale = new RouterHelper(Modem, "secret");
            stale.LoginRouter();
            new RouterHelper(Modem, "secret").LoginRouter();
            Assert.Equal("无法连接至路由器", Assert.Throws<Exception>(() => stale.Redial(0)).Message);
        }

        [Fact]
        public void AModemThatDoesNotAnswerGivesNoAddress()
        {
            Assert.Equal("", new RouterHelper("127.0.0.1:9", "secret").RouterIpv4());
        }

        [Fact]
        public void AnAddressSeenBeforeIsADuplicateUntilCleared()
        {
            iplog log = new iplog();
            Assert.False(log.Exists("203.0.113.2"));
            Assert.True(log.Exists("203.0.113.2"));
            Assert.False(log.Exists("203.0.113.3"));
            log.Clear();
            Assert.False(log.Exists("203.0.113.2"));
        }
    }
}
