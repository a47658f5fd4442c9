namespace VpnSDK.Private.API.TORVAVEL.Enums
{
    /// <summary>
    /// An API error's code, read by member name; one member for each typed API exception.
    /// </summary>
    enum ApiErrorType
    {
        BadRequest,
        Unauthorized,
        Forbidden,
        NotFound,
        InternalServerError,
        ServiceUnavailable
    }
}
