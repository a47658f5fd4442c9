/*
 * Turns a Device into an update body that holds only the device's non-null string members, so a
 * member left null is not sent at all. A null device throws NullReferenceException at the first
 * read.
 */
using System.Collections.Generic;
using VpnSDK.Private.API.TORVAVEL.DTO.API;

namespace VpnSDK.Private.API.TORVAVEL.DTO
{
    internal class UpdateDeviceRequest : Dictionary<string, object>
    {
        public UpdateDeviceRequest(Device device)
        {
            if (device.Name != null)
                this.Add("name", device.Name);

            if (device.ApiVersion != null)
                this.Add("api_version", device.ApiVersion);

            if (device.Language != null)
                this.Add("lang", device.Language);

            if (device.PushToken != null)
                this.Add("push_token", device.PushToken);

            if (device.WGPublicKey != null)
                this.Add("wireguard_public_key", device.WGPublicKey);

            if (device.OSVersion != null)
                this.Add("os_version", device.OSVersion);

            if (device.ClientVersion != null)
                this.Add("client_version", device.ClientVersion);

            // Platform is always added as a fixed windows value; device.Platform is not read.
            this.Add("platform", "windows");
        }

    }
}
