using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using VpnSDK.Private.API.TORVAVEL.Attributes;
using VpnSDK.Private.API.TORVAVEL.DTO;
using VpnSDK.Private.API.TORVAVEL.DTO.API;
using VpnSDK.Private.API.TORVAVEL.Enums;
using RestEase;

namespace VpnSDK.Private.API.TORVAVEL.UserPreferences.Preferences
{
    /// <summary>
    /// Holds the live Preferences and a journal of unsynced edits. There is one record per changed
    /// scalar and one per added or removed list item.
    /// </summary>
    internal class PreferencesProvider
    {

        public Preferences Preferences { get; internal set; }

        private IEMEAPI _restService;

        private List<PreferenceOperation> Records = new List<PreferenceOperation>();

        /// <summary>
        /// While true, edits made during Sync are not journaled.
        /// </summary>
        private bool _stopUpdateNotifications;

        public PreferencesProvider(IEMEAPI restService, PreferencesResponse prefs)
        {
            _restService = restService;

            // Every field is read from .Value of the server response. The handler is attached only
            // afterwards, so these initial assignments produce no journal records.
            Preferences = new Preferences
            {
                AutoconnectOnUntrusted = prefs.AutoconnectOnUntrusted.Value,
                AutoconnectOnUntrustedOSX = prefs.AutoconnectOnUntrustedOSX.Value,
                EnableSplitTunnel = prefs.EnableSplitTunnel.Value,
                Overcloak = prefs.Overcloak.Value,
                SplitRoutes = prefs.SplitRoutes.Value,
                TrustCelluarNetworks = prefs.TrustCelluarNetworks.Value,
                TrustedSsids = prefs.TrustedSsids.Value,
                TrustNonWifiNetworks = prefs.TrustNonWifiNetworks.Value,
                TrustPasswordProtectedWifi = prefs.TrustPasswordProtectedWifi.Value
            };

            Preferences.PropertyChanging += OnUserPreferencesChanging;
        }

        /// <summary>
        /// Sends every pending record in one request and clears the journal once the call succeeds;
        /// a failed call keeps it for the next Sync. When the journal is empty it makes no call and
        /// returns null.
        /// </summary>
        public async Task<PreferencesUpdateResponse> Sync(CancellationToken cancellationToken = default)
        {
            _stopUpdateNotifications = true;

            Response<PreferencesUpdateResponse> response = null;
            try
            {
                if (Records.Count > 0)
                {
                    response = await _restService.UpdatePreferences(new UpdatePreferencesRequest(Records), cancellationToken)
                                                 .ConfigureAwait(false);
                    Records.Clear();
                }
            }
            finally
            {
                _stopUpdateNotifications = false;
            }

            return response?.GetContent();
        }

        private void OnUserPreferencesChanging(object sender, PropertyChangingEventArgs arg)
        {
            if (_stopUpdateNotifications)
            {
                return;
            }

            // Assumes the sender is Preferences and the args are the extended type raised by its
            // SetProperty. Other args would throw on the cast.
            PropertyInfo property = sender.GetType().GetProperty(arg.PropertyName);
            PropertyChangingEventExArgs eventExArgs = (PropertyChangingEventExArgs)arg;

            BuildJournalRecord(property, eventExArgs.NewValue, eventExArgs.PreviousValue);
        }
        /// <summary>
        /// All records produced by a single change share one timestamp, in Unix seconds.
        /// </summary>
        private void BuildJournalRecord(PropertyInfo property, object newValue, object previousValue)
        {
            long timestamp = DateTimeOffset.Now.ToUnixTimeSeconds();

            var attribute = (APIIdentifierAttribute)Attribute.GetCustomAttribute(property, typeof(APIIdentifierAttribute));
            // Properties without APIIdentifier are never journaled.
            if (attribute != null)
            {
                // Lists are journaled as item differences, not as whole values. Example: old [a,
                // b] and new [b, c] give Add c and Delete a. Except treats both sides as sets, so
                // a repeated item yields one record.
                if (newValue is IList)
                {
                    var newCollection = ((IList)newValue).Cast<object>();
                    var previousCollection = ((IList)previousValue).Cast<object>();

                    var insertedItems = newCollection.Except(previousCollection).ToList();
                    var removedItems = previousCollection.Except(newCollection).ToList();

                    foreach (var item in insertedItems)
                    {
                        AddJournalRecord(PreferenceOperationType.Add, attribute.Name, item, timestamp);
                    }

                    foreach (var item in removedItems)
                    {
                        AddJournalRecord(PreferenceOperationType.Delete, attribute.Name, item, timestamp);
                    }
                }
                else
                {
                    AddJournalRecord(PreferenceOperationType.Set, attribute.Name, newValue, timestamp);
                }
            }
        }
        private void AddJournalRecord(PreferenceOperationType type, string name, object value, long time)
        {
            PreferenceOperation record = new PreferenceOperation(type, name, value, time);

            // Only one operation should be stored. When the user toggles a value back and foth, we need
            // to merge multiple operations into one.
            PreferenceOperation duplicate = null;
            switch (type)
            {
                case PreferenceOperationType.Set:
                    // Set keeps only the latest value per identifier. Example: toggling false,
                    // true, false leaves a single Set false carrying the last timestamp.
                    duplicate = Records.Where(rec => rec.Identifier == name).FirstOrDefault();
                    break;
                case PreferenceOperationType.Add:
                case PreferenceOperationType.Delete:
                    // Add and Delete match on identifier and item whatever the earlier operation
                    // was. Adding and then removing the same route therefore leaves a single
                    // Delete.
                    duplicate = Records.Where(rec => rec.Identifier == name && rec.Value.Equals(value)).FirstOrDefault();
                    break;
            }

            // If preference was already touched by the user in the past, but not yet synced, delete the old record
            if (duplicate != null)
            {
                // The old operation is moved to the new timestamp. This is right as long
                // as Add and Delete are the only operations possible for a specific value.
                Records.Remove(duplicate);
            }

            Records.Add(record);
        }
    }
}
