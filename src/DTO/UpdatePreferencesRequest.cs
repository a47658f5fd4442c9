/*
 * Wraps a list of preference operations together with the current device time in Unix seconds;
 * PreferencesProvider.Sync builds one from its pending journal.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using VpnSDK.Private.API.TORVAVEL.DTO.API;

namespace VpnSDK.Private.API.TORVAVEL.DTO
{
    internal class UpdatePreferencesRequest : Dictionary<string, object>
    {
        public UpdatePreferencesRequest(List<PreferenceOperation> operations)
        {
            if (operations == null)
            {
                throw new ArgumentNullException("The argument can not be null.");
            }

            Add("device_time", DateTimeOffset.Now.ToUnixTimeSeconds());
            // The operations are serialized here, so this entry holds a JSON string rather than
            // the list; an empty list becomes "[]".
            Add("operations", JsonConvert.SerializeObject(operations));
        }
    }
}
