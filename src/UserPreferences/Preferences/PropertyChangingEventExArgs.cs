/*
 * Extends the standard property-changing arguments with the new and previous values as objects, so
 * a PropertyChanging handler can see what a change replaces before the field is overwritten.
 */
using System.ComponentModel;

namespace VpnSDK.Private.API.TORVAVEL.UserPreferences.Preferences
{
    public class PropertyChangingEventExArgs : PropertyChangingEventArgs
    {
        public PropertyChangingEventExArgs(string PropertyName, object NewValue, object PreviousValue)
            : base(PropertyName)
        {
            this.NewValue = NewValue;
            this.PreviousValue = PreviousValue;
        }

        public object NewValue { get; private set; }

        public object PreviousValue { get; private set; }
    }
}
