/*
 * Checks that an error body read by Json.NET gives its first error's code and message, and that
 * ForbiddenApiException takes that message and keeps both the body and the HTTP response it was
 * given. When the body has no errors, or is null, the message falls back to the response's reason
 * phrase. A code that names no enum member makes the read fail.
 */
using System.Net;
using System.Net.Http;
using Newtonsoft.Json;
using VpnSDK.Private.API.TORVAVEL.DTO.API;
using VpnSDK.Private.API.TORVAVEL.Enums;
using VpnSDK.Private.API.TORVAVEL.Exceptions;
using Xunit;

namespace VpnSDK.Private.API.Tests
{
    /// <summary>
    /// An error answer's body read and given to a typed exception.
    /// </summary>
    public class ErrorTests
    {
        /// <summary>
        /// Built from a status code alone, so its reason phrase is the standard "Forbidden" that
        /// the fallback test expects.
        /// </summary>
        private static readonly HttpResponseMessage Forbidden = new HttpResponseMessage(HttpStatusCode.Forbidden);

        [Fact]
        public void ErrorBody_GivesTheExceptionItsFirstMessage()
        {
            // Two errors sit under the account key, and the assertions expect the first one,
            // Forbidden with "Account disabled", to be the one used.
            var body = JsonConvert.DeserializeObject<ErrorResponse>(
                "{\"errors\": {\"account\": [{\"code\": \"Forbidden\", \"message\": \"Account disabled\"}, {\"code\": \"NotFound\", \"message\": \"Other\"}]}}");

            var exception = new ForbiddenApiException(body, Forbidden);

            Assert.Equal(ApiErrorType.Forbidden, body.Error.Code);
            Assert.Equal("Account disabled", exception.Message);
            Assert.Same(body, exception.ErrorResponse);
            Assert.Same(Forbidden, exception.HttpResponse);
        }

        [Fact]
        public void ErrorBody_WithoutErrorsFallsBackToTheReasonPhrase()
        {
            var body = JsonConvert.DeserializeObject<ErrorResponse>("{}");

            Assert.Equal("Forbidden", new ForbiddenApiException(body, Forbidden).Message);
            Assert.Equal("Forbidden", new ForbiddenApiException(null, Forbidden).Message);
        }

        [Fact]
        public void ErrorBody_WithAnUnknownCodeFails()
        {
            // Teapot matches no ApiErrorType member, so the read throws rather than giving a
            // default code.
            Assert.Throws<JsonSerializationException>(() => JsonConvert.DeserializeObject<ErrorResponse>(
                "{\"errors\": {\"account\": [{\"code\": \"Teapot\", \"message\": \"?\"}]}}"));
        }
    }
}
