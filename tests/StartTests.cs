/*
 * Runs the application's non-public entry point through reflection and checks four start-ups: a
 * normal start whose window shows Global's report time and day and closes from the exit menu item,
 * and three starts that each end with one expected message (config path missing, database name too
 * long, named mutex already held). Every change to shared static state is undone in a finally
 * block.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RalroTo;
using Xunit;

namespace RalroTo.Tests
{
    public class StartTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Setup.Ready runs before each one.
        /// </summary>
        public StartTests()
        {
            Setup.Ready();
        }

        /// <summary>
        /// Program.Main is non-public, so it is found by reflection; the null target fits a static
        /// method, and the null argument array fits only a parameterless Main.
        /// </summary>
        static void Main()
        {
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        [Fact]
        public void StartOpensTheMainWindowWithReportTimeAndDayAndTheTrayMenuQuits()
        {
            string shown = null;
            var boxes = Ui.Run(Main, form =>
            {
                // The text is read before the exit item is clicked, and the joined pair must match
                // Global's values exactly.
                shown = Ui.Field<TextBox>(form, "tbxReportTime").Text + " " + Ui.Field<TextBox>(form, "tbxReportDay").Text;
                Ui.Field<ToolStripMenuItem>(form, "ToolStripMenuItemExit").PerformClick();
            });
            Assert.Empty(boxes);
            Assert.Equal(Global.ReportTime + " " + Global.ReportDay, shown);
        }

        [Fact]
        public void StartStopsWithoutSetIniWithABadConnectionStringAndWhenACopyRuns()
        {
            string kept = Program.filestrpath;
            Program.filestrpath = kept + ".missing";
            try
            {
                Assert.Equal(new[] { "没有配置文件,创建后再打开" }, Ui.Run(Main));
            }
            finally
            {
                Program.filestrpath = kept;
            }
            // A Database name in set.ini longer than SqlClient takes.
            FieldInfo connection = typeof(Global).GetField("_SqlConnectionString", BindingFlags.NonPublic | BindingFlags.Static);
            string connectionString = Global.SqlConnectionString;
            // 129 characters is one more than the 128 that SQL Server allows for an identifier.
            connection.SetValue(null, new SqlConnectionStringBuilder(connectionString) { InitialCatalog = new string('x', 129) }.ConnectionString);
            try
            {
                Assert.Equal(new[] { "数据库连接错误,请检查配置后打开!" }, Ui.Run(Main));
            }
            finally
            {
                connection.SetValue(null, connectionString);
            }
            // Created already owned by this thread, so the named mutex is held for the whole run
            // of Main.
            var running = new Mutex(true, "RalroTo");
            try
            {
                Assert.Equal(new[] { "程序已经启动，不能再次启动！" }, Ui.Run(Main));
            }
            finally
            {
                running.ReleaseMutex();
                running.Close();
                // Main leaves its own handle of the mutex to the finalizer.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
    }
}
