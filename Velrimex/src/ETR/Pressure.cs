using Velrimex.COM;
using System.Windows.Forms;

namespace Velrimex.ETR
{
    /// <summary>
    /// Pairs an A/D reading with the pressure in kPa that it stands for.
    /// </summary>
    public class Pressure
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ad">A/D値</param>
        /// <param name="kilo_pa">圧力</param>
        public Pressure(int ad, int kilo_pa)
        {
            this.AD = ad;
            this.KiloPascal = kilo_pa;
        }
        /// <summary>
        /// A/D値
        /// </summary>
        public int AD { get; private set; }
        /// <summary>
        /// キロパスカル値
        /// </summary>
        public int KiloPascal { get; private set; }
    }
}
