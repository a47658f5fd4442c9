namespace VpnSDK.Private.API.TORVAVEL.Enums
{
    /// <summary>
    /// A grant's service type, read by member name.
    /// </summary>
    enum SubscriptionType
    {
        Free,
        Premium
    }
}
