/*
 * Bundles the certificate material for one network: an entry certificate, lists of intermediate,
 * extra and anchor certificates, and revocation lists as strings. Each member is null until
 * deserialized.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    [Serializable]
    class NetworkCertificates
    {
        public string Network { get; set; } = default(string);

        public Certificate Entry { get; set; } = default(Certificate);

        public List<Certificate> Intermediates { get; set; } = default(List<Certificate>);

        public List<Certificate> Extras { get; set; } = default(List<Certificate>);

        public List<Certificate> Anchors { get; set; } = default(List<Certificate>);

        public List<string> Crls { get; set; } = default(List<string>);
    }
}
