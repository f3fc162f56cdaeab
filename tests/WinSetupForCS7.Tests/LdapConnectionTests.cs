/*
 * Checks LdapConnection against a local LdapAdminServer that holds one institution entry. It also
 * checks the URL and institution code rules.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using CustomInst;
using Xunit;

namespace WinSetupForCS7.Tests
{
    public class LdapConnectionTests
    {
        [Fact]
        public void LookupAnswersWhetherTheDirectoryHoldsTheInstitution()
        {
            // Port 0 lets the system pick a free port; the listener is stopped at once so the
            // server can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = string.Format("http://127.0.0.1:{0}/", ((IPEndPoint)probe.LocalEndpoint).Port);
            probe.Stop();
            string entries = Path.GetTempFileName();
            // The one entry carries code 1234, so 1234 must give 0 and 9999 must give 22.
            File.WriteAllText(entries, "nettsInstitutionCode=1234,o=institutions,dc=brimetia,dc=net\n");
            LdapAdminServer.LdapAdminServer server = new LdapAdminServer.LdapAdminServer(url, entries);
            server.Start();
            try
            {
                Assert.Equal(0, new LdapConnection(url, "1234").ConnectToInstitutionCode());
                Assert.Equal(22, new LdapConnection(url, "9999").ConnectToInstitutionCode());
            }
            finally
            {
                server.Stop();
            }
            // Once the server is stopped, a code that is in the file also gives 22.
            Assert.Equal(22, new LdapConnection(url, "1234").ConnectToInstitutionCode());
        }

        [Fact]
        public void UrlAndInstitutionCodeRules()
        {
            LdapConnection connection = new LdapConnection(string.Empty, string.Empty);
            Assert.True(connection.IsValidLdapUrl("https://127.0.0.1:8089/services"));
            Assert.False(connection.IsValidLdapUrl("ldap://127.0.0.1/"));
            // A whitespace-only URL passes while null fails; for codes, half-width katakana pass
            // and full-width katakana fail.
            Assert.True(connection.IsValidLdapUrl("   "));
            Assert.False(connection.IsValidLdapUrl("http://ディレクトリ.example/"));
            Assert.False(connection.IsValidLdapUrl(null));

            Assert.True(connection.IsValidInsCode("A-1234"));
            Assert.True(connection.IsValidInsCode("ｺｰﾄﾞ"));
            Assert.False(connection.IsValidInsCode("コード"));
            Assert.True(connection.IsValidInsCode(string.Empty));
            Assert.False(connection.IsValidInsCode(null));
        }
    }
}
