/// <summary>
/// 界面广告类型
/// </summary>
public enum ADType
{
    /// <summary>
    /// Members take values in declaration order, from NORMAL_1 as 0 up to BANNER_TEMPLET as 7.
    /// </summary>
    NORMAL_1,
    NORMAL_2,
    NATIVE_1,
    NATIVE_2,
    NATIVE_MUL,
    BANNER,
    BANNER_NATIVE,
    BANNER_TEMPLET
}
