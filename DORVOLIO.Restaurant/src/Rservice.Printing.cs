/*
 * Builds plain-text receipts and daily reports for a point-of-sale printer. Every line is padded
 * to the printer's character width, and the result goes either to a preview callback or, in
 * sections, to Printer_ESC_POS.PrnTicket. PrintIt is the entry point: it checks the order and
 * loads its remark, then either queues a print task or dispatches by PrintType to the receipt,
 * archived-receipt, numbering or day-report builders. PrintoneHistory and PrintDayReport follow
 * the same steps: 选择打印机 picks the printer, its label and width; 小票抬头 and 抬头客户资料 build the header;
 * a fixed-column body follows; 票脚 adds the remark and advert lines. The bool PrintAuto writes
 * invoice (FacturaID) or delivery-note (AlbaranID) numbers for an order straight into the
 * database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using DORVOLIO.Model;
using DORVOLIO.Models;
using DORVOLIO.Models.Dto;
using DORVOLIO.Models.Restaurant;
using DORVOLIO.Services;
using FreeSql;
using static DORVOLIO.EnumsRes;


namespace DORVOLIO.Restaurant
{
    public partial class Rservice
    {
        #region printone
        /// <summary>
        /// orderID:在取消结账时，orderID为请求原始单号
        /// </summary>
        public string PrintoneHistory(int orderID, PrintType prntype, PrintOptions options, bool forceEInvoice,
            Func<string, string, string, bool> 打印预览)
        {
            // Loads the archived order. Its FacturaID, when present, becomes the invoice string,
            // which later decides the dedicated printer, the heading and the tax footer.
            Orders_hitory order = GetTicketHitory(options.OrderID);
            string invoice = order.FacturaID?.ToString() ?? "";
            string invoiceIINumber = "";
            string eInvoiceUrl = "";
            string eInvoiceUUID = "";
            string eInvoiceText = "";

            if (GetConfigBool(ConfigKey.IsInvoiceII))
            {
                // Looks in Orders_hitory for a row whose FacturaID equals options.OrderID and
                // whose InvoiceLabel is non-empty. Any non-empty scalar result later selects the
                // PrnInvoiceII heading.
                invoiceIINumber =
                    $"SELECT FacturaID  FROM Orders_hitory where FacturaID={options.OrderID} and FacturaID>0 and LENGTH(InvoiceLabel)>0";
                invoiceIINumber = QueryScalar(invoiceIINumber);
            }

            if (!string.IsNullOrEmpty(S.TicketBAICode))
            {
                // 处理票号 fills the e-invoice text, URL and UUID by reference. A non-empty URL later
                // blanks the date and heading lines and replaces the footer with a QR block.
                处理票号(ref eInvoiceText, order.OrderID, ref eInvoiceUrl, ref eInvoiceUUID);
            }

            //=== 18316防止从数据库服务端读取打印机名有问题 =================
            string Printer = G.CFG_Printer;
            string PrintTypeStr = "";
            // 48 columns is only the starting width. 选择打印机 may override it from the printer name
            // or halve it for kitchen and bar types, and it switches to CFG_PrinterInvoice only
            // when the order has an invoice number and that setting is non-empty.
            int
                PrinterLineWords =
                    48; // EPSON, POS-80, AURES, Bixolon and probably 80% of printers. Widely used for store receipt.

            //*=== 18316防止从数据库服务端读取打印机名有问题 =================
            // 选择打印机:变量 ==============================================
            选择打印机(prntype, (invoice.Length > 0 && G.CFG_PrinterInvoice.Length > 0), ref PrintTypeStr, ref Printer,
                ref PrinterLineWords);


            // Full-width separators. At 48 columns each one is 48 '=' or '-' characters plus a
            // newline, and all column maths below assumes fixed-width text.
            string borderLet = "=".PadRight(PrinterLineWords, '=') + Environment.NewLine;
            string borderLet2 = "-".PadRight(PrinterLineWords, '-') + Environment.NewLine;
            //* 图片 =================================================
            string NVlogoOUT = "";
            string? companyOUT = null;
            string? head_OUT = null;
            string? TaxOut = null;
            string? TelOut = null;
            // 小票抬头
            if (options.PrnTicketFootNvLogo)
            {
                // Prepends the stored-logo command when the NV-logo option is set. This logo
                // string ends up as the first section handed to the printer.
                NVlogoOUT = DORVOLIO.Services.Printer_ESC_POS.PrnNVlogo(NVlogoOUT) + Environment.NewLine;
            }

            // Both trailing arguments are null here. So only the PrnHeader branch or options.Head2
            // can fill the company text; the WeChat fallbacks in 小票抬头 cannot fire.
            小票抬头(options, ref NVlogoOUT, ref companyOUT, TaxOut, TelOut);
            // Passing true makes 抬头客户资料 read ShipCustomerID from Orders_hitory instead of the live
            // Orders table.
            抬头客户资料(options, borderLet2, ref companyOUT, true);


            try
            {
                string InvoiceInfo = order.txtInvoice;
                // txtInvoice is read as colon-separated fields 0 to 5. For example "N:C:D:T:P:Z"
                // gives the lines "  N", "  CIF: C", "  D   ZT" and "  Tlf: P". With fewer than
                // six fields the indexing throws, the empty catch swallows it, and
                // options.InvoiceInfo keeps the caller's value.
                if (!string.IsNullOrWhiteSpace(InvoiceInfo) && InvoiceInfo.Contains(":"))
                {
                    string[] arrInvoice = InvoiceInfo.Split(':');
                    options.InvoiceInfo = "Cliente: " + "\r\n" + "  "
                                                       + arrInvoice[0]
                                                       + "\r\n" + "  CIF: " + arrInvoice[1]
                                                       + "\r\n" + "  " + arrInvoice[2] + "   " +
                                                       arrInvoice[5] + arrInvoice[3]
                                                       + "\r\n" + "  Tlf: " + arrInvoice[4]
                                                       + "\r\n";
                }
            }
            catch
            {
            }


            // PadRight on a null string would throw, so a missing company block becomes empty
            // first.
            if (companyOUT == null)
            {
                companyOUT = "";
            }


            // PadRight measures the whole multi-line block. It only adds spaces when the block is
            // shorter than one line, and then adds a blank line.
            companyOUT = companyOUT.PadRight(PrinterLineWords, ' ') + Environment.NewLine + Environment.NewLine;

            // Requires OrderDate to be set; .Value throws on null. The date is taken from the
            // archived order, not from the current time.
            string head2_OUT = GetConfig(ConfigKey.PrnDate) + order.OrderDate.Value.ToString("dd/MM/yyyy");
            head2_OUT = head2_OUT.PadRight(PrinterLineWords, ' ') + Environment.NewLine;
            // Heading precedence: explicit options.Head, then e-invoice (which clears both date
            // and heading), then second-series invoice, then normal invoice, else the order
            // number. For example, with no Head, no URL, no second-series result, no InvoiceInfo
            // and FacturaID 57, the heading is PrnInvoice followed by "57".
            if (options.Head != null)
            {
                head_OUT = options.Head;
            }
            else if (eInvoiceUrl != null && eInvoiceUrl.Length > 0)
            {
                head2_OUT = "";
                head_OUT = "";
            }
            else if (invoiceIINumber?.Length > 0 || !string.IsNullOrWhiteSpace(options.InvoiceInfo))
            {
                head_OUT = GetConfig(ConfigKey.PrnInvoiceII) + invoice;
            }
            else if (invoice.Length > 0)
            {
                head_OUT = GetConfig(ConfigKey.PrnInvoice) + invoice;
            }
            else
            {
                head_OUT = GetConfig(ConfigKey.PrnOrder) + options.OrderID;
            }

            head_OUT = head_OUT?.PadRight(PrinterLineWords, ' ') + Environment.NewLine;


            // The logo section prints before the top border. Turning off isPrintPrnhead2 blanks
            // both the logo and the company block, leaving only the date and heading under the
            // border.
            string ECPOSHEAD2 = NVlogoOUT;
            //若不打印按键KEY2
            if (!GetConfigBool(ConfigKey.isPrintPrnhead2))
            {
                ECPOSHEAD2 = "";
                companyOUT = "";
            }

            // 头信息串联 head
            string ECPOSHEAD = borderLet;

            ECPOSHEAD += companyOUT; //客户信息（到这为止）：column 0..PrinterLineWords-
            ECPOSHEAD += head2_OUT;
            ECPOSHEAD += head_OUT;
            //FacturaID、AlbaranID、OrderID
            if (!string.IsNullOrWhiteSpace(options.InvoiceInfo))
            {
                // The customer block appears between dashed separators when present, whether the
                // caller supplied it or it was built from txtInvoice above.
                ECPOSHEAD = ECPOSHEAD + borderLet2 + options.InvoiceInfo + borderLet2 + Environment.NewLine;
            }

            //输出顾客订单
            string body = "";
            char space = ' ';
            //输出 定单明细行1-Titles
            int netLineWords = PrinterLineWords - 4 - 6 - 6;
            // Column titles: 4 for quantity, the product column takes the width minus 16 (32 at 48
            // columns), then 5 for the unit title and 6 for the amount title.
            body += GetConfig(ConfigKey.PrnQTY).PadRight(4, space);
            body += GetConfig(ConfigKey.PrnProduct).PadRight(netLineWords, space);
            body += GetConfig(ConfigKey.PrnUnit).PadRight(5, space);
            body += GetConfig(ConfigKey.PrnAmount).PadLeft(6, space);
            body += Environment.NewLine;
            // 输出行分隔符 '------
            body += borderLet2;


            //查询结果资料集处理
            List<Orders_hitory_Details> items = GetTicketDetailsHitory(options.OrderID);
            // Each row: quantity with no decimals, the name fitted to the product column, then
            // unit price and line total right-aligned in 6 columns. PadLeft never truncates, so a
            // value such as 1,234.50 makes the row wider than the paper.
            foreach (Orders_hitory_Details detail in items)
            {
                //显示输出 行资料
                body += detail.Quantity.ToString("F0").PadRight(4, space);
                //去除产品名称中 * 编号
                if (detail.ProductName.Contains("*"))
                {
                    // GetNamePart takes part 0 when ReceiptEs is set, otherwise part 1 when
                    // ReceiptCh is set; with neither flag the full name is kept. The loaded detail
                    // object is changed in place.
                    if (GetConfigBool(ConfigKey.ReceiptEs))
                    {
                        detail.ProductName = GetNamePart(detail.ProductName, 0);
                    }
                    else if (GetConfigBool(ConfigKey.ReceiptCh))
                    {
                        detail.ProductName = GetNamePart(detail.ProductName, 1);
                    }
                }

                //中文处理
                int chnLength = Encoding.Default.GetByteCount(detail.ProductName);
                // Width is counted in bytes of Encoding.Default rather than in characters, so
                // multi-byte characters take more than one column of the budget.
                if (chnLength > netLineWords)
                {
                    // When too long, only the first netLineWords bytes are decoded, which can cut
                    // a character in half. Any '?' characters in the result are then turned into
                    // spaces.
                    char[] CharText = Encoding.Default.GetChars(Encoding.Default.GetBytes(detail.ProductName), 0,
                        netLineWords);
                    detail.ProductName = new string(CharText);
                    detail.ProductName = detail.ProductName.Replace("?", " ");
                }
                else
                {
                    string padding = " ";
                    try
                    {
                        // Padding starts as one space and PadRight sets its total length. With a
                        // 32-column field, a 30-byte name gets 2 spaces, but a 32-byte name still
                        // gets the initial single space.
                        padding = padding.PadRight(netLineWords - chnLength, space);
                    }
                    catch
                    {
                        try
                        {
                            padding = padding.PadRight(netLineWords - chnLength, space);
                        }
                        catch
                        {
                        }
                    }

                    detail.ProductName = detail.ProductName + padding;
                }

                body += detail.ProductName;
                body += detail.UnitPrice.ToString("N2").PadLeft(6, space);
                body += detail.Total.ToString("N2").PadLeft(6, space);
                body += Environment.NewLine;
            }


            // 输出 明细合计
            body += borderLet2;


            //foot
            string outFooter = string.IsNullOrWhiteSpace(PrintTypeStr)
                ? ""
                : "Impresion：" + PrintTypeStr + Environment.NewLine
                  + options.Remark;


            try
            {
                // Footer choice. The e-invoice form prints the UUID plus a QR code of the URL
                // (size 7, level L, model 2) and replaces the print-type line. Otherwise a tax
                // breakdown from 单据税率 is used when the detail-tax flag is on or the order has an
                // invoice. Any exception keeps the earlier footer.
                if (eInvoiceUrl != null && eInvoiceUrl.Length > 0)
                {
                    eInvoiceText = eInvoiceText + eInvoiceUUID + "\r\n";
                    eInvoiceText = eInvoiceText + Printer_ESC_POS.QrCode(eInvoiceUrl, 7, Printer_ESC_POS.QR_ECLEVEL_L, Printer_ESC_POS.QR_MODEL_2) + "\r\n\r\n";


                    outFooter = eInvoiceText;
                }
                else if (GetConfigBool(ConfigKey.isPrintDetailstaxType) ||
                         invoice.Length > 0)
                {
                    outFooter = 单据税率(items);
                }
            }
            catch
            {
            }

            // 票脚 appends the remark and up to three advert lines. The print-type footer already
            // includes options.Remark, so in that case the remark appears twice.
            outFooter = 票脚(options, outFooter);

            // Prints the stored SubTotal, or 0.00 when it is null; the total is not summed from
            // the detail lines.
            decimal outTotal = order.SubTotal ?? 0;

            string PaidInfo =
                $"{GetConfig(ConfigKey.PrnTotal)}{outTotal:N2}{Environment.NewLine}";
            if (GetConfigBool(ConfigKey.isprnOrderDoneNo))
            {
                var OrderID_Str = order.OrderID.ToString();
                try
                {

                    // Pickup number is the last three digits of the order ID: 12345 prints "345",
                    // while 42 prints "42". The catch prints the full ID if the substring step
                    // fails.
                    PaidInfo +=
                          Environment.NewLine + GetConfig(ConfigKey.PrnOrderDoneNo) + " : " + (OrderID_Str.Length > 3 ? OrderID_Str.Substring(OrderID_Str.Length - 3, 3):OrderID_Str) +
                        Environment.NewLine;
                }
                catch { 
                PaidInfo +=
                          Environment.NewLine + GetConfig(ConfigKey.PrnOrderDoneNo) + " : " + OrderID_Str  +
                        Environment.NewLine;
                }
            }

            // The preview text joins the same five sections that PrnTicket receives, in the same
            // order.
            var Output = $"{ECPOSHEAD2}{ECPOSHEAD}{body}{PaidInfo + Environment.NewLine}{outFooter}";

            // A true return from the callback means preview only: the text is returned and nothing
            // is sent to the printer. The callback gets the text, the print-type label and null.
            if (打印预览(Output, PrintTypeStr, null))
            {
                return Output;
            }

            Printer_ESC_POS.PrnTicket(this, ECPOSHEAD2, ECPOSHEAD, body, PaidInfo, outFooter, Printer,
                "9100", true, true, false);
            return Output;
        }


        /// <summary>
        /// Appends customer lines to head2 only when CompanyName is non-empty, and also returns
        /// head2. It requires options.Remark to be non-null, because Contains is called on it. When
        /// ShipType is still blank, it defaults to "takeaway" or "inside" according to the branch
        /// taken.
        /// </summary>
        private string 抬头客户资料(PrintOptions options, string separator, ref string head2, bool fromHistory = false)
        {
            //客户资料（老行 18178）==============================
            if (options.CustomerInfo?.CompanyName != null)
            {
                if (options.CustomerInfo?.CompanyName.Length > 0)
                {
                    // fromHistory decides which table holds the order's ShipCustomerID. A NULL
                    // ShipCustomerID reads as "0", meaning the order has no delivery customer.
                    var ordersTable = fromHistory == true ? "Orders_hitory" : "Orders";
                    string soShipCustomerID =
                        $"SELECT case when ShipCustomerID is null then '0' else ShipCustomerID end  FROM {ordersTable} where OrderID={options.OrderID}";
                    soShipCustomerID = QueryScalar(soShipCustomerID);
                    // Phone matching only applies when IsShipTelCheck is on. It compares the phone
                    // length, not its digits, against MiniFaceShipTel.
                    bool isShipTel =
                        GetConfigBool(ConfigKey.IsShipTelCheck) &&
                        options.CustomerInfo?.Phone?.Length == GetConfigInt(ConfigKey.MiniFaceShipTel);
                    //检查是否堂食
                    bool ExternalDelivery = options.Remark.Contains("Forma: 外 卖") ||
                                            options.Remark.Contains("Forma: TakeAway") ||
                                            options.Remark.Contains("Forma: Para llevar");
                    // A delivery heading needs a ship customer and either a matching phone length
                    // or a take-away marker in the remark. Only this branch puts the dashed
                    // separator before the heading.
                    if (
                        soShipCustomerID != "0"
                        &&
                        (isShipTel
                         ||
                         ExternalDelivery))
                    {
                        head2 = head2 + Environment.NewLine +
                                         separator + GetConfig(ConfigKey.PrnDelivery) + options.CustomerInfo.CompanyName +
                                         Environment.NewLine;
                        if (string.IsNullOrWhiteSpace(options.ShipType))
                        {
                            options.ShipType = "takeaway";
                        }
                    }
                    else
                    {
                        head2 = head2 + Environment.NewLine +
                                         GetConfig(ConfigKey.PrnCustomer) + options.CustomerInfo.CompanyName +
                                         Environment.NewLine;
                        if (string.IsNullOrWhiteSpace(options.ShipType))
                        {
                            options.ShipType = "inside";
                        }
                    }

                    // Adds the address fields and skips blank ones. For example, Address X, City
                    // Y, PostalCode Z, Phone P and PrnSep "/" give "X,Y,Z", a newline, then "/P".
                    head2 = 读取抬头信息(options.CustomerInfo.Address, head2);
                    head2 = 读取抬头信息(options.CustomerInfo.City, head2, false, ",");
                    head2 = 读取抬头信息(options.CustomerInfo.PostalCode, head2, true, ",");
                    head2 = 读取抬头信息(options.CustomerInfo.Phone, head2, false, GetConfig(ConfigKey.PrnSep));
                }
            }

            return head2;
        }

        /// <summary>
        /// Turns formatted printer output back into readable text. The multi-byte sequences are
        /// removed before single NUL, ESC, DLE and GS characters, because once those characters are
        /// gone the longer sequences no longer match. The final step also removes every '!' in
        /// ordinary text.
        /// </summary>
        public string RemovePrinterCommands(string commands)
        {
            var reset = Printer_ESC_POS.ESC + "@"; //打印机重置 
            var gs = Printer_ESC_POS.GS;
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            commands = commands.Replace(reset, "")
                .Replace(asciiEncoding.GetString(new byte[] { 28, 112, 1, 0 }), "")
                .Replace(gs + "\x0021" + (char)3, "")
                .Replace(Printer_ESC_POS.SetFontSize("", 0), "")
                .Replace(gs + "H2" + gs + "k" + Printer_ESC_POS.Chr(Printer_ESC_POS.BARCODE_CODE128) + "{" + "B", "")
                .Replace(Printer_ESC_POS.NUL, "").Replace(Printer_ESC_POS.ESC, "").Replace(Printer_ESC_POS.DLE, "")
                .Replace(Printer_ESC_POS.GS, "")
                .Replace(((char)1).ToString(), "")
                .Replace("!", "");
            return commands;
        }


        /// <summary>
        /// Appends the remark with no newline, then each non-blank advert line on its own line in
        /// order 1, 2, 3.
        /// </summary>
        private string 票脚(PrintOptions options, string foot)
        {
            foot += options.Remark;


            if (!string.IsNullOrWhiteSpace(GetConfig(ConfigKey.PrnAdvert)))
            {
                foot = foot + Environment.NewLine + GetConfig(ConfigKey.PrnAdvert);
            }

            if (!string.IsNullOrWhiteSpace(GetConfig(ConfigKey.PrnAdvert2)))
            {
                foot = foot + Environment.NewLine + GetConfig(ConfigKey.PrnAdvert2);
            }

            if (!string.IsNullOrWhiteSpace(GetConfig(ConfigKey.PrnAdvert3)))
            {
                foot = foot + Environment.NewLine + GetConfig(ConfigKey.PrnAdvert3);
            }

            return foot;
        }

        /// <summary>
        /// With PrnHeader configured, the header goes into the logo section, followed by
        /// CompanyName2 on its own line. The company text is built from title, address, tax,
        /// parish, county, telephone and web settings. Otherwise it falls back to options.Head2,
        /// then to a WeChat line from companyOUT or TelOUT.
        /// </summary>
        private void 小票抬头(PrintOptions options, ref string LogoOUT, ref string head2, string companyOUT,
            string TelOUT)
        {
            if (!string.IsNullOrWhiteSpace(GetConfig(ConfigKey.PrnHeader)))
            {
                LogoOUT = LogoOUT + GetConfig(ConfigKey.PrnHeader) + Environment.NewLine;
                LogoOUT = 读取抬头信息(options.CompanyName2, LogoOUT, true);
                head2 = 读取抬头信息(GetConfig(ConfigKey.PrnTitle), head2);
                head2 = 读取抬头信息(GetConfig(ConfigKey.PrnDir), head2, true);
                head2 = 读取抬头信息(GetConfig(ConfigKey.PrnTax), head2);
                head2 = 读取抬头信息(GetConfig(ConfigKey.PrnParish), head2, false, ",");
                head2 = 读取抬头信息(GetConfig(ConfigKey.PrnCounty), head2, false, ",");
                // The telephone starts on a new line. For example, PrnTel T and PrnWeb W add a
                // newline, "Tel: T" and then "  Wechat: W".
                head2 = 读取抬头信息(GetConfig(ConfigKey.PrnTel), head2, false,
                    Environment.NewLine + "Tel: ");
                head2 = 读取抬头信息(GetConfig(ConfigKey.PrnWeb), head2, false,
                    "  Wechat: ");
            }
            else if (options.Head2 != null)
            {
                head2 = options.Head2;
            }
            else if (companyOUT != null && TelOUT == null)
            {
                head2 = "WeChat: " + companyOUT;
            }
            else if (TelOUT != null)
            {
                head2 = "WeChat: " + TelOUT;
            }
        }

        /// <summary>
        /// Appends attText, the item and an optional newline only when the item is non-blank. A
        /// blank item adds nothing, not even its separator, and head is returned unchanged.
        /// </summary>
        private string 读取抬头信息(string item, string head, bool CRLF = false,
            string attText = "")
        {
            if (!string.IsNullOrWhiteSpace(item))
            {
                head = head + attText + item + (CRLF ? Environment.NewLine : "");
            }

            return head;
        }



        #endregion


        /// <summary>
        /// Lists settled orders ("已结账") for one day, with one row per order giving date, invoice
        /// number and subtotal, followed by totals. The filter flags are copied from the global
        /// report settings into ReportOptions.
        /// </summary>
        public string PrintDayReport(PrintType prntype, PrintOptions options, DateTime orderDate1,
            Func<string, string, string, bool> 打印预览)
        {
            ReportOptions _ReportOptions = new ReportOptions()
            {
                Status = "已结账",
                OrderDate1 = orderDate1,
                OrderDate2 = "",

                IsOrderListOnlyApp = G.isOrderListOnlyApp,
                IsReportMounth = G.isReportMounth,
                IsReportHistory = G.isReportHistory,
                IsReportHistoryByDay = G.isReportHistoryByDay
            };

            // 查询集合
            ResReportFull ResReportFull = LoadReport(_ReportOptions)!;

            string Output;
            string PrintTypeStr = "";
            //=== 18316防止从数据库服务端读取打印机名有问题 =================
            string Printer = G.CFG_Printer;
            int PrinterLineWords = 48;
            // The day report always uses the printer for its own type and never the dedicated
            // invoice printer.
            选择打印机(prntype, false, ref PrintTypeStr, ref Printer, ref PrinterLineWords);

            string borderLet = "=".PadRight(PrinterLineWords, '=') + Environment.NewLine;
            string borderLet2 = "-".PadRight(PrinterLineWords, '-') + Environment.NewLine;
            string head_OUT = "";
            string head2_OUT = "";
            string head = "";
            string TaxOUT = "";
            string TelOUT = "";
            // TaxOUT and TelOUT are empty but not null here. Without PrnHeader or options.Head2,
            // the company text therefore becomes "WeChat: " with nothing after it.
            小票抬头(options, ref head_OUT, ref head2_OUT, TaxOUT, TelOUT);


            // Stamps the time of printing, not the report date passed as orderDate1.
            string dateLine = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
            head2_OUT = head2_OUT.PadRight(PrinterLineWords, ' ') + Environment.NewLine + Environment.NewLine;
            dateLine = "Fecha: " + dateLine;
            dateLine = dateLine.PadRight(PrinterLineWords, ' ') + Environment.NewLine;
            if (options.Head != null)
            {
                head = options.Head;
            }

            head = head.PadRight(PrinterLineWords, ' ') + Environment.NewLine;
            string PrinterHead1 = head_OUT;
            string headLines = borderLet;
            headLines += head2_OUT;
            headLines += dateLine;
            headLines += head;
            if (!string.IsNullOrWhiteSpace(options.InvoiceInfo))
            {
                headLines = headLines + borderLet2 + options.InvoiceInfo +
                       borderLet2 + Environment.NewLine;
            }

            string body = "";
            char space = ' ';
            // Columns: 23 for the date, 10 for the subtotal, and the invoice column takes the rest
            // (15 at 48 columns).
            int netLineWords = PrinterLineWords - 23 - 10;
            body += "Fecha ".PadRight(23, space);
            body += "Factura ".PadRight(netLineWords, space);
            body += "Subtotal".PadLeft(10, space);
            body += Environment.NewLine;
            body += borderLet2;
            foreach (var res in ResReportFull.ResReport)
            {
                body += res.OrderDateStrES.PadRight(23, space);
                //* 发票或单号
                string? invoiceNumber = !string.IsNullOrWhiteSpace(res.EInvoiceNumber)
                    ? res.EInvoiceNumber
                    : res.FacturaID?.ToString() ?? "";
                //中文处理
                int chnLength = Encoding.Default.GetByteCount(invoiceNumber);
                // The e-invoice number is preferred over FacturaID, and orders with neither show a
                // blank column. The byte-width fitting works the same way as for product names on
                // the receipt.
                if (chnLength > netLineWords)
                {
                    char[] CharText = Encoding.Default.GetChars(Encoding.Default.GetBytes(invoiceNumber), 0, netLineWords);
                    invoiceNumber = new string(CharText);
                    invoiceNumber = invoiceNumber.Replace("?", " ");
                }
                else
                {
                    string padding = " ";
                    try
                    {
                        padding = padding.PadRight(netLineWords - chnLength, space);
                    }
                    catch
                    {
                        try
                        {
                            padding = padding.PadRight(netLineWords - chnLength, space);
                        }
                        catch
                        {
                        }
                    }

                    invoiceNumber += padding;
                }

                body += invoiceNumber;

                body += res.SubTotal.ToString("N2").PadLeft(10, space);
                body += Environment.NewLine;
            }

            body += borderLet2;

            //Foot ###########################################

            string foot = 票脚(options, "");


            //Totals
            string footTotals = "";
            // The totals come from the first ResReportTotal row, so that list must not be empty or
            // First() throws.
            if (GetConfigBool(ConfigKey.WithPay))
            {
                footTotals += "Cash       " + 格式化金额(ResReportFull.ResReportTotal.First().Cash) + Environment.NewLine;
                footTotals += "VISA       " + 格式化金额(ResReportFull.ResReportTotal.First().VISA) + Environment.NewLine;
                footTotals += "Otros      " + 格式化金额(ResReportFull.ResReportTotal.First().PayOthers) + Environment.NewLine;
                footTotals += "Tic. Res.  " + 格式化金额(ResReportFull.ResReportTotal.First().Vouchers) + Environment.NewLine;
            }


            // SubTotal is treated as tax-inclusive, with a default rate of 10. For example, 110.00
            // at 10% gives Iva 10.00 and Base 100.00.
            int iva = GetConfigInt(ConfigKey.CalculateIva, 10);
            footTotals +=
                $"Iva({iva}%)   " +
                格式化金额(ResReportFull.ResReportTotal.First().SubTotal * iva / (100 + iva)) + Environment.NewLine;
            footTotals += "Base      " + 格式化金额(ResReportFull.ResReportTotal.First().SubTotal * 100 / (100 + iva)) +
                          Environment.NewLine;
            footTotals += "TOTAL     " + 格式化金额(ResReportFull.ResReportTotal.First().SubTotal) + Environment.NewLine;
            Output = $"{PrinterHead1}{headLines}{body}{footTotals + Environment.NewLine}{foot}";
            // The day report passes null as the print-type label to the preview callback.
            if (打印预览(Output, null, null))
            {
                return Output;
            }

            Printer_ESC_POS.PrnTicket(this, PrinterHead1, headLines, body, footTotals, foot, Printer, "9100", true, true, false);
            return Output;
        }


        /// <summary>
        /// Sets the printer, its label and its width by reference. If no description can be read
        /// for the type, the Printone description is used. The dedicated invoice printer then
        /// overrides both printer and label before the width is worked out.
        /// </summary>
        private void 选择打印机(PrintType prntype, bool 专用发票打印机, ref string PrintTypeStr, ref string Printer,
            ref int PrinterLineWords)
        {
            Printer = ConvertPrinterName(prntype);
            try
            {
                PrintTypeStr = (EnumsTools.DescriptionAttr(prntype))!;
            }
            catch
            {
                PrintTypeStr = (EnumsTools.DescriptionAttr(PrintType.Printone))!;
            }

            //=== 18316防止从数据库服务端读取打印机名有问题 =================
            if (专用发票打印机)
            {
                Printer = G.CFG_PrinterInvoice;
                PrintTypeStr = (EnumsTools.DescriptionAttr(PrintType.Printinvoice))!;
            }

            //=== 18316防止从数据库服务端读取打印机名有问题 =================
            PrinterLineWords = 打印机每行字数(Printer, PrinterLineWords, prntype);
        }


        /// <summary>
        /// Printer names are stored encrypted and decrypted here. C1 and C2 share the first cook
        /// printer, and any unlisted type uses the main printer.
        /// </summary>
        private string ConvertPrinterName(PrintType prntype)
        {
            string printer = prntype switch
            {
                PrintType.PrintC1 => G.CFG_PrinterCook,
                PrintType.PrintC2 => G.CFG_PrinterCook,
                PrintType.PrintC3 => G.CFG_PrinterCookII,
                PrintType.PrintBar => G.CFG_PrinterBar,
                _ => G.CFG_Printer
            };
            return EncryptTools.Decrypt(printer, true);
        }

        /// <summary>
        /// When ':' appears after the first character, a third field sets the width, or else a
        /// second field shorter than 3 characters: "A:B:32" gives 32, "A:42" gives 42, and "A:LONG"
        /// keeps the default. A non-numeric field makes Convert.ToInt32 throw. Halving for C2, C3
        /// and bar (48 to 24) only applies to names without ':'.
        /// </summary>
        private int 打印机每行字数(string Printer, int PrinterLineWords, PrintType prntype)
        {
            if (Printer.IndexOf(":") > 0)
            {
                string[] PrinterSet = Printer.Split(':');
                object? PrinterLineWordsTmp;
                if (PrinterSet.Length > 2 && PrinterSet[2] != null)
                {
                    PrinterLineWordsTmp = PrinterSet[2];
                }
                else if (PrinterSet.Length > 1 && PrinterSet[1] != null && PrinterSet[1].Length < 3)
                {
                    PrinterLineWordsTmp = PrinterSet[1];
                }
                else
                {
                    PrinterLineWordsTmp = PrinterLineWords;
                }

                PrinterLineWords = Convert.ToInt32(PrinterLineWordsTmp);
            }
            else if (GetConfigBool(ConfigKey.PaperWidthParm))
            {
                if (prntype == PrintType.PrintC2 || prntype == PrintType.PrintC3 || prntype == PrintType.PrintBar)
                    PrinterLineWords /= 2;
            }

            return PrinterLineWords;
        }
        public string 格式化金额(decimal value)
        {
            // Two decimals using the current culture's separators, right-aligned in 9 columns so
            // the totals line up.
            return value.ToString("N2").PadLeft(9, ' ');
        }
        /// <summary>
        /// Returns true only when a FacturaID is written. Exceptions return false, and so does
        /// assigning a delivery note. miniFace 100 forces invoicing; lower values compare against
        /// today's invoiced share in percent.
        /// </summary>
        public bool PrintAuto(int OrderID, bool visa = false, bool prntxtInvoice = false, int miniFace = 100)
        {
            //miniFace = 100 强制开发票
            //miniFace = 18 按全局配置，最小开发票金额为18
            try
            {
                string addSQL = "";
                if (miniFace == 100)
                {
                    visa = true; //开发票或票据
                }

                int? facturaID = null;

                //Mini pesount Face  强制发票面额
                bool PrintTxtInvoice =
                    false; //处理 Printone  prntype == PrintType.Printone  prntxtInvoice传入判断
                if (GetConfigBool(ConfigKey.IsInvoiceII))
                {
                    if (prntxtInvoice)
                    {
                        //记录txt発票
                        PrintTxtInvoice = true;
                        facturaID =
                            fsql.Select<ResOrders>()
                                .Where(a => a.OrderID == OrderID && a.FacturaID > 0 && (a.InvoiceLabel!.Length > 0))
                                .First(a => a.FacturaID);
                        addSQL = QueryScalar("SELECT kevalue FROM configWeb where keyname = 'InvoiceIILabel'");
                        // Doubles single quotes so the label can sit inside a SQL string literal.
                        addSQL = PrintTxtInvoice ? ",InvoiceLabel='" + (addSQL ?? "").Replace("'", "''") + "'" : "";
                    }
                }
                else
                {
                    facturaID = fsql.Select<ResOrders>().Where(a => a.OrderID == OrderID && a.FacturaID > 0).First(a => a.FacturaID);
                }

                // facturaID is null when the lookup found no invoice number. In that case the next
                // number is max+1, counted only among labelled orders for text invoices.
                if (visa && facturaID == null)
                {
                    //开发票模式直接开发票
                    string nextFacturaIDSql;
                    //txt发票
                    if (PrintTxtInvoice)
                    {
                        nextFacturaIDSql =
                            "SELECT case when max(FacturaID) is null then 0 else max(FacturaID) end +1 FROM Orders where LENGTH(InvoiceLabel)>0";
                    }
                    //订单发票
                    else
                    {
                        nextFacturaIDSql =
                            "SELECT case when max(FacturaID) is null then 0 else max(FacturaID) end +1 FROM Orders";
                    }

                    QueryScalar($"Update Orders set FacturaID=({nextFacturaIDSql}) {addSQL} where OrderID={OrderID}");

                    return true;
                }

                int? albaran = 0;
                int? albaranid = fsql.Select<ResOrders>().Where(a => a.OrderID == OrderID && a.AlbaranID > 0)
                    .First(a => a.AlbaranID);

                // Orders with neither number are judged by today's invoiced share. For example, a
                // day total of 1000 with 150 invoiced is 15%, which is below a miniFace of 18, so
                // the order is invoiced. A day total of 0 throws on division and ends in the
                // catch.
                if (albaranid == null && facturaID == null)
                {
                    //当日开票面额
                    decimal dayTotal = Convert.ToDecimal(
                        QueryScalar(
                            "SELECT   case when sum( SubTotal)is null then 0 else sum( SubTotal) end FROM Orders where ([Status]='结账中' or [Status]='已结账') and date(RequiredDate) =date('now','localtime')"));
                    if (Convert.ToDecimal(
                            QueryScalar(
                                "SELECT  case when sum( SubTotal)is null then 0 else sum( SubTotal) end   FROM Orders where ([Status]='结账中' or [Status]='已结账') and FacturaID<>0 and date(RequiredDate) =date('now','localtime')")) /
                        dayTotal * 100 < miniFace)
                    {
                        // The new FacturaID is max+1 over all orders. It is written once through
                        // FreeSql, then again by raw SQL so that the label suffix is set as well.
                        int newFID = fsql.Select<ResOrders>().Max(a => a.FacturaID ?? 0) + 1;
                        if (PrintTxtInvoice)
                        {
                            newFID = fsql.Select<ResOrders>().Max(a => a.FacturaID ?? 0) + 1;
                        }
                        else
                        {
                            albaran = fsql.Select<ResOrders>().Max(a => a.AlbaranID ?? 0) + 1;
                        }

                        fsql.Update<ResOrders>()
                            .Set(a => a.FacturaID == newFID)
                            .Where(a => a.OrderID == OrderID)
                            .ExecuteAffrows();
                        QueryScalar($"Update Orders set FacturaID=({newFID}) {addSQL} where OrderID={OrderID}");
                        return true;
                    }
                    else
                    {
                        // At or above the threshold, the order gets the next delivery-note number
                        // instead, and the method returns false.
                        albaran = fsql.Select<ResOrders>().Max(a => a.AlbaranID ?? 0) + 1;
                        QueryScalar($"Update Orders set AlbaranID=({albaran}) where OrderID={OrderID}");
                    }
                }
            }
            catch
            {
            }

            return false;
        }



        /// <summary>
        /// Returns "数据不合法" when a non-report print has no order ID. It returns null when the order
        /// is missing from the live Orders table, and otherwise returns the built text or a queue
        /// status.
        /// </summary>
        public async Task<string?> PrintIt(PrintType prntype, int? orderID, string? invoiceInfo,
            Func<string, string, string, bool> 打印预览,
            Action<int> onRefresh = null, bool forceEInvoice = false, int miniFace = 100, bool prnTicketFootNvLogo = false,
            DateTime? orderDate1 = null)
        {
            if (G.CFG_Printer == null)
            {
                LazyInit();
            }

            if (prntype != PrintType.PrintdaySale && orderID == null)
            {
                return "数据不合法";
            }

            string Output = "";
            var options = new PrintOptions()
            {
                OrderID = orderID ?? 0,
                ShipType = "",
                PaymentType = "",
                Remark = "",
                InvoiceInfo = invoiceInfo,
                MiniFace = miniFace,
                PrnTicketFootNvLogo = prnTicketFootNvLogo
            };

            // History mode skips the live-table existence check and the remark lookup, so
            // options.Remark stays "".
            if (!G.isReportHistory && orderID != null)
            {
                try
                {
                    int count = (int)fsql.Select<ResOrders>().Where(a => a.OrderID == options.OrderID).Count();
                    if (count == 0)
                    {
                        return null;
                    }
                }
                catch
                {
                }

                try
                {
                    options.Remark = fsql.Select<ResOrders>()
                        .Where(a => a.OrderID == options.OrderID)
                        .First(a => a.Remark ?? "");
                }
                catch
                {
                }
            }


            // Reloads configuration before the task-list check so that switching UsePrnTaskList
            // takes effect.
            loadCfg(false);
            // 打印队列
            if (GetConfigBool(ConfigKey.UsePrnTaskList))
            {
                // Queue mode maps the print type to a task format, adds one task and returns at
                // once without building any text. An added count of 1 counts as success, and
                // anything else is reported to the preview callback as "[出错]".
                var taskFormat = prntype switch
                {
#pragma warning disable CS0618 // Type or member is obsolete
                    PrintType.Printone => EnumsRes.打印队列格式.账单,
#pragma warning restore CS0618 // Type or member is obsolete
                    PrintType.Printinvoice => EnumsRes.打印队列格式.专用发票,
                    PrintType.PrintBar => EnumsRes.打印队列格式.调酒,
                    PrintType.PrintC1 => 打印队列格式.一厨,
                    PrintType.PrintC2 => 打印队列格式.二厨,
                    PrintType.PrintC3 => 打印队列格式.三厨,
                    PrintType.PrintdaySale => 打印队列格式.报表,
                    PrintType.PrintdaySale20 => 打印队列格式.报表20,
                    PrintType.PrintAuto => EnumsRes.打印队列格式.发票,
#pragma warning disable CS0618 // Type or member is obsolete
                    PrintType.改单 => EnumsRes.打印队列格式.改单,
#pragma warning restore CS0618 // Type or member is obsolete
                    PrintType.打印历史账单 => (G.isReportHistory ? EnumsRes.打印队列格式.报表Hitory : EnumsRes.打印队列格式.历史账单),
                    _ => EnumsRes.打印队列格式.发票
                };

                long added = AddTaskList(options.OrderID.ToString(), taskFormat, null);
                打印预览?.Invoke("使用打印队列 " + (added == 1 ? "" : "[出错]"), null, null);
                return $"使用打印队列:{added}";
            }

            // Any type not listed, including kitchen, bar and invoice types, goes to the
            // asynchronous five-argument PrintAuto, not to the numbering method above.
            switch (prntype)
            {
                case PrintType.Printone:
                    Output = await Printone(options.OrderID, prntype, options, forceEInvoice, 打印预览);
                    break;
                case PrintType.PrintAuto:
                    Output = await PrintAuto(options.OrderID, Output, options, 打印预览, onRefresh);
                    break;
                case PrintType.PrintdaySale:
                    Output = PrintDayReport(prntype, options, orderDate1 ?? DateTime.Now.Date, 打印预览);
                    break;
                // Archived receipts are only built from Orders_hitory in history mode; otherwise
                // the live receipt builder is used.
                case PrintType.打印历史账单:
                    if (G.isReportHistory)
                    {
                        Output = PrintoneHistory(options.OrderID, prntype, options, forceEInvoice, 打印预览);
                    }
                    else
                    {
                        Output = await Printone(options.OrderID, prntype, options, forceEInvoice, 打印预览);
                    }

                    break;
                default:
                    Output = await PrintAuto(options.OrderID, Output, options, 打印预览, onRefresh);
                    break;
            }

            return Output;
        }

        public string 打印测试()
        {
            // Runs the test print on the main configured printer name.
            return 打印测试(GetConfig(ConfigKey.CFG_Printer), false);
        }
    }
}
