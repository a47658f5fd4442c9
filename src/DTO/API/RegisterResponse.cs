using System;
using Newtonsoft.Json;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    /// <summary>
    /// The server's answer to a registration. Device and Account bind by property name. It
    /// converts into LoginData.
    /// </summary>
    [Serializable]
    class RegisterResponse
    {
        [JsonProperty("device_id")]
        public string DeviceId { get; set; }

        [JsonProperty("auth_token")]
        public string AuthToken { get; set; }

        public Device Device { get; set; }

        public Account Account { get; set; }
    }
}
