/*
 * Holds IKEv2 settings for one server: its fully qualified hostname read from fqdn, plus the
 * remote and local identities.
 */
using System;
using Newtonsoft.Json;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    [Serializable]
    class Ikev2ServerConfiguration
    {
        [JsonProperty("fqdn")]
        public string Hostname { get; set; }

        [JsonProperty("remote_id")]
        public string RemoteId { get; set; }

        [JsonProperty("local_id")]
        public string LocalId { get; set; }
    }
}
