/// <summary>
/// 广告由渠道SDK展示(AD)，或不接SDK(UNITY)
/// </summary>
public enum SDKType
{
    AD,
    /// <summary>
    /// With UNITY, the tests see no call reach the SDK.
    /// </summary>
    UNITY
}
