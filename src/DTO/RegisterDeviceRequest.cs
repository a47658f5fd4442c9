using System;
using System.Collections.Generic;
using System.Reflection;
using VpnSDK.Private.API.TORVAVEL.DTO.API;

namespace VpnSDK.Private.API.TORVAVEL.DTO
{
    internal class RegisterDeviceRequest : Dictionary<string, object>
    {
        // legacy login with no password, should be kept until is not in use
        public RegisterDeviceRequest(string stableId, string deviceName)
            : this(stableId, null, null, deviceName, null)
        { }

        // wireguard login with no login or password
        public RegisterDeviceRequest(string stableId, string wireGuardPublicKey, string deviceName)
            : this(stableId, null, null, deviceName, wireGuardPublicKey)
        { }

        // login with email and password; here a null email or password counts as empty and is refused
        public RegisterDeviceRequest(string stableId, string email, string password, string deviceName)
            : this(stableId, email ?? "", password ?? "", deviceName, null )
        { }

        // full constructor with all parameters listed
        public RegisterDeviceRequest(string stableId, string email, string password, string deviceName, string WGPublicKey, string locale = "en", string pushToken = null)
        {
            // Stable id, name and locale are required, and empty counts as missing. Email and
            // password go together: both null leaves both out, else both are required. Locale falls
            // back to "en" only when the argument is omitted, not when it is passed empty.
            if (String.IsNullOrEmpty(stableId) ||
                (email != null || password != null) && (String.IsNullOrEmpty(email) || String.IsNullOrEmpty(password)) ||
                String.IsNullOrEmpty(deviceName) ||
                String.IsNullOrEmpty(locale))
            {
                throw new ArgumentNullException("One or more required arguments are null");
            }

            if (email != null)
            {
                Add("email", email);
                Add("password", password);
            }
            Add("stable_id", stableId);
            Add("lang", locale);
            Add("name", deviceName);

            // The push token and WireGuard key entries appear only when non-null. An empty string
            // is still sent.
            if (pushToken != null)
            {
                Add("push_token", pushToken);
            }

            if (WGPublicKey != null)
            {
                Add("wireguard_public_key", WGPublicKey);
            }

            // Platform is always sent as "windows", whatever the host.
            Add("platform", "windows");
            // Only major.minor is sent, for example "10.0".
            Add("os_version", $"{Environment.OSVersion.Version.Major}.{Environment.OSVersion.Version.Minor}");
            Add("client_version", $"{Assembly.GetEntryAssembly().GetName().Version}");
        }
    }

}
