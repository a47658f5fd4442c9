/*
 * Reports whether a device is connected and, through DeviceEndpoint, the hostname and cluster it
 * uses.
 */
using System;
using Newtonsoft.Json;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    [Serializable]
    class DeviceConnectionStatus
    {
        [JsonProperty("is_connected")]
        public bool IsConnected { get; set; } = default(bool);

        public DeviceEndpoint Endpoint { get; set; } = default(DeviceEndpoint);
    }
}
