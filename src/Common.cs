/*
 * Helpers shared by the upload code. They cover elapsed-time arithmetic for scheduling, SQL Server
 * reads that open and close their own connection on Global.SqlConnectionString for each call, a
 * weekday suffix for weekly schedules and an append-only text log. Each database helper rethrows a
 * SqlException as a plain Exception that carries only the message.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace RalroTo
{
    class Common
    {
        /// <summary>
        /// Returns the whole units elapsed from date to now, truncated toward zero: "s" for
        /// seconds, "d" for days, "h" for hours and any other value for minutes. A date 90 seconds
        /// ago gives 90 for "s" and 1 for minutes. A future date gives zero or a negative number.
        /// </summary>
        public static long GetElapsedByType(DateTime date, string typestr)
        {
            TimeSpan ts = DateTime.Now - date;
            if (typestr == "s")
                return (long)ts.TotalSeconds;
            else if (typestr == "d")
                return (long)ts.TotalDays;
            else if (typestr == "h")
                return (long)ts.TotalHours;
            else
                return (long)ts.TotalMinutes;
        }






        /// <summary>
        /// Runs SQLString and returns a DataTable named TableName. That name becomes the element
        /// name when the table is later serialized with DataSet.GetXml.
        /// </summary>
        public static DataTable GetDataTableTJ(string SQLString, string TableName)
        {
            using (SqlConnection conn = new SqlConnection(Global.SqlConnectionString))
            {
                DataTable dt = new DataTable(TableName);
                try
                {
                    conn.Open();
                    SqlDataAdapter adapter = new SqlDataAdapter(SQLString, conn);
                    adapter.Fill(dt);
                }
                catch (SqlException e)
                {
                    throw new Exception(e.Message);
                }
                return dt;
            }
        }


        /// <summary>
        /// Returns the first column of the first row as an int, or 0 when the query yields no row
        /// or a NULL. Only SqlException is caught, so a value that Convert.ToInt32 rejects throws
        /// unchanged.
        /// </summary>
        public static int GetRecordCount(string SQLString)
        {
            using (SqlConnection conn = new SqlConnection(Global.SqlConnectionString))
            {
                using (SqlCommand cmd = new SqlCommand(SQLString, conn))
                {
                    try
                    {
                        conn.Open();
                        object obj = cmd.ExecuteScalar();
                        if (object.Equals(obj, null) || object.Equals(obj, DBNull.Value))
                        {
                            return 0;
                        }
                        else
                        {
                            return Convert.ToInt32(obj);
                        }
                    }
                    catch (SqlException e)
                    {
                        conn.Close();
                        throw new Exception(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Appends the Chinese numeral for an English DayOfWeek name to Prefixes. Any other name
        /// returns a fixed error text without the prefix.
        /// </summary>
        public static string GetWeek(string Prefixes, string WeekDay)
        {
            switch (WeekDay)
            {
                case "Monday":
                    return Prefixes + "一";
                case "Tuesday":
                    return Prefixes + "二";
                case "Wednesday":
                    return Prefixes + "三";
                case "Thursday":
                    return Prefixes + "四";
                case "Friday":
                    return Prefixes + "五";
                case "Saturday":
                    return Prefixes + "六";
                case "Sunday":
                    return Prefixes + "日";
                default:
                    return "错误日期";
            }
        }

        /// <summary>
        /// Appends str as one line to log\Log.txt under the current directory, creating the file if
        /// needed. Any failure, such as a missing log folder, returns false instead of throwing.
        /// </summary>
        public static bool WriteTxt(string str)
        {
            try
            {
                //创建文件 
                FileStream fs = new FileStream(Environment.CurrentDirectory + @"\log\Log.txt", FileMode.Append);
                StreamWriter sw = new StreamWriter(fs);
                //开始写入 
                sw.WriteLine(str);
                //清空缓冲区 
                sw.Flush();
                //关闭流 
                sw.Close();
                fs.Close();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
