namespace VpnSDK.Private.API.TORVAVEL.Enums
{
    /// <summary>
    /// A journal record's operation, written by member name.
    /// </summary>
    enum PreferenceOperationType
    {
        Set,
        Add,
        Delete
    }
}
