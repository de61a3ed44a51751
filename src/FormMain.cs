/*
 * A tray-resident window pushes rows from a SQL Server database to a SOAP web service on four
 * timers. FormMain_Load configures the service client and the timer intervals from Global
 * settings. Report, item and client ticks go through ExecuteJob, which checks frequency, date and
 * time settings and then calls the matching public Import method by reflection; registration ticks
 * call ImportRegData directly. Each Import method fills DataTables, gathers them in a DataSet,
 * clears DBNull in each first row and sends the DataSet XML with a type code. Closing only hides
 * the window.
 */
using RalroTo.ServiceReference1;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;


namespace RalroTo
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Set just before Application.Exit so that FormMain_FormClosing lets the form close. While
        /// it is false, closing only hides the window.
        /// </summary>
        private bool _exit = false;
        private bool _hidden = false;
        /// <summary>
        /// Created in FormMain_Load. Every Import method calls it, so none of them can run before
        /// Load has set it.
        /// </summary>
        WebServiceSoapClient wssc = null;
        public FormMain()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 窗口关闭时隐藏至任务栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Application.Exit also raises FormClosing, which is why both exit paths set _exit
            // first. Otherwise the close is cancelled and the form goes to the tray.
            if (!_exit)
            {
                e.Cancel = true;
                this.Hide();
                _hidden = true;
            }
        }
        /// <summary>
        /// 右键菜单关闭退出Click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            // Must come before Application.Exit, or FormMain_FormClosing would cancel the close.
            _exit = true;
            Application.Exit();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Only the report time and day are editable on the form, and btnSaveAndRestart writes
            // them back.
            tbxReportTime.Text = Global.ReportTime;
            tbxReportDay.Text = Global.ReportDay;
            //初始化WebServices
            wssc = new WebServiceSoapClient();
            // The service address comes from settings, and each call gets a 20-minute send
            // timeout.
            wssc.Endpoint.Address = new System.ServiceModel.EndpointAddress(Global.ServiceUrl);
            wssc.Endpoint.Binding.SendTimeout = TimeSpan.Parse("00:20:00");
            // These intervals are millisecond strings from Global and replace the designer values.
            // int.Parse throws here if a setting is not numeric.
            timerReport.Interval = int.Parse(Global.ReportTimer);
            timerClient.Interval = int.Parse(Global.ClientTimer);
            timerItem.Interval = int.Parse(Global.ItemTimer);
            timerReg.Interval = int.Parse(Global.CusRegTimer);
            // The timers start only after wssc exists, because every tick path reaches it.
            timerReport.Start();
            timerClient.Start();
            timerItem.Start();
            timerReg.Start();
        }

        /// <summary>
        /// Each scheduled tick passes its timer's current interval so that ExecuteJob can tell
        /// whether a run time fell within the last interval. The method name must match a public
        /// method of this form for reflection to find it.
        /// </summary>
        private void timerReport_Tick(object sender, EventArgs e)
        {
            ExecuteJob(Global.ReportFrequency, Global.ReportDate, Global.ReportTime, timerReport.Interval, "ImportReportData");
        }

        private void timerItem_Tick(object sender, EventArgs e)
        {
            ExecuteJob(Global.ItemFrequency, Global.ItemDate, Global.ItemTime, timerItem.Interval, "ImportItemData");
        }

        private void timerClient_Tick(object sender, EventArgs e)
        {
            ExecuteJob(Global.ClientFrequency, Global.ClientDate, Global.ClientTime, timerClient.Interval, "ImportClientData");
        }

        /// <summary>
        /// Unlike the other timers, this one runs ImportRegData on every tick with no schedule
        /// check.
        /// </summary>
        private void timerReg_Tick(object sender, EventArgs e)
        {
            ImportRegData();
        }

        #region 报告数据信息上传
        /// <summary>
        /// Uploads the summaries whose ConclusionDate is exactly ReportDay days before the server
        /// date, in batches of 20 CustomerRegIDs ordered by ConclusionDate. It returns true when
        /// there is nothing to send or every batch was sent, and false after showing an error. A
        /// failing batch stops the remaining ones.
        /// </summary>
        public bool ImportReportData()
        {
            // Stopped so that no tick fires during the upload. The finally block restarts it, so
            // the next tick counts from the end of this run, even after an error.
            timerReport.Stop();
            try
            {
                string checkdate;
                DateTime cdts = DateTime.Now;
                // double.Parse throws on a non-numeric ReportDay, and the catch below handles it.
                cdts = cdts.AddDays(-double.Parse(Global.ReportDay));
                checkdate = cdts.ToShortDateString();

                //获取日期内总记录数
                int ct = Common.GetRecordCount("select count(1) FROM CustomerSummarize where datediff(day,ConclusionDate,getdate())=" + Global.ReportDay);
                // Returns true with nothing sent when no summary matches. Otherwise the loop runs
                // ct / 20 + 1 times: ct = 45 gives passes for rows 1-20, 21-40 and 41-60. ct = 40
                // also gives three passes, where the last selects no rows and is skipped by the
                // row check.
                if (ct == 0) return true;
                //循环获取数据后上传
                for (int i = 0; i <= ct / 20; i++)
                {
                    DataTable dtcus = new DataTable();
                    DataTable dtcusreg = new DataTable();
                    DataTable dtcusregitem = new DataTable();
                    DataTable dtcusregitemgroup = new DataTable();
                    DataTable dtcusregsummaryddt = new DataTable();
                    DataTable dtcussummarizedt = new DataTable();
                    // regid is a subquery, not a list. It numbers the matching summaries by
                    // ConclusionDate and keeps rows i*20+1 through (i+1)*20, for example 21 to 40
                    // when i = 1. It is embedded in every query below, so all six tables cover the
                    // same registrations.
                    string regid = "Select  CustomerRegID from (select ROW_NUMBER() OVER (order by T.ConclusionDate) AS Row, T.CustomerRegID from CustomerSummarize T  where datediff(day,ConclusionDate,getdate())=" + Global.ReportDay + ") TT WHERE TT.Row between " + (i * 20 + 1) + " and " + ((i + 1) * 20);
                    // Joins each customer to its registration and adds the client ID through
                    // ClientReg. The left outer join keeps registrations that have no client
                    // registration.
                    string cussql = "select cus.*,client.ClientID as client from (select cr.customerregid,c.name,c.archivesnum,cr.age,c.sex,c.birthday,c.idcardno,c.mobile,cr.webquerycode,cr.itemsuitidname,cr.checkdate,c.email,cr.clientregid from customer c,customerreg cr where c.customerid=cr.customerid and cr.CustomerRegID in (" + regid + ")) as cus left outer join ClientReg as client on cus.ClientRegID=client.ClientRegID order by CheckDate";
                    dtcus = Common.GetDataTableTJ(cussql, "cusdt");
                    dtcusreg = Common.GetDataTableTJ("select * from customerReg where customerregid in(" + regid + ")", "cusregdt");
                    // Aliases such as itemflag ItemName rename the columns that appear in the XML.
                    dtcusregitem = Common.GetDataTableTJ("select customerregid,departmentid,itemgroupid,itemid,itemflag ItemName,itemresultnum,itemresultchar,symbol,DoctorID,EmployeeID,checkdate,strSign from customerregitem where customerregid in(" + regid + ")", "cusregitemdt");
                    dtcusregitemgroup = Common.GetDataTableTJ("select customerregid,departmentid,itemgroupid,ItemType DataType,CheckDate,CheckState from customerregitemgroup where customerregid in(" + regid + ")", "cusregitemgroupdt");
                    dtcusregsummaryddt = Common.GetDataTableTJ("select * from CustomerRegOfficeAndSummary where CustomerRegID in(" + regid + ")", "cusregsummaryddt");
                    dtcussummarizedt = Common.GetDataTableTJ("select * from CustomerSummarize where customerregid in(" + regid + ")", "cussummarizedt");

                    // The tables keep their TableName values, which become the element names in
                    // the XML sent.
                    DataSet ds = new DataSet();
                    ds.Tables.Add(dtcus);
                    ds.Tables.Add(dtcusreg);
                    ds.Tables.Add(dtcusregitem);
                    ds.Tables.Add(dtcusregitemgroup);
                    ds.Tables.Add(dtcusregsummaryddt);
                    ds.Tables.Add(dtcussummarizedt);

                    // Sums rows across all six tables, so a batch is sent when any table has at
                    // least one row.
                    int dtrows = 0;
                    foreach (DataTable dt in ds.Tables)
                    {
                        dtrows += dt.Rows.Count;
                    }
                    if (ds.Tables.Count > 0 && dtrows > 0)
                    {
                        string xmlstr = ReplaceDBNull(ds).GetXml();
                        // Sends type code "1", the same code that ImportRegData uses.
                        wssc.ImportTJData(Global.AuthenticationNo, Global.AuthenticationCode, "1", xmlstr);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the web service call, is shown with its full
                // text, and the method reports failure.
                MessageBox.Show(ex.ToString());
                return false;
            }
            finally
            {
                timerReport.Start();
            }
            return true;
        }
        #endregion

        #region 单位信息上传
        /// <summary>
        /// Sends the whole ClientInfo table under type code "2". With it go the client
        /// registrations, team costs and team info linked to customer registrations checked on the
        /// single calendar day ClientDay days ago. Errors are shown in a message box and not
        /// returned.
        /// </summary>
        public void ImportClientData()
        {
            try
            {
                DataTable dtclientinfo = new DataTable();
                DataTable dtclientreg = new DataTable();
                DataTable dtclientteamcost = new DataTable();
                DataTable dtclientteaminfo = new DataTable();
                // Keeps only registrations where the first four characters of
                // dbo.Dec2Bin(checkstate,32) equal one of three patterns. ImportRegData uses the
                // same filter.
                string filtercondition = " and (substring(dbo.Dec2Bin(cr.checkstate,32),1,4)='0100' or substring(dbo.Dec2Bin(cr.checkstate,32),1,4)='0011' or substring(dbo.Dec2Bin(cr.checkstate,32),1,4)='0110') ";
                string checkdate;
                DateTime cdts = DateTime.Now;
                cdts = cdts.AddDays(-double.Parse(Global.ClientDay));
                checkdate = cdts.ToShortDateString();

                // The date is spliced into SQL text in the local short date format, so the server
                // must read that format; the window ends at the next midnight.
                string clientregsql = "select distinct ClientRegID from customerReg cr where ClientRegID<>'' and checkdate>= '" + checkdate + " 0:00:00' " + " and checkdate<'" + cdts.AddDays(1).ToShortDateString() + " 0:00:00' and checkdate is not null " + filtercondition;
                //启动服务执行操作sql
                dtclientinfo = Common.GetDataTableTJ("Select * from ClientInfo", "clientinfodt");
                // clientregsql is embedded as a subquery in each of these three queries, so they
                // cover the same client registrations. ClientInfo is sent unfiltered.
                dtclientreg = Common.GetDataTableTJ("select *  from ClientReg where ClientRegID in(" + clientregsql + ")", "clientregdt");
                dtclientteamcost = Common.GetDataTableTJ("Select * from ClientTeamCost where ClientRegID in(" + clientregsql + ")", "clientteamcostdt");
                dtclientteaminfo = Common.GetDataTableTJ("Select * from ClientTeamInfo where ClientRegID in(" + clientregsql + ")", "clientteamdt");
                //初始化DataSet对象
                DataSet ds = new DataSet();
                ds.Tables.Add(dtclientinfo);
                ds.Tables.Add(dtclientreg);
                ds.Tables.Add(dtclientteamcost);
                ds.Tables.Add(dtclientteaminfo);
                // The unfiltered ClientInfo table can make dtrows positive on its own, so this
                // upload is skipped only when ClientInfo is empty as well.
                int dtrows = 0;
                foreach (DataTable dt in ds.Tables)
                {
                    dtrows += dt.Rows.Count;
                }
                    //XML序列化
                if (ds.Tables.Count > 0 && dtrows > 0)
                {
                    string xmlstr = ReplaceDBNull(ds).GetXml();
                    wssc.ImportTJData(Global.AuthenticationNo, Global.AuthenticationCode, "2", xmlstr);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 项目科室信息上传
        /// <summary>
        /// Sends full copies of eight reference tables under type code "3", with no date filter:
        /// employees, departments, items, item standards, item groups, suits and the two
        /// relationship tables. Errors are shown in a message box.
        /// </summary>
        public void ImportItemData()
        {
            try
            {
                DataTable dtemployee = new DataTable();
                DataTable dtdepartment = new DataTable();
                DataTable dtiteminfo = new DataTable();
                DataTable dtitemstandard = new DataTable();
                DataTable dtitemgroup = new DataTable();
                DataTable dtitemgroupitem = new DataTable();
                DataTable dtitemsuit = new DataTable();
                DataTable dtitemsuititem = new DataTable();
                //启动服务执行操作sql
                dtemployee = Common.GetDataTableTJ("select EmployeeID,EmployeeNum,EmployeeName,HelpChar,Sex,Age,Birthday,Mobile,Address,State,Duty,DepartmentID,Available from Employee", "employeedt");
                dtdepartment = Common.GetDataTableTJ("select DepartmentID,DepartmentName,HelpChar,DepartmentCategory,DepartmentDuty,Sex,Available,HaveSummary,Remark,OrderNum,MaxCheckDay,DynamicSortNum  from Department", "departdt");
                // [Constraint] is bracketed because CONSTRAINT is a reserved word in T-SQL. It is
                // aliased to Constrain in the result.
                dtiteminfo = Common.GetDataTableTJ("select IsSummary,IsSummaryName,ItemID,ItemName,HelpChar,Sex,MinAge,MaxAge,ItemType,Price,CostPrice,Unit,ItemFlag,Notice,Remark,Available,DepartmentID,OrderNum,Formula,[Constraint] Constrain,MoneyType,ImageNum,Categories from  ItemInfo", "iteminfodt");
                dtitemstandard = Common.GetDataTableTJ("select * from  ItemStandard", "itemstandt");
                dtitemgroup = Common.GetDataTableTJ("select ItemGroupID,ItemGroupName,HelpChar,Sex,MinAge,MaxAge,Price,CostPrice,ItemGroupFlag,Notice,Avilable,Remake,DepartmentID,OrderNum,Categories from ItemGroup", "itemgroupdt");
                dtitemgroupitem = Common.GetDataTableTJ("select * from ItemGroup_ItemRelationship", "itemgrouptoitemdt");
                dtitemsuit = Common.GetDataTableTJ("Select * from ItemSuit", "itemsuitdt");
                dtitemsuititem = Common.GetDataTableTJ("Select * from ItemSuit_ItemRelationship", "itemtosuitdt");

                DataSet ds = new DataSet();
                ds.Tables.Add(dtemployee);
                ds.Tables.Add(dtdepartment);
                ds.Tables.Add(dtiteminfo);
                ds.Tables.Add(dtitemstandard);
                ds.Tables.Add(dtitemgroup);
                ds.Tables.Add(dtitemgroupitem);
                ds.Tables.Add(dtitemsuit);
                ds.Tables.Add(dtitemsuititem);

                int dtrows = 0;
                foreach (DataTable dt in ds.Tables)
                {
                    dtrows += dt.Rows.Count;
                }
                //XML序列化
                if (ds.Tables.Count > 0 && dtrows > 0)
                {
                    string xmlstr = ReplaceDBNull(ds).GetXml();
                    wssc.ImportTJData(Global.AuthenticationNo, Global.AuthenticationCode, "3", xmlstr);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 人员登记
        /// <summary>
        /// Sends registrations that pass the check-state filter and were checked from midnight
        /// CusRegDay days ago up to midnight tomorrow. Their customer rows and item groups go with
        /// them, under type code "1". It runs on every timerReg tick, so the same registrations are
        /// sent again while they stay in the window.
        /// </summary>
        private void ImportRegData()
        {
            try
            {
                string filtercondition = " and (substring(dbo.Dec2Bin(cr.checkstate,32),1,4)='0100' or substring(dbo.Dec2Bin(cr.checkstate,32),1,4)='0011' or substring(dbo.Dec2Bin(cr.checkstate,32),1,4)='0110') ";
                string checkdate;
                DateTime cdts = DateTime.Now;
                // The registration window spans from CusRegDay days ago through today.
                cdts = cdts.AddDays(-double.Parse(Global.CusRegDay));
                checkdate = cdts.ToShortDateString();

                DataTable dtcus = new DataTable();
                DataTable dtcusreg = new DataTable();
                DataTable dtcusregitemgroup = new DataTable();
                // cussql and regsql repeat the same window and filter. regsql returns only IDs so
                // that it can sit inside IN in the next two queries.
                string cussql = "select cus.*,client.ClientID as client from (select cr.customerregid,c.name,c.archivesnum,cr.age,c.sex,c.birthday,c.idcardno,c.mobile,cr.webquerycode,cr.itemsuitidname,cr.checkdate,c.email,cr.clientregid from customer c,customerreg cr where c.customerid=cr.customerid and cr.CustomerRegID in (select CustomerRegID from CustomerReg where checkdate>= '" + checkdate + " 0:00:00' " + " and checkdate<'" + DateTime.Now.AddDays(1).ToShortDateString() + " 0:00:00') " + filtercondition + ") as cus left outer join ClientReg as client on cus.ClientRegID=client.ClientRegID";

                string regsql = "select cr.customerregid from customer c,customerreg cr where c.customerid=cr.customerid and cr.CustomerRegID in (select CustomerRegID from CustomerReg where checkdate>= '" + checkdate + " 0:00:00' " + " and checkdate<'" + DateTime.Now.AddDays(1).ToShortDateString() + " 0:00:00') " + filtercondition;
                //启动服务执行操作sql
                dtcus = Common.GetDataTableTJ(cussql, "cusdt");
                dtcusreg = Common.GetDataTableTJ("select * from customerReg where customerregid in(" + regsql + ")", "cusregdt");
                dtcusregitemgroup = Common.GetDataTableTJ("select customerregid,departmentid,itemgroupid,ItemType DataType,CheckDate,CheckState from customerregitemgroup where customerregid in(" + regsql + ")", "cusregitemgroupdt");

                DataSet ds = new DataSet();
                ds.Tables.Add(dtcus);
                ds.Tables.Add(dtcusreg);
                ds.Tables.Add(dtcusregitemgroup);
                int dtrows = 0;
                foreach (DataTable dt in ds.Tables)
                {
                    dtrows += dt.Rows.Count;
                }
                if (ds.Tables.Count > 0 && dtrows > 0)
                {
                    //XML序列化
                    string xmlstr = ReplaceDBNull(ds).GetXml();
                    wssc.ImportTJData(Global.AuthenticationNo, Global.AuthenticationCode, "1", xmlstr);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion
        /// <summary>
        /// 任务执行方法,判断具体执行时间,判断Function时间确定是否需要执行
        /// </summary>
        /// <param name="Frequency">执行类型编号</param>
        /// <param name="RunDate">执行数据</param>
        /// <param name="RunTime">执行时间</param>
        /// <param name="Interval">间隔时间</param>
        /// <param name="Function">执行函数</param>
        private void ExecuteJob(string Frequency, string RunDate, string RunTime, int Interval, string Function)
        {
            // Reads the clock once so that every comparison in this call uses the same instant.
            DateTime NowDate = DateTime.Now;
            List<string> listTime = new List<string>();
            // RunTime is a comma-separated list of times. Each time gets today's date and ":00"
            // seconds, so "08:30,14:00" yields two candidate run times.
            listTime.AddRange(RunTime.Split(','));
            List<DateTime> RunDates = new List<DateTime>();
            bool checkDateList;
            // Frequency "1" with RunDate 3 fires when whole days since StartTime leave remainder
            // 0, e.g. day 0, 3 or 6.
            if ((Frequency == "0" && DateTime.Parse(RunDate).Date == NowDate.Date)
                || (Frequency == "1" && Common.GetElapsedByType(DateTime.Parse(Global.StartTime), "d") % int.Parse(RunDate) == 0)
                || Frequency == "2")
            {
                // Frequency "0" matches one date, "1" repeats every RunDate days counted from
                // Global.StartTime, and "2" matches every day. In these cases today's run times
                // are used directly.
                checkDateList = false;
            }
            else
            {
                // For weekly schedules the weekday character may appear anywhere in RunDate; a
                // match sets the flag false so today's times are used.
                checkDateList = Frequency != "3" || RunDate.IndexOf(Common.GetWeek("", NowDate.DayOfWeek.ToString())) < 0;
            }
            if (!checkDateList)
            {
                foreach (string strRunTime in listTime)
                {
                    RunDates.Add(DateTime.Parse(NowDate.ToShortDateString() + " " + strRunTime + ":00"));
                }
            }
            else
            {
                // Here RunDate is read as a comma-separated list: day-of-month numbers for
                // Frequency "4", such as "1,15", and MM-dd values such as "03-01" for every other
                // frequency. Schedules of type "0", "1" and "3" whose own test failed also land
                // here and match today only if RunDate contains today's MM-dd.
                List<string> listRunDate = new List<string>();
                listRunDate.AddRange(RunDate.Split(','));
                // NowDate.Day has no leading zero, so day 5 matches "5" but not "05".
                if (listRunDate.Contains(Frequency == "4" ? NowDate.Day.ToString() : NowDate.ToString("MM-dd")))
                {
                    foreach (string strRunTime in listTime)
                    {
                        RunDates.Add(DateTime.Parse(NowDate.ToShortDateString() + " " + strRunTime + ":00"));
                    }
                }
            }
            foreach (DateTime RunDateTime in RunDates)
            {
                // seconds is how long ago the run time was. A negative value means the run time is
                // still ahead today.
                long seconds = Common.GetElapsedByType(RunDateTime, "s");
                // Fires when the run time lies within the last Interval milliseconds. With a 60000
                // ms timer and a run time of 08:30, a tick at 08:30:40 gives 40 s and runs, while
                // a tick at 08:31:05 gives 65 s and is skipped.
                if (seconds * 1000 <= Interval && seconds >= 0)
                {
                    // GetMethod(string) finds only public methods, and Invoke passes no arguments,
                    // so Function must name a public parameterless method of this form. An unknown
                    // name is ignored.
                    MethodInfo methodInfo = this.GetType().GetMethod(Function);
                    if (methodInfo != null)
                    {
                        methodInfo.Invoke(this, new Object[] { });
                    }
                }
            }
        }

        /// <summary>
        /// 处理DBNULL值
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        private DataSet ReplaceDBNull(DataSet ds)
        {
            // Only the first row of each table is examined, and later rows keep their DBNull
            // values. Strings become empty, DateTime columns become DateTime.MinValue and other
            // types become 0. The DataSet is changed in place and the same instance is returned.
            for (int i = 0; i < ds.Tables.Count; i++)
            {
                if (ds.Tables[i].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[i].Rows[0];
                    for (int j = 0; j < row.ItemArray.Count(); j++)
                    {
                        if (Convert.IsDBNull(row[j]))
                        {
                            string sdt = ds.Tables[i].Columns[j].DataType.ToString();
                            if (sdt == "System.String")
                            {
                                row[j] = string.Empty;
                            }
                            else if (sdt == "System.DateTime")
                            {
                                row[j] = DateTime.MinValue;
                            }
                            else
                                row[j] = 0;
                        }
                    }
                }
            }
            return ds;
        }


        /// <summary>
        /// Writes the report time and day to the System section of the INI file, then exits with
        /// Program.requestRestart set. Global.ReportTime and Global.ReportDay are not updated here.
        /// </summary>
        private void btnSaveAndRestart_Click(object sender, EventArgs e)
        {
            IniHelper.IniWritevalue("System", "ReportTime", tbxReportTime.Text);
            IniHelper.IniWritevalue("System", "ReportDay", tbxReportDay.Text);

            _exit = true;
            Program.requestRestart = true;
            Application.Exit();
        }

        /// <summary>
        /// Toggles the window for any mouse button, because e.Button is not checked.
        /// </summary>
        private void notifyIconDC_MouseClick(object sender, MouseEventArgs e)
        {
            // _hidden is true while the window is hidden, by a tray click or by closing it.
            if (_hidden)
            {
                this.Show();
                this.Activate();
                _hidden = false;
            }
            else
            {
                this.Hide();
                _hidden = true;
            }
        }

        /// <summary>
        /// Runs the upload at once without ExecuteJob's schedule check. The Import method shows its
        /// own errors.
        /// </summary>
        private void btnItemDeInfo_Click(object sender, EventArgs e)
        {
            ImportItemData();
        }

        /// <summary>
        /// Also runs immediately without a schedule check.
        /// </summary>
        private void btnClient_Click(object sender, EventArgs e)
        {
            ImportClientData();
        }

        /// <summary>
        /// ImportReportData also returns true when no summaries match, so the success message can
        /// appear even though nothing was uploaded.
        /// </summary>
        private void btnReportNow_Click(object sender, EventArgs e)
        {
            // Not shown when ImportReportData caught an error and displayed it.
            if (ImportReportData())
                MessageBox.Show("上传成功!");
        }
    }
}
