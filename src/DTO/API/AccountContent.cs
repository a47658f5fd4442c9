/*
 * Groups the display text attached to an account: language, message and detail strings, plus an
 * optional icon and brand. Each member starts as null.
 */
using System;
using Newtonsoft.Json;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    [Serializable]
    class AccountContent
    {
        public string Lang { get; set; } = default(string);

        public string Message { get; set; } = default (string);

        public string Detail { get; set; } = default (string);

        public AccountIcon Icon { get; set; } = default(AccountIcon);

        public AccountBrand Brand { get; set; } = default(AccountBrand);
    }
}
