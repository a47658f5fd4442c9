/*
 * Holds one API error. The code arrives as a string, and StringEnumConverter maps it onto an
 * ApiErrorType member by name.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using VpnSDK.Private.API.TORVAVEL.Enums;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    [Serializable]
    class ApiResponseError
    {
        [JsonProperty("code")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ApiErrorType Code { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
