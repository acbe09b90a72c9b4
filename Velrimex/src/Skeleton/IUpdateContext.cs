namespace Velrimex.Skeleton
{
    /// <summary>
    /// 更新に使用するコンテキストを表現するインターフェイスです。
    /// </summary>
    public interface IUpdateContext
    {
    }
}
