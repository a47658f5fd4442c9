using System;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    /// <summary>
    /// The server answers an update with the preferences as they now stand.
    /// </summary>
    [Serializable]
    class PreferencesUpdateResponse : PreferencesResponse
    {
    }
}
