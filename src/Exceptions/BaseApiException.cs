using System;
using System.Net.Http;
using VpnSDK.Private.API.TORVAVEL.DTO.API;

namespace VpnSDK.Private.API.TORVAVEL.Exceptions
{
    /// <summary>
    /// Common base for API errors. It keeps the parsed error body, which may be null, and the raw
    /// response. The message prefers the first API error's text and falls back to the HTTP reason
    /// phrase.
    /// </summary>
    internal class BaseApiException : Exception
    {

        public ErrorResponse ErrorResponse { get; private set; }
        public HttpResponseMessage HttpResponse { get; private set; }

        /// <summary>
        /// The base constructor for all API exceptions
        /// </summary>
        /// <param name="response">Error response</param>
        /// <param name="responseMessage">Http response</param>
        public BaseApiException(ErrorResponse response, HttpResponseMessage responseMessage) : base(response?.Error?.Message ?? responseMessage.ReasonPhrase)
        {
            ErrorResponse = response;
            HttpResponse = responseMessage;
        }
    }
}
