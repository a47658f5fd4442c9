/*
 * Holds the user's preference values and raises change events whenever a setter actually changes
 * one. Every setter goes through SetProperty. SetProperty ignores null, compares the old and new
 * values, and on a difference raises PropertyChanging with both values, assigns the field, then
 * raises PropertyChanged. PreferencesProvider fills an instance from the server response before it
 * subscribes to PropertyChanging, so only later edits become journal records.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VpnSDK.Private.API.TORVAVEL.Attributes;
using VpnSDK.Private.API.Utilities;

namespace VpnSDK.Private.API.TORVAVEL.UserPreferences.Preferences
{
    public class Preferences
    {
        private bool _autoconnectOnUntrustedOSX;
        private bool _overcloak;
        private bool _autoconnectOnUntrusted;
        private bool _trustCelluarNetworks;
        private bool _trustPasswordProtectedWifi;
        private bool _trustNonWifiNetworks;
        private bool _enableSplitTunnel;
        /// <summary>
        /// Lists start empty, not null, because SetProperty does nothing while the current value is
        /// null; a null start would drop every later assignment.
        /// </summary>
        private ReadOnlyCollection<string> _trustedSsids = new ReadOnlyCollection<string>(new string[0]);
        private ReadOnlyCollection<string> _splitRoutes = new ReadOnlyCollection<string>(new string[0]);

        /// <summary>
        /// This identifier is the JSON key in PreferencesResponse. PreferencesProvider reads it by
        /// reflection to name each journal record; a property without it is never journaled.
        /// </summary>
        [APIIdentifier("autoconnect-on-untrusted-osx")]
        public bool AutoconnectOnUntrustedOSX
        {
            get { return _autoconnectOnUntrustedOSX; }
            set { SetProperty(ref _autoconnectOnUntrustedOSX, value); }
        }

        [APIIdentifier("overcloak")]
        public bool Overcloak
        {
            get { return _overcloak; }
            set { SetProperty(ref _overcloak, value); }
        }

        [APIIdentifier("autoconnect-on-untrusted")]
        public bool AutoconnectOnUntrusted
        {
            get { return _autoconnectOnUntrusted; }
            set { SetProperty(ref _autoconnectOnUntrusted, value); }
        }

        [APIIdentifier("trust-cellular-networks")]
        public bool TrustCelluarNetworks
        {
            get { return _trustCelluarNetworks; }
            set { SetProperty(ref _trustCelluarNetworks, value); }
        }

        [APIIdentifier("trusted-ssids")]
        public ReadOnlyCollection<string> TrustedSsids
        {
            get { return _trustedSsids; }
            set { SetProperty(ref _trustedSsids, value); }
        }

        [APIIdentifier("trust-password-protected-wifi")]
        public bool TrustPasswordProtectedWifi
        {
            get { return _trustPasswordProtectedWifi; }
            set { SetProperty(ref _trustPasswordProtectedWifi, value); }
        }

        [APIIdentifier("trust-non-wifi-networks")]
        public bool TrustNonWifiNetworks
        {
            get { return _trustNonWifiNetworks; }
            set { SetProperty(ref _trustNonWifiNetworks, value); }
        }

        [APIIdentifier("win-enable-split-tunnel")]
        public bool EnableSplitTunnel
        {
            get { return _enableSplitTunnel; }
            set { SetProperty(ref _enableSplitTunnel, value); }
        }

        [APIIdentifier("split-routes")]
        public ReadOnlyCollection<string> SplitRoutes
        {
            get { return _splitRoutes; }
            set { SetProperty(ref _splitRoutes, value); }
        }

        // Events
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// PreferencesProvider casts its arguments to PropertyChangingEventExArgs, so raising this
        /// event with plain PropertyChangingEventArgs would throw in that handler.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Returns true only when the field was replaced; CallerMemberName fills propertyName with
        /// the calling setter's name.
        /// </summary>
        protected virtual bool SetProperty<T>(ref T currentValue, T value, [CallerMemberName] string propertyName = null)
        {
            // For the bool properties T is a value type, so this guard never fires. It only stops
            // a list from being set to null.
            if (currentValue == null || value == null)
            {
                return false;
            }

            // Lists are compared through HasSameElementsAs, so a new instance it matches raises
            // nothing. Other values use Equals: setting Overcloak from false to true fires both
            // events, and setting it to true again fires none.
            if (currentValue is IList ? !(currentValue as IEnumerable<object>).HasSameElementsAs(value as IEnumerable<object>) : !currentValue.Equals(value))
            {
                // Raised before assignment so handlers still see the old value.
                // PreferencesProvider diffs the two values, turning TrustedSsids going from [a, b]
                // to [b, c] into an Add of c and a Delete of a.
                OnPropertyChanging(propertyName, value, currentValue);

                currentValue = value;
                OnPropertyChanged(propertyName);

                return true;
            }

            return false;
        }

        //using EventHandler<PropertyChangedEventArgs> and EventHandler<PropertyChangingEventArgs> would be preferable
        //but because we need to notify, that the old value is going to be overwritten there isn't a custom event handler
        protected void OnPropertyChanged(string PropertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(PropertyName));
        }

        /// <summary>
        /// Boxes both values as objects inside the extended arguments, so a handler can compare old
        /// with new.
        /// </summary>
        protected void OnPropertyChanging<T>(string PropertyName, T NewValue, T PreviousValue)
        {
            this.PropertyChanging?.Invoke(this, new PropertyChangingEventExArgs(PropertyName, NewValue, PreviousValue));
        }
    }
}
