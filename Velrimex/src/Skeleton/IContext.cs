namespace Velrimex.Skeleton
{
    /// <summary>
    /// コンテキストを表現するインターフェイスです。
    /// </summary>
    public interface IContext
    {
    }
}
