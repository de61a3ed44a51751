/*
 * Checks IniHelper on a temporary copy of a fixed INI text, the Windows-login choice in
 * Global.BuildConnectionString, and Common's elapsed-time and weekday helpers. WithIni points
 * Program.filestrpath at that copy and restores the old path afterwards, which is sound only
 * because the assembly turns off parallel test runs.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using RalroTo;
using Xunit;

namespace RalroTo.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// The spaces around DataSource's equals sign test trimming, and UseWinnt with different
        /// values in both sections tests section scope.
        /// </summary>
        const string Ini = "[Database]\nDataSource = host,1\nUseWinnt=TRUE\nUserID=u\nPassWord=p\n\n[Other]\nUseWinnt=no\nKey=x\n";

        public RulesTests()
        {
            // Calling the empty Ready runs Setup's static constructor first, so the program is
            // pointed at the test copy of set.ini.
            Setup.Ready();
        }

        static void WithIni(Action action)
        {
            string kept = Program.filestrpath;
            Program.filestrpath = Path.GetTempFileName();
            File.WriteAllText(Program.filestrpath, Ini);
            try
            {
                action();
            }
            finally
            {
                File.Delete(Program.filestrpath);
                Program.filestrpath = kept;
            }
        }

        [Fact]
        public void IniReadsAKeyOfItsOwnSectionAndAnAbsentKeyAsEmpty()
        {
            WithIni(() =>
            {
                Assert.Equal("host,1", IniHelper.IniReadvalue("Database", "DataSource"));
                Assert.Equal("no", IniHelper.IniReadvalue("Other", "UseWinnt"));
                Assert.Equal("", IniHelper.IniReadvalue("Other", "DataSource"));
                Assert.Equal("", IniHelper.IniReadvalue("Missing", "Key"));
            });
        }

        [Fact]
        public void IniWriteChangesOneKeyAndKeepsEveryOtherLine()
        {
            WithIni(() =>
            {
                IniHelper.IniWritevalue("Database", "UseWinnt", "false");
                IniHelper.IniWritevalue("Database", "Timeout", "5");
                // Only the UseWinnt line changes. The new Timeout line lands after PassWord, the
                // section's last non-blank line, ahead of the blank line before [Other].
                Assert.Equal(Ini.Replace("UseWinnt=TRUE", "UseWinnt=false").Replace("PassWord=p\n", "PassWord=p\nTimeout=5\n"),
                    File.ReadAllText(Program.filestrpath));
            });
        }

        [Fact]
        public void DataBaseUsesWindowsLoginOnlyForTrueInAnyCase()
        {
            WithIni(() =>
            {
                var windows = new SqlConnectionStringBuilder(Global.BuildConnectionString("Database"));
                Assert.True(windows.IntegratedSecurity);
                Assert.Equal("host,1", windows.DataSource);
                var sql = new SqlConnectionStringBuilder(Global.BuildConnectionString("Other"));
                Assert.False(sql.IntegratedSecurity);
            });
        }

        [Fact]
        public void GetElapsedByTypeCountsWholeUnitsUntilNow()
        {
            DateTime now = DateTime.Now;
            // Results are whole units cut toward zero: 36.5 hours gives 36 hours, 1 day and 2190
            // minutes, and 90.5 seconds ahead gives -90.
            Assert.Equal(90, Common.GetElapsedByType(now.AddSeconds(-90.5), "s"));
            Assert.Equal(36, Common.GetElapsedByType(now.AddHours(-36.5), "h"));
            Assert.Equal(1, Common.GetElapsedByType(now.AddHours(-36.5), "d"));
            Assert.Equal(2190, Common.GetElapsedByType(now.AddHours(-36.5), "m"));
            Assert.Equal(-90, Common.GetElapsedByType(now.AddSeconds(90.5), "s"));
        }

        [Fact]
        public void GetWeekNamesTheDayAfterThePrefix()
        {
            Assert.Equal("周一", Common.GetWeek("周", "Monday"));
            Assert.Equal("日", Common.GetWeek("", "Sunday"));
            // Day names match case-sensitively, so "monday" gets the error text.
            Assert.Equal("错误日期", Common.GetWeek("周", "monday"));
        }
    }
}
