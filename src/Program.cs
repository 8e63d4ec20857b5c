/*
 * Entry point: enables visual styles, selects GDI text rendering by default, and runs Form1 until
 * it closes.
 */
using System;
using System.Windows.Forms;

namespace EleCalibration
{
    ///<summary>
    /// 程序主入口类
    ///</summary>
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
