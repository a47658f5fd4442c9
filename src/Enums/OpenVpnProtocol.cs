namespace VpnSDK.Private.API.TORVAVEL.Enums
{
    /// <summary>
    /// The OpenVPN transport, read by member name.
    /// </summary>
    enum OpenVpnProtocol
    {
        Udp,
        Tcp
    }
}
