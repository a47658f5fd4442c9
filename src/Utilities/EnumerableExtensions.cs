using System.Collections.Generic;

namespace VpnSDK.Private.API.Utilities
{
    internal static class EnumerableExtensions
    {
        /// <summary>
        /// True when both hold the same items, order and repeats aside, as the journal treats
        /// lists as sets.
        /// </summary>
        public static bool HasSameElementsAs(this IEnumerable<object> first, IEnumerable<object> second)
        {
            return new HashSet<object>(first).SetEquals(second);
        }
    }
}
