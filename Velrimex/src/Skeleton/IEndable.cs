namespace Velrimex.Skeleton
{
    /// <summary>
    /// 終了を表現するインターフェイスです。
    /// </summary>
    public interface IEndable
    {
        /// <summary>
        /// 現在の状態が終了であるかを取得します。
        /// </summary>
        bool IsEnd { get; }
    }
}
