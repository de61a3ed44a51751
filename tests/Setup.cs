using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RalroTo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalroTo.Tests
{
    /// <summary>
    /// Points the program at a copy of set.ini whose schedule is set around the time the tests start,
    /// before Global reads it. The stand-ins are those the README's test command starts.
    /// </summary>
    static class Setup
    {
        public static readonly DateTime Started = DateTime.Now;

        static Setup()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ralroto-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Program.filestrpath = Path.Combine(dir, "set.ini");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "set.ini"), Program.filestrpath);
            Set("StartTime", Started.AddDays(-10).ToString("yyyy-MM-dd"));
            Set("ReportDay", "1");
            Set("CusRegDay", "3");
            Set("ClientDay", "2");
            Set("ClientTime", Started.ToString("HH:mm"));
            Set("ItemTime", Started.AddMinutes(-30).ToString("HH:mm"));
            foreach (string timer in new[] { "ReportTimer", "ClientTimer", "ItemTimer", "CusRegTimer" })
                Set(timer, "600000");
            Global.SqlConnectionString.ToString();
            // As Program.Main does before its first window.
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        static void Set(string key, string value)
        {
            IniHelper.IniWritevalue("System", key, value);
        }

        public static void Ready()
        {
        }
    }

    /// <summary>
    /// Runs the program's windows on a thread of their own, as its UI thread, and closes each message
    /// box they raise, keeping its text.
    /// </summary>
    static class Ui
    {
        public static List<string> Run(Action action, Action<FormMain> whenShown = null)
        {
            var boxes = new List<string>();
            Exception error = null;
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            boxes.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                            form.Close();
                        }
                        else if (form is FormMain && form.Visible && whenShown != null)
                        {
                            whenShown((FormMain)form);
                            whenShown = null;
                        }
                    }
                };
                timer.Start();
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    error = e;
                }
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(60000))
                throw new TimeoutException("the UI thread still runs; boxes so far: " + string.Join(" | ", boxes));
            if (error != null)
                throw new Exception("on the UI thread", error);
            return boxes;
        }

        /// <summary>
        /// Shows a main window, as the program does, runs the action on it and disposes it.
        /// </summary>
        public static List<string> Window(Action<FormMain> action, FormMain form = null)
        {
            return Run(() =>
            {
                using (FormMain shown = form ?? new FormMain())
                {
                    shown.Show();
                    action(shown);
                }
            });
        }

        public static T Field<T>(object form, string name)
        {
            return (T)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static object Call(object form, string name, params object[] args)
        {
            return typeof(FormMain).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(form, args);
        }

        public static void Click(FormMain form, string button)
        {
            Field<Button>(form, button).PerformClick();
        }
    }

    /// <summary>
    /// Puts rows in the SQL Server stand-in with parameterized SQL.
    /// </summary>
    static class Db
    {
        public static void Run(string sql, params object[] values)
        {
            using (var conn = new SqlConnection(Global.SqlConnectionString))
            using (var cmd = new SqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        public static void Clear()
        {
            foreach (string table in new[] { "Customer", "CustomerReg", "CustomerSummarize", "CustomerRegItem", "CustomerRegItemGroup",
                "CustomerRegOfficeAndSummary", "ClientInfo", "ClientReg", "ClientTeamCost", "ClientTeamInfo", "Employee", "Department",
                "ItemInfo", "ItemStandard", "ItemGroup", "ItemGroup_ItemRelationship", "ItemSuit", "ItemSuit_ItemRelationship" })
                Run("delete from " + table);
        }

        /// <summary>
        /// A registration checked at checkDate, with its customer and, where given, its employer's registration.
        /// </summary>
        public static void Registration(string id, DateTime checkDate, int checkState, string clientRegId = null)
        {
            Run("insert into Customer (CustomerID, Name) values (@p0, @p1)", "C" + id, "Name " + id);
            Run("insert into CustomerReg (CustomerRegID, CustomerID, ClientRegID, CheckDate, CheckState) values (@p0, @p1, @p2, @p3, @p4)",
                id, "C" + id, clientRegId, checkDate, checkState);
            Run("insert into CustomerRegItemGroup (CustomerRegID, ItemGroupID, CheckDate, CheckState) values (@p0, @p1, @p2, @p3)",
                id, "G1", checkDate, checkState);
        }
    }

    /// <summary>
    /// The calls that the import-service stand-in kept, one file a call in the folder RALROTO_CALLS names.
    /// </summary>
    static class Calls
    {
        static string[] Files()
        {
            return Directory.GetFiles(Environment.GetEnvironmentVariable("RALROTO_CALLS"), "*.txt").OrderBy(f => f).ToArray();
        }

        public static int Count()
        {
            return Files().Length;
        }

        /// <summary>
        /// The header of each call since the count was taken: type, authentication number and each table's rows.
        /// </summary>
        public static List<Dictionary<string, string>> Since(int count)
        {
            return Files().Skip(count).Select(f => File.ReadAllText(f).Split(new[] { "\n\n" }, 2, StringSplitOptions.None)[0]
                .Split('\n').Select(l => l.Split('=')).ToDictionary(p => p[0], p => p[1])).ToList();
        }
    }
}
