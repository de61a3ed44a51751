using System;
using System.Windows.Forms;
using System.Threading;
using System.Data.SqlClient;
using System.IO;

namespace RalroTo
{
    static class Program
    {
        /// <summary>
        /// The path is built from the working directory, not from the folder of the executable. A
        /// shortcut with a different start folder therefore reports the file as missing.
        /// </summary>
        public static string filestrpath = Environment.CurrentDirectory +"\\set.ini";
        public static bool requestRestart = false;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Mono's web service client hands part of each call to the UI thread's context while
            // that thread waits for the answer, so an upload started by a button or timer could hang.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            if (!File.Exists(filestrpath))
            {
                MessageBox.Show("没有配置文件,创建后再打开");
            }
            else
            {
                //检测连接数据库配置是否正确
                SqlConnection checkConn = null;
                // The first use of Global here reads the whole file, which only happens after the
                // existence check. A bad connection string shows the same error as a failed
                // connection.
                try
                {
                    checkConn = new SqlConnection(Global.SqlConnectionString);
                    checkConn.Open();
                }
                catch (Exception)
                {
                    MessageBox.Show("数据库连接错误,请检查配置后打开!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return;
                }
                checkConn.Close();
                bool firstInstance;
                // The named mutex is held for the whole run, so a second copy sees firstInstance
                // as false and quits.
                Mutex mutex = new Mutex(true, "RalroTo", out firstInstance);
                if (firstInstance)
                {
                    Application.Run(new FormMain());
                    // The mutex is released before Restart, so the new process can take ownership
                    // as the first instance.
                    mutex.ReleaseMutex();
                    mutex.Close();
                    if (requestRestart)
                    {
                        Application.Restart();
                    }
                }
                else
                {
                    MessageBox.Show("程序已经启动，不能再次启动！");
                    Application.Exit();
                }
            }
        }
    }
}
