/*
 * Summarizes a network's certificate: its serial, its expiry as a long read from expires_at, and
 * whether it should be renewed.
 */
using System;
using Newtonsoft.Json;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    [Serializable]
    class CertInfo
    {
        public string Serial { get; set; } = default(string);

        [JsonProperty("expires_at")]
        public long ExpiresAt { get; set; } = default(long);

        public bool Renew { get; set; } = default(bool);
    }
}
