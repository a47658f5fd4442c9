/*
 * Holds one certificate's data string with its serial, its expiry as a long from expires_at, and a
 * flag read from is_public; NetworkCertificates holds these in groups.
 */
using System;
using Newtonsoft.Json;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    [Serializable]
    class Certificate
    {
        public string Data { get; set; } = default(string);

        public string Serial { get; set; } = default(string);

        [JsonProperty("expires_at")]
        public long ExpiresAt { get; set; } = default(long);

        [JsonProperty("is_public")]
        public bool IsPublic { get; set; } = default(bool);
    }
}
