/*
 * Reports whether the running program's path starts at one of the machine's logical drive roots,
 * comparing the executable's path root to each drive string for an exact match.
 */
using System.IO;
using System.Windows.Forms;

namespace Velrimex.Forms
{
    public static class Application
    {
        /// <summary>
        /// 実行プログラムが論理ドライブ上にあるか確認する
        /// </summary>
        /// <returns>実行プログラムが論理ドライブ上にあれば真をもどす</returns>
        public static bool InLogicalDrive()
        {
            foreach (string drive in Directory.GetLogicalDrives())
            {
                if (drive == Path.GetPathRoot(System.Windows.Forms.Application.ExecutablePath))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
