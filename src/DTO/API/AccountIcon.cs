/*
 * Holds an icon's color, title and subtitle strings for account content; each starts as null until
 * deserialized.
 */
using System;
using Newtonsoft.Json;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    [Serializable]
    class AccountIcon
    {
        public string Color { get; set; } = default(string);

        public string Title { get; set; } = default(string);

        public string Subtitle { get; set; } = default(string);
    }
}
