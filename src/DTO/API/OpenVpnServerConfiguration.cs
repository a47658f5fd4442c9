/*
 * Holds OpenVPN settings for one server: the hostname from fqdn, the transport protocol parsed by
 * name from proto through StringEnumConverter, a port number, and cipher and digest names as
 * strings.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using VpnSDK.Private.API.TORVAVEL.Enums;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    [Serializable]
    class OpenVpnServerConfiguration
    {
        [JsonProperty("fqdn")]
        public string Hostname { get; set; }

        [JsonProperty("proto")]
        [JsonConverter(typeof(StringEnumConverter))]
        public OpenVpnProtocol Protocol { get; set; }

        public int Port { get; set; }

        public string Cipher { get; set; }

        public string Digest { get; set; }
    }
}
