/*
 * Checks the form dictionaries built by RegisterDeviceRequest's three constructors. Each takes a
 * stable id and a device name, and adds email and password, a WireGuard public key, or nothing
 * more. Empty or null required values throw ArgumentNullException. It also checks that a
 * RegisterResponse converts implicitly into LoginData.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using VpnSDK.Private.API.TORVAVEL.DTO;
using VpnSDK.Private.API.TORVAVEL.DTO.API;
using Xunit;

namespace VpnSDK.Private.API.Tests
{
    /// <summary>
    /// The registration body, and LoginData from the server's answer.
    /// </summary>
    public class RegistrationTests
    {
        /// <summary>
        /// These keys come from every constructor, though only the stable id and name are
        /// arguments. The test expects platform to hold "windows".
        /// </summary>
        private static readonly string[] DeviceKeys = { "stable_id", "lang", "name", "platform", "os_version", "client_version" };

        [Fact]
        public void Constructors_GiveTheirKeysAndNoOthers()
        {
            var login = new RegisterDeviceRequest("stable", "me@example.com", "secret", "laptop");
            var wireGuard = new RegisterDeviceRequest("stable", "key", "laptop");
            var legacy = new RegisterDeviceRequest("stable", "laptop");

            // Both sides are sorted so that the dictionary's own key order doesn't affect the
            // comparison.
            Assert.Equal(new[] { "email", "password" }.Concat(DeviceKeys).OrderBy(key => key), login.Keys.OrderBy(key => key));
            Assert.Equal(DeviceKeys.Append("wireguard_public_key").OrderBy(key => key), wireGuard.Keys.OrderBy(key => key));
            Assert.Equal(DeviceKeys.OrderBy(key => key), legacy.Keys.OrderBy(key => key));
            Assert.Equal("key", wireGuard["wireguard_public_key"]);
            Assert.Equal("laptop", legacy["name"]);
            Assert.Equal("windows", legacy["platform"]);
        }

        [Fact]
        public void Constructors_RefuseMissingRequiredValues()
        {
            // Empty and null strings both count as missing, whichever required argument they are
            // passed as.
            Assert.Throws<ArgumentNullException>(() => new RegisterDeviceRequest("", "laptop"));
            Assert.Throws<ArgumentNullException>(() => new RegisterDeviceRequest("stable", "key", null));
            Assert.Throws<ArgumentNullException>(() => new RegisterDeviceRequest("stable", "", "secret", "laptop"));
            Assert.Throws<ArgumentNullException>(() => new RegisterDeviceRequest("stable", "me@example.com", null, "laptop"));
        }

        [Fact]
        public void RegisterResponse_ConvertsIntoLoginData()
        {
            var response = JsonConvert.DeserializeObject<RegisterResponse>(
                "{\"device_id\": \"d1\", \"auth_token\": \"t1\", \"device\": {\"name\": \"laptop\"}, \"account\": {\"account_id\": \"a1\"}}");

            // Assigned without a cast, so the conversion is implicit. The assertions below expect
            // it to copy the ids, device and account, and to leave PreferencesProvider null.
            LoginData login = response;

            Assert.Equal("d1", login.DeviceId);
            Assert.Equal("t1", login.AuthToken);
            Assert.Equal("laptop", login.Device.Name);
            Assert.Equal("a1", login.Account.AccountId);
            Assert.Null(login.PreferencesProvider);
        }
    }
}
