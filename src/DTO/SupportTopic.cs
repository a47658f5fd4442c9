/*
 * Holds a support topic's code and description, both null until set.
 */
using System;

namespace VpnSDK.Private.API.TORVAVEL.DTO
{
    [Serializable]
    class SupportTopic
    {
        public string Code { get; set; } = default(string);

        public string Description { get; set; } = default(string);
    }
}
