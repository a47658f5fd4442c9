/*
 * Marks an API failure as forbidden. Like its siblings, it only forwards the error body and HTTP
 * response to BaseApiException.
 */
using System.Net.Http;
using VpnSDK.Private.API.TORVAVEL.DTO.API;

namespace VpnSDK.Private.API.TORVAVEL.Exceptions
{
    internal class ForbiddenApiException : BaseApiException
    {
        public ForbiddenApiException(ErrorResponse response, HttpResponseMessage responseMessage) : base(response, responseMessage) { }
    }
}
