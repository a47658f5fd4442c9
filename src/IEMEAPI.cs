using System.Threading;
using System.Threading.Tasks;
using VpnSDK.Private.API.TORVAVEL.DTO;
using VpnSDK.Private.API.TORVAVEL.DTO.API;
using RestEase;

namespace VpnSDK.Private.API.TORVAVEL
{
    /// <summary>
    /// The API server's rest service, implemented by RestEase.
    /// </summary>
    internal interface IEMEAPI
    {
        /// <summary>
        /// Sends the journal as a form body: device_time and operations as a JSON string.
        /// </summary>
        [Post("preferences")]
        Task<Response<PreferencesUpdateResponse>> UpdatePreferences([Body(BodySerializationMethod.UrlEncoded)] UpdatePreferencesRequest request, CancellationToken cancellationToken);
    }
}
