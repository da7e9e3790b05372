/*
 * Holds application-wide settings in one lazily created shared instance: the database connection
 * string, printer names, report and mode flags, file paths, UI colours and a query filter
 * fragment. Callers get the instance through Create and then read or write its properties
 * directly, so every change is seen by all other holders of the instance. The connection string is
 * taken from Startup.connstr the first time it is read, unless a value was set before then.
 */
using System;

namespace DORVOLIO.Models.Restaurant
{
    public class GlobalValues
    {
        /// <summary>
        /// Stays null until the first Create call, which fills it; later calls return that same
        /// object.
        /// </summary>
        private static GlobalValues instance;
        private string? connectionString;

        /// <summary>
        /// Any caller gets the same instance whatever the propertyName argument is.
        /// </summary>
        public static GlobalValues Create([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            if (instance == null)
            {
                instance = new GlobalValues();
            }

            return instance;
        }
        public string ConnectionString
        {
            get
            {
                // The fallback value is stored on first read, so later changes to Startup.connstr
                // are not seen unless the setter is used. Setting null makes the next read fall
                // back again.
                connectionString = connectionString ?? DORVOLIO.Restaurant.Startup.connstr;
                return connectionString;
            }
            set
            {
                connectionString = value;
            }
        }
        public string CFG_Printer { get; set; }
        public string CFG_PrinterCook { get; set; }
        public string CFG_PrinterCookII { get; set; }
        public string CFG_PrinterBar { get; set; }
        public string CFG_PrinterInvoice { get; set; }
        public bool IsSelectCusGroup2 { get; set; } = false;
        public bool isOrderListOnlyApp { get; set; } = false;
        public bool isReportHistory { get; set; } = false;
        public bool isReportMounth { get; set; } = false;
        public bool isReportHistoryByDay { get; set; } = false;
        public int? EditCusGroup { get; set; }
        public bool flagForceRefreshProducts { get; set; } = false;
        public bool isAppVer { get; set; } = false;
        public bool isAdmin { get; set; } = false;
        public bool isReportBusy { get; set; } = false;
        public int ToolsbarWidth { get; set; }
        /// <summary>
        /// Starts at 1, meaning no scaling until another value is assigned.
        /// </summary>
        public double dpirate { get; set; } = 1;
        /// <summary>
        /// Built from the user temp folder, for example a temp path of C:\Temp gives
        /// C:\Temp\FreeRes.
        /// </summary>
        public string? AppTempPath { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "FreeRes");
        public string? AppPath { get; set; } = System.AppDomain.CurrentDomain.BaseDirectory;
        public string? AppPhotoPath { get; set; } = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Photo");
        public string? AppName { get; set; } = AppDomain.CurrentDomain.FriendlyName;
        public string serveraddr { get; set; } = "127.0.0.1";
        public string dbname { get; set; } = "res_data";
        public string Global_LastOrderID { get; set; } = "";
        public string Global_RePrintOrderID { get; set; } = "";
        public string Global_OrderID_SplitTicket { get; set; } = "";
        public string colorBtn { get; set; } = "#FFFFFF";
        public string colorBG { get; set; } = "#E8E8E8";
        public string colorWaring { get; set; } = "#EB5430";
        public string colorMenubar { get; set; } = "#424242";
        public string colorControl { get; set; } = "#EEEEF0";
        public string colorBtnBagth { get; set; } = "#FA6B45";
        /// <summary>
        /// A where clause kept as text with a space at each end, so it can be placed between other
        /// query text without extra spacing.
        /// </summary>
        public string selectCusGroup { get; set; } = " where CusGroup = 1 ";
        public string DeskSearch { get; set; } = "";
        public string AdminPW { get; set; } = "";


    }
}
