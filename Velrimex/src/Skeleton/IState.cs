using System;

namespace Velrimex.Skeleton
{
    /// <summary>
    /// 状態を管理するクラスが備えるインターフェイスです。
    /// </summary>
    public interface IState<UpdateContext>
        : IDisposable, IEndable
    {
        /// <summary>
        /// 状態の更新をします。
        /// </summary>
        /// <param name="updated">更新に使用するデータ</param>
        void Update(UpdateContext updated);
    }
}
