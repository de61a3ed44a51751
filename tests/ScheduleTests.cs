/*
 * Drives FormMain through reflection on the UI thread that Ui provides. It checks the timer ticks
 * against the recorded upload calls, ExecuteJob against each frequency code, the save-and-restart
 * button against set.ini, and the tray icon against the window's visibility. The test that changes
 * set.ini works on a temporary copy and restores Program.filestrpath and Program.requestRestart
 * afterwards.
 */
using System;
using System.IO;
using System.Windows.Forms;
using RalroTo;
using Xunit;

namespace RalroTo.Tests
{
    /// <summary>
    /// The schedule, save-and-restart and the tray. set.ini's ClientTime is the minute the tests
    /// started, ItemTime half an hour before it, StartTime ten days before it, each timer 10 minutes.
    /// </summary>
    public class ScheduleTests
    {
        public ScheduleTests()
        {
            Setup.Ready();
        }

        /// <summary>
        /// ExecuteJob is given the method name "Probe", and Runs counts how often this subclass's
        /// Probe ran.
        /// </summary>
        public class ProbeForm : FormMain
        {
            public int Runs;

            public void Probe()
            {
                Runs++;
            }
        }

        [Fact]
        public void TimerUploadsAtItsTimeAndNotOutsideIt()
        {
            // The tables are emptied and refilled with one client and the item rows, so any upload
            // depends only on this test's data.
            Db.Clear();
            Db.Run("insert into ClientInfo (ClientID) values (@p0)", "K1");
            UploadTests.Items();
            // Counting the recorded calls first lets Since skip those of earlier tests.
            int before = Calls.Count();
            Ui.Window(form =>
            {
                Ui.Call(form, "timerClient_Tick", form, EventArgs.Empty);
                Ui.Call(form, "timerItem_Tick", form, EventArgs.Empty);
            });
            // Assert.Single fails on zero or on two calls, so exactly one upload is expected
            // across both ticks, and its type must be "2".
            Assert.Equal("2", Assert.Single(Calls.Since(before))["type"]);
        }

        [Fact]
        public void EachFrequencyFiresOnItsDayAndNotOffIt()
        {
            DateTime now = DateTime.Now, tomorrow = now.AddDays(1);
            string at = now.ToString("HH:mm");
            // Each case pairs a frequency code with a RunDate and RunTime built from the current
            // date and minute. The comma lists for times, weekdays and days of the month fire when
            // any entry matches.
            var cases = new[]
            {
                new { Frequency = "0", RunDate = now.ToString("yyyy-MM-dd"), RunTime = at, Fires = true },
                new { Frequency = "0", RunDate = tomorrow.ToString("yyyy-MM-dd"), RunTime = at, Fires = false },
                new { Frequency = "1", RunDate = "1", RunTime = at, Fires = true },
                new { Frequency = "1", RunDate = "5", RunTime = at, Fires = true },
                new { Frequency = "1", RunDate = "3", RunTime = at, Fires = false },
                new { Frequency = "2", RunDate = "", RunTime = "00:00," + at, Fires = true },
                new { Frequency = "2", RunDate = "", RunTime = now.AddMinutes(-5).ToString("HH:mm"), Fires = false },
                new { Frequency = "3", RunDate = Common.GetWeek("", now.DayOfWeek.ToString()) + "," + Common.GetWeek("", tomorrow.DayOfWeek.ToString()), RunTime = at, Fires = true },
                new { Frequency = "3", RunDate = Common.GetWeek("", tomorrow.DayOfWeek.ToString()), RunTime = at, Fires = false },
                new { Frequency = "4", RunDate = "31," + now.Day, RunTime = at, Fires = true },
                new { Frequency = "4", RunDate = tomorrow.Day.ToString(), RunTime = at, Fires = false },
                new { Frequency = "5", RunDate = now.ToString("MM-dd"), RunTime = at, Fires = true },
                new { Frequency = "5", RunDate = tomorrow.ToString("MM-dd"), RunTime = at, Fires = false },
            };
            Ui.Run(() =>
            {
                using (var probe = new ProbeForm())
                {
                    foreach (var c in cases)
                    {
                        probe.Runs = 0;
                        Ui.Call(probe, "ExecuteJob", c.Frequency, c.RunDate, c.RunTime, 60000, "Probe");
                        // Firing means Probe ran exactly once for the call.
                        Assert.True(c.Fires == (probe.Runs == 1), "Frequency " + c.Frequency + " RunDate " + c.RunDate + " RunTime " + c.RunTime);
                    }
                }
            });
        }

        [Fact]
        public void SaveAndRestartWritesReportTimeAndDayIntoSetIni()
        {
            string kept = Program.filestrpath;
            Program.filestrpath = Path.GetTempFileName();
            // Editing a copy keeps the set.ini that Setup prepared unchanged for the other tests.
            File.Copy(kept, Program.filestrpath, true);
            try
            {
                Ui.Window(form =>
                {
                    Ui.Field<TextBox>(form, "tbxReportTime").Text = "05:30";
                    Ui.Field<TextBox>(form, "tbxReportDay").Text = "4";
                    Ui.Click(form, "btnSaveAndRestart");
                });
                Assert.True(Program.requestRestart);
                // Only the ReportTime and ReportDay lines may change, each from Global's current
                // value; every other line must match the copy.
                string expected = File.ReadAllText(kept).Replace("ReportTime=" + Global.ReportTime + "\n", "ReportTime=05:30\n")
                    .Replace("ReportDay=" + Global.ReportDay + "\n", "ReportDay=4\n");
                Assert.Equal(expected, File.ReadAllText(Program.filestrpath));
            }
            finally
            {
                // Cleared so that later tests do not see a restart request.
                Program.requestRestart = false;
                File.Delete(Program.filestrpath);
                Program.filestrpath = kept;
            }
        }

        [Fact]
        public void TrayClickShowsTheClosedWindowAndHidesItAgain()
        {
            Ui.Window(form =>
            {
                var click = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                // The form is used again after Close, so the test expects closing to hide the
                // window rather than dispose it. Each tray click then toggles its visibility.
                form.Close();
                Assert.False(form.Visible);
                Ui.Call(form, "notifyIconDC_MouseClick", form, click);
                Assert.True(form.Visible);
                Ui.Call(form, "notifyIconDC_MouseClick", form, click);
                Assert.False(form.Visible);
            });
        }
    }
}
