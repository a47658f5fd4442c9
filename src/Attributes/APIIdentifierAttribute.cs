using System;

namespace VpnSDK.Private.API.TORVAVEL.Attributes
{
    /// <summary>
    /// Names the server's preference key for a property. PreferencesProvider writes Name into
    /// journal records.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    internal class APIIdentifierAttribute : Attribute
    {
        public APIIdentifierAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
