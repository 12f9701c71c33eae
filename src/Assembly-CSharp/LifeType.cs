/// <summary>
/// 展示广告的生命周期节点
/// </summary>
public enum LifeType
{
    /// <summary>
    /// These follow Unity's message order; each value fires only at its own point.
    /// </summary>
    AWAKE,
    ONENABLE,
    START,
    UPDATE,
    ONDISABLE,
    ONDESTROY
}
