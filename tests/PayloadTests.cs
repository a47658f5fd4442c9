/*
 * Deserializes JSON for an account, a device with its networks, a connection status, a location,
 * and both server configuration kinds. Each test checks that values land on properties whose C#
 * names differ from their JSON keys, such as email_opt_in on SendEmails, grant on AccountAccess
 * and fqdn on Hostname. Enum values are read from strings. Keys missing from the JSON leave the
 * property's default.
 */
using Newtonsoft.Json;
using VpnSDK.Private.API.TORVAVEL.DTO.API;
using VpnSDK.Private.API.TORVAVEL.Enums;
using Xunit;

namespace VpnSDK.Private.API.Tests
{
    /// <summary>
    /// The account, devices and servers read from the keys their attributes name.
    /// </summary>
    public class PayloadTests
    {
        [Fact]
        public void Account_IsReadWithItsGrantContentAndPasses()
        {
            // The JSON has no is_disabled key, so IsDisabled is expected false. A null expires_at
            // must give a null ExpiresAt. The two empty pass objects still count as two items even
            // though Product-like types bind nothing.
            var account = JsonConvert.DeserializeObject<Account>(
                "{\"email\": \"me@example.com\", \"account_id\": \"a1\", \"is_verified\": true, \"email_opt_in\": true," +
                " \"grant\": {\"service_type\": \"Premium\", \"started_at\": \"2026-01-01T00:00:00Z\", \"expires_at\": null}," +
                " \"content\": {\"message\": \"Hi\", \"icon\": {\"color\": \"red\"}, \"brand\": {\"name\": \"B\", \"is_third_party\": true}}," +
                " \"passes\": [{}, {}]}");

            Assert.Equal("me@example.com", account.Email);
            Assert.Equal("a1", account.AccountId);
            Assert.True(account.IsVerified);
            Assert.True(account.SendEmails);
            Assert.False(account.IsDisabled);
            Assert.Equal(SubscriptionType.Premium, account.AccountAccess.SubscriptionType);
            // StartedAt is nullable, so .Value is needed to reach the year, and it would throw had
            // the timestamp string not been read.
            Assert.Equal(2026, account.AccountAccess.StartedAt.Value.Year);
            Assert.Null(account.AccountAccess.ExpiresAt);
            Assert.Equal("Hi", account.Content.Message);
            Assert.Equal("red", account.Content.Icon.Color);
            Assert.True(account.Content.Brand.IsThirdParty);
            Assert.Equal(2, account.Passes.Count);
        }

        [Fact]
        public void Device_IsReadWithItsPlatformNetworksAndStatus()
        {
            // The lower-case "windows" must still give PlatformType.Windows. "deleted" binds
            // IsDeleted, "certificate" binds CertificateInfo and "targets" fills Targets with one
            // empty item.
            var device = JsonConvert.DeserializeObject<Device>(
                "{\"device_id\": \"d1\", \"name\": \"laptop\", \"platform\": \"windows\", \"os_version\": \"10.0\", \"deleted\": true," +
                " \"networks\": [{\"network_id\": \"n1\", \"is_authorized\": true, \"certificate\": {\"serial\": \"s\", \"expires_at\": 5, \"renew\": true}, \"targets\": [{}]}]}");
            var status = JsonConvert.DeserializeObject<DeviceConnectionStatus>(
                "{\"is_connected\": true, \"endpoint\": {\"hostname\": \"h\", \"cluster\": \"c\"}}");
            var location = JsonConvert.DeserializeObject<Location>("{\"city\": \"Oslo\", \"country\": \"NO\"}");

            Assert.Equal("d1", device.DeviceId);
            Assert.Equal(PlatformType.Windows, device.Platform);
            Assert.Equal("10.0", device.OSVersion);
            Assert.True(device.IsDeleted);
            var network = Assert.Single(device.Networks);
            Assert.True(network.IsAuthorized);
            // Here expires_at is a plain number, so it is compared to 5 as given rather than read
            // as a timestamp.
            Assert.Equal(5, network.CertificateInfo.ExpiresAt);
            Assert.True(network.CertificateInfo.Renew);
            Assert.Single(network.Targets);
            Assert.True(status.IsConnected);
            Assert.Equal("c", status.Endpoint.Cluster);
            Assert.Equal("Oslo", location.City);
            // The location JSON has no region key, so Region stays null.
            Assert.Null(location.Region);
        }

        [Fact]
        public void ServerConfigurations_AreRead()
        {
            // proto is the lower-case "tcp" while the member is Tcp, so the test expects this read
            // to accept the case difference. The port is a JSON number bound to an integer.
            var openVpn = JsonConvert.DeserializeObject<OpenVpnServerConfiguration>(
                "{\"fqdn\": \"vpn.example.com\", \"proto\": \"tcp\", \"port\": 443, \"cipher\": \"AES-256-GCM\"}");
            var ikev2 = JsonConvert.DeserializeObject<Ikev2ServerConfiguration>(
                "{\"fqdn\": \"vpn.example.com\", \"remote_id\": \"r\", \"local_id\": \"l\"}");

            Assert.Equal("vpn.example.com", openVpn.Hostname);
            Assert.Equal(OpenVpnProtocol.Tcp, openVpn.Protocol);
            Assert.Equal(443, openVpn.Port);
            Assert.Equal("vpn.example.com", ikev2.Hostname);
            Assert.Equal("r", ikev2.RemoteId);
            Assert.Equal("l", ikev2.LocalId);
        }
    }
}
