/*
 * Pairs one preference value with an integer time read alongside it.
 */
using System;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    [Serializable]
    struct PreferenceField<T>
    {
        public T Value { get; set; }

        public int Time { get; set; }
    }
}
