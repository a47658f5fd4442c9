/*
 * Gathers what a session needs after login: device id, auth token, device, account and a
 * preferences provider. A RegisterResponse converts to it implicitly.
 */
using VpnSDK.Private.API.TORVAVEL.DTO.API;
using VpnSDK.Private.API.TORVAVEL.UserPreferences.Preferences;

namespace VpnSDK.Private.API.TORVAVEL.DTO
{
    internal class LoginData
    {
        public string DeviceId { get; set; }

        public string AuthToken { get; set; }

        public Device Device { get; set; }

        public Account Account { get; set; }

        public PreferencesProvider PreferencesProvider { get; internal set; }
        /// <summary>
        /// Copies four members and leaves PreferencesProvider null, to be set later through its
        /// internal setter. A null response throws NullReferenceException on the first member read.
        /// </summary>
        public static implicit operator LoginData(RegisterResponse data)
        {
            return new LoginData()
            {
                Device = data.Device,
                AuthToken = data.AuthToken,
                DeviceId = data.DeviceId,
                Account = data.Account
            };
        }

    }
}
