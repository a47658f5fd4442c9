/*
 * Describes an account's access grant: a subscription type parsed from its string name, plus start
 * and expiry times that stay null when the JSON omits them or sends null.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using VpnSDK.Private.API.TORVAVEL.Enums;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    [Serializable]
    class Grant
    {
        [JsonProperty("service_type")]
        [JsonConverter(typeof(StringEnumConverter))]
        public SubscriptionType SubscriptionType { get; set; }

        [JsonProperty("started_at")]
        public DateTime? StartedAt { get; set; }

        [JsonProperty("expires_at")]
        public DateTime? ExpiresAt { get; set; }
    }
}
