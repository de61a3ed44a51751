/*
 * Drives the main window's four uploads (report button, registration timer handler, client button
 * and item button) and checks each resulting service call by its type and per-table counts. Each
 * test notes the call count first and asserts only on calls made after it. Rows are inserted with
 * dates set relative to now or today, so that they fall just inside or just outside each upload's
 * day window.
 */
using System;
using System.Linq;
using System.ServiceModel;
using RalroTo.ServiceReference1;
using Xunit;

namespace RalroTo.Tests
{
    /// <summary>
    /// The four uploads, from the main window's buttons and timers to the import-service stand-in.
    /// set.ini's ReportDay is 1, CusRegDay 3 and ClientDay 2 here.
    /// </summary>
    public class UploadTests
    {
        /// <summary>
        /// A check state the upload filter accepts: the tests below expect registrations built with
        /// it to be sent.
        /// </summary>
        const int Passes = 0x40000000;

        public UploadTests()
        {
            Setup.Ready();
            Db.Clear();
        }

        /// <summary>
        /// Adds one registration plus the rows keyed by its id: a CustomerSummarize row carrying
        /// the conclusion date, one CustomerRegItem for item I1 and one CustomerRegOfficeAndSummary
        /// for department D1.
        /// </summary>
        static void Summary(string id, DateTime conclusionDate)
        {
            Db.Registration(id, conclusionDate, Passes);
            Db.Run("insert into CustomerSummarize (CustomerRegID, ConclusionDate) values (@p0, @p1)", id, conclusionDate);
            Db.Run("insert into CustomerRegItem (CustomerRegID, ItemID) values (@p0, @p1)", id, "I1");
            Db.Run("insert into CustomerRegOfficeAndSummary (CustomerRegID, DepartmentID) values (@p0, @p1)", id, "D1");
        }

        [Fact]
        public void ReportButtonSendsSummariesOfReportDayDaysAgoTwentyRegistrationsACall()
        {
            // Twenty-five summaries from one day ago match ReportDay 1, and OLD from two days ago
            // must not be sent. The button is expected to send them in two calls of type 1: 20
            // registrations, then the remaining 5, with all six tables counted the same way.
            for (int i = 0; i < 25; i++)
                Summary("R" + i.ToString("D2"), DateTime.Now.AddDays(-1));
            Summary("OLD", DateTime.Now.AddDays(-2));
            int before = Calls.Count();
            Assert.Equal(new[] { "上传成功!" }, Ui.Window(form => Ui.Click(form, "btnReportNow")));
            var calls = Calls.Since(before);
            Assert.Equal(new[] { "1", "1" }, calls.Select(c => c["type"]));
            foreach (string table in new[] { "cusdt", "cusregdt", "cusregitemdt", "cusregitemgroupdt", "cusregsummaryddt", "cussummarizedt" })
                Assert.Equal(new[] { "20", "5" }, calls.Select(c => c[table]));
        }

        [Fact]
        public void ReportButtonSaysSuccessOnlyWhenTheUploadDidNotFail()
        {
            Summary("R1", DateTime.Now.AddDays(-1));
            var boxes = Ui.Window(form =>
            {
                // The endpoint is moved before the click, so the upload cannot reach the service.
                // Exactly one result is expected and it must name the exception, which shows the
                // success text is not added when the upload fails.
                Ui.Field<WebServiceSoapClient>(form, "wssc").Endpoint.Address = new EndpointAddress("http://127.0.0.1:9/");
                Ui.Click(form, "btnReportNow");
            });
            Assert.Single(boxes);
            Assert.Contains("EndpointNotFoundException", boxes[0]);
        }

        [Fact]
        public void RegistrationTimerSendsRegistrationsCheckedFromCusRegDayDaysAgoThroughToday()
        {
            // With CusRegDay 3 the boundary lies between these two rows: IN at 00:30 three days
            // ago is sent, and OUT at 23:00 four days ago is not. The tick handler is called
            // directly, with the form as sender, instead of waiting for the timer.
            Db.Registration("IN", DateTime.Today.AddDays(-3).AddMinutes(30), Passes);
            Db.Registration("OUT", DateTime.Today.AddDays(-4).AddHours(23), Passes);
            int before = Calls.Count();
            Ui.Window(form => Ui.Call(form, "timerReg_Tick", form, EventArgs.Empty));
            var call = Assert.Single(Calls.Since(before));
            Assert.Equal("1", call["type"]);
            Assert.Equal(new[] { "1", "1", "1" }, new[] { call["cusdt"], call["cusregdt"], call["cusregitemgroupdt"] });
        }

