/*
 * Carries a brand's name and whether it counts as third party, as part of account content.
 */
using System;
using Newtonsoft.Json;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    [Serializable]
    class AccountBrand
    {
        [JsonProperty("is_third_party")]
        public bool IsThirdParty { get; set; } = default(bool);

        public string Name { get; set; } = default(string);
    }
}
