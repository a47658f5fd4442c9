/*
 * Holds the city, region, country and continent strings of a place; with no JSON attributes, keys
 * match property names.
 */
using System;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    [Serializable]
    class Location
    {
        public string City { get; set; } = default(string);

        public string Region { get; set; } = default(string);

        public string Country { get; set; } = default(string);

        public string Continent { get; set; } = default(string);
    }
}
