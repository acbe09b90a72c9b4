namespace Velrimex.Threading
{
    /// <summary>
    /// スレッドの終了を表現するインターフェイスです。
    /// </summary>
    public interface IThreadEndable : Velrimex.Skeleton.IEndable
    {
    }
}
