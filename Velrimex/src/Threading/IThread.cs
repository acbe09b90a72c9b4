namespace Velrimex.Threading
{
    /// <summary>
    /// スレッドを表現するインターフェイスです。
    /// </summary>
    public interface IThread : IThreadEndable
    {
        /// <summary>
        /// スレッドを開始します。
        /// </summary>
        void Start();

        /// <summary>
        /// スレッドを中断します。
        /// </summary>
        void Interrupt();

        /// <summary>
        /// スレッドの優先度を取得または設定します。
        /// </summary>
        System.Threading.ThreadPriority Priority { get; set; }
    }
}
