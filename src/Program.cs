/*
 * Starts the application once per machine: a named global mutex admits only the first instance,
 * which shows the splash screen and runs the main form with the command-line arguments.
 */
using TelveNo.F60;
using System;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using System.Xml.Serialization;
using TelveNo.F60;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using System.Drawing.Printing;

namespace TelveNo.F60
{
    internal static class Program
    {
        #region 主函数入口
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] Args)
        {
            // Set true only when this call created the mutex, so a second instance gets false and
            // shows the message instead.
            bool runOne;
            //开启一个互斥体同步对象
            using (System.Threading.Mutex mutex = new System.Threading.Mutex(true, "Global\\" + Application.ProductName, out runOne))
            {
                if (runOne)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    try
                    {
                        Splash.Show();
                        Application.Run(new WinMainForm(Args));
                        // Runs after the main form exits. If Run throws, the catch closes
                        // ConstPara.CurSocket instead and the exception goes no further.
                        Splash.Close();
                    }
                    catch (Exception)
                    {
                        //关闭网口
                        ConstPara.CurSocket.Close();
                    }

                }
                else
                {
                    MessageBox.Show("已经有一个软件正在运行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        #endregion
    }
}
