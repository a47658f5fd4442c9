/*
 * Describes a registered device: identifiers, API, OS and client versions, language, push token,
 * WireGuard public key, its networks and a deleted flag. Platform has no JsonProperty, so its key
 * matches the property name, and StringEnumConverter writes and reads it as the enum member's
 * name. UpdateDeviceRequest copies only the non-null string members of a Device into an update
 * body, and it does not send Networks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using VpnSDK.Private.API.TORVAVEL.Enums;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    [Serializable]
    class Device
    {
        [JsonProperty("device_id")]
        public string DeviceId { get; set; }

        [JsonProperty("api_version")]
        public string ApiVersion { get; set; }

        public string Name { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public PlatformType Platform { get; set; }

        [JsonProperty("os_version")]
        public string OSVersion { get; set; }

        [JsonProperty("client_version")]
        public string ClientVersion { get; set; }

        [JsonProperty("lang")]
        public string Language { get; set; }

        [JsonProperty("push_token")]
        public string PushToken { get; set; }

        [JsonProperty("wireguard_public_key")]
        public string WGPublicKey { get; set; }

        public List<Network> Networks { get; set; }

        [DefaultValue(false)]
        [JsonProperty("deleted")]
        public bool IsDeleted { get; set; }
    }
}
