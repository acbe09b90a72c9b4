using Velrimex.COM;

namespace Velrimex.ETR
{
    /// <summary>
    /// 設定項目のIDのxmlからの参照
    /// </summary>
    public class DeviceParameterID
    {
        /// <summary>
        /// 種類
        /// </summary>
        public const int InputSignalType       = 300;
        /// <summary>
        /// ゼロ点電圧（A/D値）
        /// </summary>
        public const int InputSignalZeroAD     = 301;
        /// <summary>
        /// スパン点電圧（A/D値）
        /// </summary>
        public const int InputSignalSpanAD     = 302;
        /// <summary>
        /// ゼロ点電圧調整
        /// </summary>
        public const int InputSignalSZero      = 303;
		/// <summary>
        /// スパン点電圧調整
        /// </summary>
        public const int InputSignalSSpan      = 304;
		/// <summary>
        /// ゼロ点電圧（A/D値）
        /// </summary>
		public const int PressureSensorZeroAD  = 400;
		/// <summary>
        /// スパン点電圧（A/D値）
        /// </summary>
		public const int PressureSensorSpanAD  = 402;
		/// <summary>
        /// ゼロ点電圧調整
        /// </summary>
		public const int PressureSensorControlSZero = 404;
		/// <summary>
        /// スパン点電圧調整
        /// </summary>
		public const int PressureSensorControlSSpan = 405;
    }
}
