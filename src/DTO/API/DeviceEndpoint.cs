/*
 * Names the hostname and cluster of the endpoint a connected device is attached to.
 */
using System;
using Newtonsoft.Json;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    [Serializable]
    class DeviceEndpoint
    {
        public string Hostname { get; set; } = default(string);

        public string Cluster { get; set; } = default(string);
    }
}
