/*
 * Holds the restaurant service's test-print entry points, product queries and the order reports. A
 * fixed sample ticket goes either to cloud printing, to a print queue or straight to a named
 * printer. Product methods run FreeSql queries over ResProducts. LoadReport picks between current
 * orders and Orders_hitory, projects the rows into ResReport, and then runs GetFacturaInfo on each
 * row. It also collects electronic-invoice UUIDs, which feed the IVA breakdown.
 */
using DORVOLIO.Models.Dto;
using DORVOLIO.Models.Restaurant;
using DORVOLIO.Services;
using FreeSql;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DORVOLIO.Restaurant
{
    public partial class Rservice
    {
        /// <summary>
        /// Fixed sample ticket used by every test-print path below, with control sequences and text
        /// already laid out as the printer receives them.
        /// </summary>
        static readonly string testTicket = "\x1B@\x1B!\b\x1D!\x01\x1Ba\x01MESON EJEMPLO\r\n\x1Ba\0\x1B!\b\x1D!\0" +
                    "\x1Ba\x01================================================\r\n" +
                    "NIE:X12345678Y\r\n" +
                    "CALLE EJEMPLO 1 BAJO,VILLAEJEMPLO,00000\r\n" +
                    "Tel: 900000000\r\n" +
                    "Mesa : 4\r\n" +
                    "Tel: 4\r\n" +
                    "\r\n" +
                    "Fecha: 27/09/2023                               \r\n" +
                    "Factura : 54                                    \r\n" +
                    "\x1B!\0\x1Ba\0\r\n" +
                    "Can Descripcion                     Pre    Suma\r\n" + //--
                    "------------------------------------------------\r\n" +
                    "1   Tres arroz frito fresco(p) *三鲜  3.50  3.50\r\n" +
                    "3   鸡肉盖饭                          5.00 15.00\r\n" +
                    "2   炒丝瓜                            0.00  0.00\r\n" +
                    "2   炒蒲瓜                            0.00  0.00\r\n" +
                    "2   炒菜籽头                          5.50 11.00\r\n" +
                    "2   炒大白菜                          5.50 11.00\r\n" +
                    "1   清炒香菇菜                        4.50  4.50\r\n" +
                    "1   红烧茄子                          5.50  5.50\r\n" +
                    "------------------------------------------------\r\n" +
                    "\x1B!\0\x1D!\x01\x1Ba\x02\r\n" +
                    "TOTAL     50.50\r\n" +
                    "\x1Ba\0\x1Ba\x01\x1D!\0\r\n" +
                    "Tipo    Base    IVA    Total\r\n" +
                    "10%    45.91    4.59    50.50\r\n" +
                    "\r\n" +
                    "Gracias por su visita!\r\n" +
                    "Have a good day!\r\n" +
                    "Recargo de terraza ya salon inferio 10%\x1Bd\x04\x1DVA\x03";
        public async Task 云打印测试()
        {
            // Sends the same sample ticket through the cloud path instead of a local printer.
            await LazyCloudPrint(testTicket);
        }
        public string 打印测试(string printerName, bool enablePrintTaskList = false)
        {
            // Printer settings load lazily, so a test print works even if nothing has initialised
            // the configuration yet.
            if (G.CFG_Printer == null)
            {
                LazyInit();
            }
            if (enablePrintTaskList)
            {
                // The queue path does not send testTicket; it enqueues a job in the 账单2 format for
                // the printer. A return of 1 counts as success; any other count appends "[出错]" to
                // the message.
                var added = AddTaskList(null, EnumsRes.打印队列格式.账单2, printerName);
                return "使用打印队列 " + (added == 1 ? "" : "[出错]");
            }
            // Direct path: prints the sample ticket immediately and returns the printer routine's
            // string result, with the current time passed for both date arguments.
            return Printer_ESC_POS.PrintTicketEscpos(printerName, testTicket, DateTime.Now, DateTime.Now, true, "SPR-350", 42, 42, false, 0, null, "", false, false, false, false, false, false, 4);
        }
        public string 厨单测试()
        {
            // Kitchen, second-kitchen and bar tests only differ in which configured printer name
            // they pass; all use the direct path.
            return 打印测试(G.CFG_PrinterCook);
        }
        public string 厨单II测试()
        {
            return 打印测试(G.CFG_PrinterCookII);
        }
        public string 吧单测试()
        {
            return 打印测试(G.CFG_PrinterBar);
        }
        /// <summary>
        /// The A and B series tests are plain pass-throughs with the caller's printer name.
        /// </summary>
        public string A系列测试(string printerName)
        {
            return 打印测试(printerName);
        }
        public string B系列测试(string printerName)
        {
            return 打印测试(printerName);
        }
        public long NextProductCode
        {
            get
            {
                // The next code is the highest existing ProductID plus one, e.g. max 57 gives 58.
                return fsql.Select<ResProducts>().Max(a => a.ProductID) + 1;
            }
        }
        public long GetProductsCount(string parent = null)
        {
            // A null parent counts every product; otherwise only rows whose Parent matches
            // exactly.
            return fsql.Select<ResProducts>()
                .WhereIf(parent != null, a => a.Parent == parent)
                .Count();
        }
        public List<ResProducts> GetProductsSql(string sql)
        {
            // The caller's SQL replaces the query source, so its column set must still map onto
            // ResProducts.
            return fsql.Select<ResProducts>()
            .WithSql(sql)
                .ToList();
        }
        public List<ResProducts> GetProducts(bool enablePhoto, int? EditCategoryID, string search, bool searchWithPrix)
        {
            // Category is joined so ordering can use the category's PrintGroup and CategoryID.
            var products = fsql.Select<ResProducts>()
                .Include(a => a.resCategories)
                .WhereIf(EditCategoryID != null && EditCategoryID != -1, a => a.CategoryID == EditCategoryID)
                .WhereIf(!string.IsNullOrWhiteSpace(search) && !searchWithPrix, a => a.UserCode.Contains(search) || a.ProductName.Contains(search) || a.ProductName2.Contains(search))
                .WhereIf(!string.IsNullOrWhiteSpace(search) & searchWithPrix, a => a.UserCode.StartsWith(search) || a.ProductName.StartsWith(search) || a.ProductName2.StartsWith(search))
                .OrderBy(a => a.resCategories.PrintGroup)
                .OrderBy(a => a.resCategories.CategoryID)

                .OrderBy(a => a.UserCode.Length)
                .OrderBy(a => a.UserCode)
                .ToList();

            if (!enablePhoto)
            {
                // Pictures are blanked only on the returned objects, not in the database.
                products.ForEach(a => { a.Picture = ""; });
            }
            return products;
        }
        public long ProductCount()
        {
            return fsql.Select<ResProducts>()
                .Count();
        }
        public long DeleteProduct(int ProductID)
        {
            return fsql.Delete<ResProducts>()
                .Where(a => a.ProductID == ProductID)
                .ExecuteAffrows();
        }
        public long AddProduct(ResProducts item)
        {
            return fsql.Insert(item)
                .ExecuteAffrows();
        }
        public long EditProduct(ResProducts item)
        {
            // SetSource updates the row matched by the item's primary key with the item's values.
            return fsql.Update<ResProducts>()
                .SetSource(item)
                .ExecuteAffrows();
        }
        public List<ResProducts> ProductUnitsOnOrder()
        {
            return fsql.Select<ResProducts>()
                .Include(a => a.resCategories)
                .Where(a => (a.UnitsOnOrder ?? 0) > 0)
                .OrderByDescending(a => a.UnitsOnOrder)
                .ToList();
        }
        public List<ResProducts> ProductUnitsOnOrderByCategory()
        {
            return fsql.Select<ResProducts>()
                .Include(a => a.resCategories)
                .Where(a => (a.UnitsOnOrder ?? 0) > 0)
                .OrderBy(a => a.resCategories.CategoryName)
                .OrderByDescending(a => a.UnitsOnOrder ?? 0)
                .ToList();
        }

        public ResReportFull LoadReport(ReportOptions options = null)
        {
            if (options == null)
            {
                // With no options the shared Startup.Options object is used, so the status rewrite
                // below changes that shared instance.
                options = Startup.Options;
            }
            // Normalises the status before querying. Repeating it is harmless because each
            // normalised value maps to itself, e.g. "Pagado" becomes "已结账" and stays "已结账".
            options.Status = TransStatus(options.Status);

            if (options.IsReportHistory)
            {
                // The out list holds the e-invoice UUIDs that feed 处理IvaDetalles; the report type
                // follows the by-day or by-month choice.
                var reports = LoadReportHistory(out var iva, options);
                return new ResReportFull()
                {
                    ResReport = reports,
                    ResReportTotal = [ReportTotal(reports)],
                    报表类型 = options.IsReportHistoryByDay ? 报表类型.日账 : 报表类型.月账,
                    IvaDetalles = 处理IvaDetalles(iva)
                };
            }
            else
            {
                // Current orders are always reported with the 订单 type, whatever date range was
                // used.
                var reports = LoadReportDay(out var iva, options);
                return new ResReportFull()
                {
                    ResReport = reports,
                    ResReportTotal = [ReportTotal(reports)],
                    报表类型 = 报表类型.订单,
                    IvaDetalles = 处理IvaDetalles(iva)
                };
            }
        }
        public static string TransStatus(string status)
        {
            // Spanish and Chinese labels map to one stored status. Null or an unknown label falls
            // to the default, so it reports settled orders.
            switch (status)
            {
                case "Pagado": return "已结账";
                case "Pagando": case "结账中": return "结账中";
                case "En servicio": case "服务中": return "服务中";
                case "Borrado": case "注销": return "注销";
                default:
                    return "已结账";
            }
        }
        public List<ResReport> LoadReportDay(out List<string> ListEInvoiceUUID, ReportOptions options = null)
        {
            if (options == null)
            {
                options = Startup.Options;
            }
            // Date scope: one day if OrderDate1 is set and IsReportMounth is false, that calendar
            // month if it is true, and today if no date is given.
            var reports = fsql.Select<ResOrders>()
                .WhereIf(options.OrderDate1 != null && options.IsReportMounth == false, a => a.OrderDate.Value.Date == options.OrderDate1.Value.Date)
                .WhereIf(options.OrderDate1 != null && options.IsReportMounth == true, a => a.OrderDate.Value.Month == options.OrderDate1.Value.Month && a.OrderDate.Value.Year == options.OrderDate1.Value.Year)
                .WhereIf(options.OrderDate1 == null, a => a.OrderDate.Value.Date == DateTime.Now.Date)
                .WhereIf(options.IsOrderListOnlyApp == true, a => a.CustomerID.Length > 3)
                .Where(a => a.Status == options.Status)
                .ToList(a => new ResReport()
                {
                    CustomerID = a.CustomerID,
                    ShipCity = a.ShipCity,
                    OrderID = a.OrderID,
                    InvoiceLabel = a.InvoiceLabel,
                    FacturaID = a.FacturaID,
                    OrderDate = a.OrderDate,
                    RequiredDate = a.RequiredDate.Value,
                    Status = a.Status,
                    Cash = a.Cash ?? 0,
                    VISA = a.VISA ?? 0,
                    PayOthers = a.PayOthers ?? 0,
                    Vouchers = a.Vouchers ?? 0,
                    SubTotal = a.SubTotal ?? 0,
                    HisTotal = a.HisTotal ?? 0,

                    EInvoiceUUID=a.EInvoiceUUID,
                    EInvoiceNote=a.EInvoiceNote,
                    EInvoiceNumber = a.EInvoiceNumber,
                    txtInvoice=a.txtInvoice,
                });
            reports.ForEach(GetFacturaInfo);
            // Null, empty and "0" UUIDs are left out of the list.
            ListEInvoiceUUID = reports
                .Where(a=>!string.IsNullOrEmpty(a.EInvoiceUUID) && a.EInvoiceUUID!="0")
                .Select(a=>a.EInvoiceUUID)
                .ToList();
            return reports;
        }

        /// <summary>
        /// 历史报表: 按日或按月, 来自 Orders_hitory
        /// </summary>
        public List<ResReport> LoadReportHistory(out List<string> ListEInvoiceUUID, ReportOptions options = null)
        {
            // History ignores the status filter and labels every row as settled; a missing date
            // means today.
            options ??= Startup.Options;
            var day = options.OrderDate1 ?? DateTime.Now.Date;
            var reports = fsql.Select<Orders_hitory>()
                .WhereIf(options.IsReportHistoryByDay, a => a.OrderDate.Value.Date == day.Date)
                .WhereIf(!options.IsReportHistoryByDay, a => a.OrderDate.Value.Month == day.Month && a.OrderDate.Value.Year == day.Year)
                .WhereIf(options.IsOrderListOnlyApp == true, a => a.CustomerID.Length > 3)
                .OrderBy(a => a.OrderID)
                .ToList(a => new ResReport()
                {
                    CustomerID = a.CustomerID,
                    OrderID = a.OrderID,
                    FacturaID = a.FacturaID,
                    OrderDate = a.OrderDate,
                    RequiredDate = a.RequiredDate,
                    Status = "已结账",
                    Cash = a.Cash ?? 0,
                    VISA = a.VISA ?? 0,
                    PayOthers = a.PayOthers ?? 0,
                    Vouchers = a.Vouchers ?? 0,
                    SubTotal = a.SubTotal ?? 0,
                    HisTotal = a.SubTotal ?? 0,
                    EInvoiceUUID = a.EInvoiceUUID,
                    EInvoiceNote = a.EInvoiceNote,
                    EInvoiceNumber = a.EInvoiceNumber,
                    txtInvoice = a.txtInvoice,
                });
            reports.ForEach(GetFacturaInfo);
            ListEInvoiceUUID = reports
                .Where(a => !string.IsNullOrEmpty(a.EInvoiceUUID) && a.EInvoiceUUID != "0")
                .Select(a => a.EInvoiceUUID)
                .ToList();
            return reports;
        }

        /// <summary>
        /// Turns a "name:number" invoice text into a display title and a two-line text. For example
        /// "Bar Sol:B123" gives InvoiceTitle "-&gt;Bar Sol (NIF B123)" and txtInvoice "Bar Sol" and
        /// "B123" on separate lines.
        /// </summary>
        void GetFacturaInfo(ResReport report)
        {
            if (!string.IsNullOrWhiteSpace(report.txtInvoice) && report.txtInvoice.Contains(':'))
            {
                // Only the first two colon-separated parts form the title. The replace on the next
                // line turns every colon into a line break, so "a:b:c" becomes three lines.
                report.InvoiceTitle = $"->{report.txtInvoice?.Split(':')[0]} (NIF {report.txtInvoice?.Split(':')[1]})";
                report.txtInvoice = report.txtInvoice?.Replace(":", Environment.NewLine);
            }
        }
    }
}
