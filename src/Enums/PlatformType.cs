namespace VpnSDK.Private.API.TORVAVEL.Enums
{
    /// <summary>
    /// A device's platform, read by member name with case ignored.
    /// </summary>
    enum PlatformType
    {
        Windows,
        OSX,
        IOS,
        Android,
        Linux
    }
}
