using System;

namespace VpnSDK.Private.API.TORVAVEL.DTO.API
{
    /// <summary>
    /// Nothing reads a member of it yet, so it binds none.
    /// </summary>
    [Serializable]
    class Product
    {
    }
}
