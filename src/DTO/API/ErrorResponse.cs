using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    /// <summary>
    /// This response container is used for API responses with non-success HTTP status codes 
    /// </summary>
    class ErrorResponse
    {
        /// <summary>
        /// A collection of errors passed by the TORVAVEL API. Divided into categories with the enum key "Status" for each error.
        /// </summary>
        [JsonProperty("errors")]
        public Dictionary<string, List<ApiResponseError>> Errors { get; set; }

        /// <summary>
        /// Returns an error object containing the API error code and message.
        /// </summary>
        public ApiResponseError Error => Errors?.FirstOrDefault().Value?.First();
    }
}
