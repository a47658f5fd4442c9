/*
 * Holds an account record read from JSON with Newtonsoft. Snake_case keys map through
 * JsonProperty. Email, Passes and Content have no attribute, so they match by property name, which
 * Newtonsoft compares case-insensitively when deserializing.
 */
using System;
using System.Collections.Generic;
using VpnSDK.Private.API.TORVAVEL.DTO.API;
using Newtonsoft.Json;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    [Serializable]
    class Account
    {

        public string Email { get; set; }

        [JsonProperty("account_id")]
        public string AccountId { get; set; }

        [JsonProperty("grant")]
        public Grant AccountAccess { get; set; }

        [JsonProperty("is_verified")]
        public bool IsVerified { get; set; }

        [JsonProperty("is_disabled")]
        public bool IsDisabled { get; set; }

        [JsonProperty("email_opt_in")]
        public bool SendEmails { get; set;}

        public List<Product> Passes { get; set; }

        public AccountContent Content { get; set; }
    }
}
