/*
 * Loads the program's settings once from an INI file through IniHelper and exposes them as
 * read-only static strings. The SQL Server connection string is assembled from the "Database"
 * section, and every other value is read verbatim from the "System" section. All backing fields
 * are static readonly initializers, so they run together, in declaration order, the first time any
 * member of the class is used. Later edits to the file are not seen until the process restarts.
 * Values are returned as raw strings, and no member parses or validates them.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace RalroTo
{
    class Global
    {
        /// <summary>
        /// Turns one INI section into a SqlConnectionStringBuilder result, so other sections with
        /// the same keys could describe further databases. Inside the class it is only called for
        /// the "Database" section.
        /// </summary>
        public static string BuildConnectionString(string dataname)
        {
            string DataSource = "";
            string InitialCatalog = "";
            string IntegratedSecurity = "";
            string UserID = "";
            string Password = "";

            // The INI key names differ from the builder's property names: "Database" feeds
            // InitialCatalog, "UseWinnt" feeds IntegratedSecurity and "PassWord" feeds Password.
            DataSource = IniHelper.IniReadvalue(dataname, "DataSource");
            InitialCatalog = IniHelper.IniReadvalue(dataname, "Database");
            IntegratedSecurity = IniHelper.IniReadvalue(dataname, "UseWinnt");

            UserID = IniHelper.IniReadvalue(dataname, "UserID");
            Password = IniHelper.IniReadvalue(dataname, "PassWord");

            SqlConnectionStringBuilder s = new SqlConnectionStringBuilder();
            s.DataSource = DataSource;
            s.InitialCatalog = InitialCatalog;
            // The comparison ignores case, so "true" or "True" switches integrated security on.
            // Any other text, such as "1", "yes" or an empty value, leaves it off.
            if (IntegratedSecurity.ToUpper().Equals("TRUE"))
                s.IntegratedSecurity = true;
            else
                s.IntegratedSecurity = false;
            // UserID and Password are copied whether or not integrated security is on, so they
            // also end up in the returned string.
            s.UserID = UserID;
            s.Password = Password;

            return s.ConnectionString;
        }
        /// <summary>
        /// Built during type initialization, so an exception here reaches the caller as a
        /// TypeInitializationException on its first access to any Global member, and the type stays
        /// unusable for the rest of the process.
        /// </summary>
        private static readonly string _SqlConnectionString = BuildConnectionString("Database");
        public static string SqlConnectionString
        {
            get
            {
                return _SqlConnectionString;
            }
        }
        /// <summary>
        /// Read as text, and nothing in this class checks that it is a well-formed URL.
        /// </summary>
        private static readonly string _ServiceUrl = IniHelper.IniReadvalue("System", "ServiceUrl");
        public static string ServiceUrl
        {
            get
            {
                return _ServiceUrl;
            }
        }

        /// <summary>
        /// The Report keys form one schedule group of Frequency, Date, Time, Timer and Day. The
        /// Client and CusReg groups below repeat the same five keys with their own prefixes.
        /// </summary>
        private static readonly string _ReportFrequency = IniHelper.IniReadvalue("System", "ReportFrequency");
        public static string ReportFrequency
        {
            get
            {
                return _ReportFrequency;
            }
        }
        private static readonly string _ReportDate = IniHelper.IniReadvalue("System", "ReportDate");
        public static string ReportDate
        {
            get
            {
                return _ReportDate;
            }
        }
        private static readonly string _ReportTime = IniHelper.IniReadvalue("System", "ReportTime");
        public static string ReportTime
        {
            get
            {
                return _ReportTime;
            }
        }
        private static readonly string _ReportTimer = IniHelper.IniReadvalue("System", "ReportTimer");
        public static string ReportTimer
        {
            get
            {
                return _ReportTimer;
            }
        }
        private static readonly string _ReportDay = IniHelper.IniReadvalue("System", "ReportDay");
        public static string ReportDay
        {
            get
            {
                return _ReportDay;
            }
        }

        private static readonly string _ClientFrequency = IniHelper.IniReadvalue("System", "ClientFrequency");
        public static string ClientFrequency
        {
            get
            {
                return _ClientFrequency;
            }
        }
        private static readonly string _ClientDate = IniHelper.IniReadvalue("System", "ClientDate");
        public static string ClientDate
        {
            get
            {
                return _ClientDate;
            }
        }
        private static readonly string _ClientTime = IniHelper.IniReadvalue("System", "ClientTime");
        public static string ClientTime
        {
            get
            {
                return _ClientTime;
            }
        }
        private static readonly string _ClientTimer = IniHelper.IniReadvalue("System", "ClientTimer");
        public static string ClientTimer
        {
            get
            {
                return _ClientTimer;
            }
        }
        private static readonly string _ClientDay = IniHelper.IniReadvalue("System", "ClientDay");
        public static string ClientDay
        {
            get
            {
                return _ClientDay;
            }
        }

        /// <summary>
        /// Unlike the Report, Client and CusReg groups, the Item group has no Day key, only
        /// Frequency, Date, Time and Timer.
        /// </summary>
        private static readonly string _ItemFrequency = IniHelper.IniReadvalue("System", "ItemFrequency");
        public static string ItemFrequency
        {
            get
            {
                return _ItemFrequency;
            }
        }
        private static readonly string _ItemDate = IniHelper.IniReadvalue("System", "ItemDate");
        public static string ItemDate
        {
            get
            {
                return _ItemDate;
            }
        }
        private static readonly string _ItemTime = IniHelper.IniReadvalue("System", "ItemTime");
        public static string ItemTime
        {
            get
            {
                return _ItemTime;
            }
        }
        private static readonly string _ItemTimer = IniHelper.IniReadvalue("System", "ItemTimer");
        public static string ItemTimer
        {
            get
            {
                return _ItemTimer;
            }
        }

        /// <summary>
        /// CusReg declares Day before Timer. Since these fields only read independent keys, their
        /// order does not change the values.
        /// </summary>
        private static readonly string _CusRegFrequency = IniHelper.IniReadvalue("System", "CusRegFrequency");
        public static string CusRegFrequency
        {
            get
            {
                return _CusRegFrequency;
            }
        }
        private static readonly string _CusRegDate = IniHelper.IniReadvalue("System", "CusRegDate");
        public static string CusRegDate
        {
            get
            {
                return _CusRegDate;
            }
        }
        private static readonly string _CusRegTime = IniHelper.IniReadvalue("System", "CusRegTime");
        public static string CusRegTime
        {
            get
            {
                return _CusRegTime;
            }
        }
        private static readonly string _CusRegDay = IniHelper.IniReadvalue("System", "CusRegDay");
        public static string CusRegDay
        {
            get
            {
                return _CusRegDay;
            }
        }
        private static readonly string _CusRegTimer = IniHelper.IniReadvalue("System", "CusRegTimer");
        public static string CusRegTimer
        {
            get
            {
                return _CusRegTimer;
            }
        }

        /// <summary>
        /// AuthenticationNo and AuthenticationCode are read as separate keys from the "System"
        /// section and are kept as they appear in the file.
        /// </summary>
        private static readonly string _AuthenticationNo = IniHelper.IniReadvalue("System", "AuthenticationNo");
        public static string AuthenticationNo
        {
            get
            {
                return _AuthenticationNo;
            }
        }
        private static readonly string _AuthenticationCode = IniHelper.IniReadvalue("System", "AuthenticationCode");
        public static string AuthenticationCode
        {
            get
            {
                return _AuthenticationCode;
            }
        }
        /// <summary>
        /// StartTime is kept as unparsed text like the schedule values, so each caller must do its
        /// own conversion.
        /// </summary>
        private static readonly string _StartTime = IniHelper.IniReadvalue("System", "StartTime");
        public static string StartTime
        {
            get
            {
                return _StartTime;
            }
        }
    }
}
