/*
 * Describes one change to a named preference, serialized under the op, identifier, value and time
 * keys, with the operation written as its enum name. PreferencesProvider creates these through the
 * four-argument constructor, keeps them as a journal, and hands the list to
 * UpdatePreferencesRequest.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using VpnSDK.Private.API.TORVAVEL.Enums;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    class PreferenceOperation
    {
        [JsonProperty("op")]
        [JsonConverter(typeof(StringEnumConverter))]
        public PreferenceOperationType Operation { get; internal set; }

        [JsonProperty("identifier")]
        public string Identifier { get; internal set; }

        [JsonProperty("value")]
        public object Value { get; internal set; }

        [JsonProperty("time")]
        public long Time { get; internal set; }


        /// <summary>
        /// Each of the three typed constructors records a Set operation; only the four-argument
        /// constructor can record Add or Delete.
        /// </summary>
        public PreferenceOperation(string identifier, bool value, long time)
        {
            Operation = PreferenceOperationType.Set;
            Identifier = identifier;
            Value = value;
            Time = time;
        }

        public PreferenceOperation(string identifier, string value, long time)
        {
            Operation = PreferenceOperationType.Set;
            Identifier = identifier;
            Value = value;
            Time = time;
        }

        /// <summary>
        /// Here the time is an int that widens to long, and the value is boxed as an int, so it
        /// serializes as a JSON number.
        /// </summary>
        public PreferenceOperation(string identifier, int value, int time)
        {
            Operation = PreferenceOperationType.Set;
            Identifier = identifier;
            Value = value;
            Time = time;
        }

        /// <summary>
        /// Value stays an object so one record type can carry a bool, a string or a single list
        /// item.
        /// </summary>
        public PreferenceOperation(PreferenceOperationType operation, string identifier, object value, long time)
        {
            Operation = operation;
            Identifier = identifier;
            Value = value;
            Time = time;
        }
    }
}
