/*
 * Describes one network of a device: its id, name and authorization flag, a certificate summary
 * read from the certificate key, and a list of targets.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    [Serializable]
    class Network
    {
        [JsonProperty("network_id")]
        public string Id { get; set; }

        public string Name { get; set; }

        [JsonProperty("is_authorized")]
        public bool IsAuthorized { get; set; }

        [JsonProperty("certificate")]
        public CertInfo CertificateInfo { get; set; }

        public List<Target> Targets { get; set; }
    }
}
