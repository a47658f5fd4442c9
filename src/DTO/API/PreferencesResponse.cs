/*
 * Maps the server's preference document: each hyphenated key holds a PreferenceField with a value
 * and its time. PreferencesProvider copies each Value into a Preferences object when it is
 * constructed. PreferenceField is a struct, so a key missing from the JSON leaves that field at
 * its default: a bool reads false and a list reads null. Preferences then ignores the null list
 * and keeps its empty one.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using VpnSDK.Private.API.TORVAVEL.Enums;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    [Serializable]
    class PreferencesResponse
    {
        [JsonProperty("autoconnect-on-untrusted-osx")]
        public PreferenceField<bool> AutoconnectOnUntrustedOSX { get; set; }

        [JsonProperty("overcloak")]
        public PreferenceField<bool> Overcloak { get; set; }

        [JsonProperty("autoconnect-on-untrusted")]
        public PreferenceField<bool> AutoconnectOnUntrusted { get; set; }

        [JsonProperty("trust-cellular-networks")]
        public PreferenceField<bool> TrustCelluarNetworks { get; set; }

        [JsonProperty("trusted-ssids")]
        public PreferenceField<System.Collections.ObjectModel.ReadOnlyCollection<string>> TrustedSsids { get; set; }

        [JsonProperty("trust-password-protected-wifi")]
        public PreferenceField<bool> TrustPasswordProtectedWifi { get; set; }

        [JsonProperty("trust-non-wifi-networks")]
        public PreferenceField<bool> TrustNonWifiNetworks { get; set; }

        [JsonProperty("win-enable-split-tunnel")]
        public PreferenceField<bool> EnableSplitTunnel { get; set; }

        [JsonProperty("split-routes")]
        public PreferenceField<System.Collections.ObjectModel.ReadOnlyCollection<string>> SplitRoutes { get; set; }
    }
}