        [Fact]
        public void CheckStateFilterTakesOnlyStatesBeginning0100Or0011Or0110()
        {
            // The expected count of 4 fits the four states whose top four bits are 0100, 0011,
            // 0110 and 0100 (0x40000000, 0x30000000, 0x60000000, 0x4F000000). 0x50000000,
            // 0x10000000, 0x20000000 and 0 are left out, and the F in 0x4F000000 shows lower bits
            // do not matter.
            int[] states = { 0x40000000, 0x30000000, 0x60000000, 0x4F000000, 0x50000000, 0x10000000, 0x20000000, 0 };
            for (int i = 0; i < states.Length; i++)
                Db.Registration("S" + i, DateTime.Now, states[i]);
            int before = Calls.Count();
            Ui.Window(form => Ui.Call(form, "timerReg_Tick", form, EventArgs.Empty));
            Assert.Equal("4", Assert.Single(Calls.Since(before))["cusregdt"]);
        }

        [Fact]
        public void ClientButtonSendsEmployersWithRegistrationsCheckedClientDayDaysAgo()
        {
            // Two employers, K1 and K2, each with one ClientReg (CR1, CR2) carrying one team cost
            // row and one team info row.
            foreach (string client in new[] { "1", "2" })
            {
                Db.Run("insert into ClientInfo (ClientID) values (@p0)", "K" + client);
                Db.Run("insert into ClientReg (ClientRegID, ClientID) values (@p0, @p1)", "CR" + client, "K" + client);
                Db.Run("insert into ClientTeamCost (ClientRegID) values (@p0)", "CR" + client);
                Db.Run("insert into ClientTeamInfo (ClientRegID) values (@p0)", "CR" + client);
            }
            // With ClientDay 2, only E1 (checked two days ago under CR1) qualifies; E2 from one
            // day ago does not. The expected counts show client info going out for both employers
            // (2), while the reg, team cost and team info tables carry only CR1's single row.
            Db.Registration("E1", DateTime.Today.AddDays(-2).AddHours(10), Passes, "CR1");
            Db.Registration("E2", DateTime.Today.AddDays(-1).AddHours(10), Passes, "CR2");
            int before = Calls.Count();
            Ui.Window(form => Ui.Click(form, "btnClient"));
            var call = Assert.Single(Calls.Since(before));
            Assert.Equal("2", call["type"]);
            Assert.Equal(new[] { "2", "1", "1", "1" }, new[] { call["clientinfodt"], call["clientregdt"], call["clientteamcostdt"], call["clientteamdt"] });
        }

        [Fact]
        public void ItemButtonSendsTheEightCatalogueTables()
        {
            Items();
            int before = Calls.Count();
            Ui.Window(form => Ui.Click(form, "btnItemDeInfo"));
            var call = Assert.Single(Calls.Since(before));
            Assert.Equal("3", call["type"]);
            foreach (string table in new[] { "employeedt", "departdt", "iteminfodt", "itemstandt", "itemgroupdt", "itemgrouptoitemdt", "itemsuitdt", "itemtosuitdt" })
                Assert.Equal("1", call[table]);
        }

        /// <summary>
        /// Inserts one linked row per catalogue table: item I1 in group G1 and G1 in suit S1,
        /// alongside employee P1 and department D1. Constraint is bracketed because CONSTRAINT is a
        /// reserved word in T-SQL.
        /// </summary>
        public static void Items()
        {
            Db.Run("insert into Employee (EmployeeID, EmployeeName, Available) values (@p0, @p1, @p2)", "P1", "Doctor", true);
            Db.Run("insert into Department (DepartmentID, DepartmentName) values (@p0, @p1)", "D1", "Lab");
            Db.Run("insert into ItemInfo (ItemID, ItemName, Price, [Constraint]) values (@p0, @p1, @p2, @p3)", "I1", "Glucose", 12.5m, "x");
            Db.Run("insert into ItemStandard (ItemID) values (@p0)", "I1");
            Db.Run("insert into ItemGroup (ItemGroupID, ItemGroupName) values (@p0, @p1)", "G1", "Blood");
            Db.Run("insert into ItemGroup_ItemRelationship (ItemGroupID, ItemID) values (@p0, @p1)", "G1", "I1");
            Db.Run("insert into ItemSuit (ItemSuitID) values (@p0)", "S1");
            Db.Run("insert into ItemSuit_ItemRelationship (ItemSuitID, ItemGroupID) values (@p0, @p1)", "S1", "G1");
        }

        [Fact]
        public void NothingToSendMakesNoCall()
        {
            // With no rows added by the test, all four triggers run in one window, and none of
            // them may add a call.
            int before = Calls.Count();
            Ui.Window(form =>
            {
                Ui.Click(form, "btnClient");
                Ui.Click(form, "btnItemDeInfo");
                Ui.Call(form, "timerReg_Tick", form, EventArgs.Empty);
                Ui.Click(form, "btnReportNow");
            });
            Assert.Equal(before, Calls.Count());
        }
    }
}
