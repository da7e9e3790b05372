/*
 * Handles the order lifecycle at the till: it opens or reloads an order, settles payment, opens
 * the cash drawer, and builds kitchen tickets and sends them to printers. Payment writes the
 * settled amounts to the order row, bumps product counters and reports back through optional
 * callbacks. For printing, PrintAuto runs each pending ticket action through PrintoneBig, which
 * formats the order lines for one print type and passes them to helpers chosen by configuration
 * flags. Those helpers either add the ticket to a preview buffer or print it with extra copies.
 * Globals in G and config lookups are shared throughout, and a preview delegate that returns true
 * stands in for physical printing.
 */
using FreeSql.DataAnnotations;
using System;
using DORVOLIO.Models;
using DORVOLIO.Models.Restaurant;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DORVOLIO.Models.Dto;
using FreeSql;
using DORVOLIO.Services;

namespace DORVOLIO.Restaurant
{
    public partial class Rservice
    {
        /// <summary>
        /// 新订单,或更新订单
        /// </summary>
        /// <param name="orderID"></param>
        /// <param name="customerID"></param>
        /// <param name="CategoryID"></param>
        /// <param name="SearchText"></param>
        /// <returns></returns>
        public NewOrdersPack NewOrUpdate(int? orderID, string customerID, string customerName, int? CategoryID, string SearchText = null )
        {
            // Stays null for a newly created order because it has no lines yet; only an existing
            // order has its lines loaded.
            List<ResOrdersDto> OrderDetalis = null;
            if (orderID == null || orderID == 0)
            {
                // The next ID is the largest existing OrderID plus one, so IDs keep rising across
                // all orders rather than restarting per day.
                orderID = fsql.Select<ResOrders>().Max(a => a.OrderID);
                if (orderID == null || orderID == 0)
                {
                    // This seed is used only when no order exists or the maximum is 0: the date as
                    // yyMMdd times 100 plus 1, so it ends in 01. A six-digit date times 100 still
                    // fits in an int.
                    orderID = Convert.ToInt32( DateTime.Now.ToString("yyMMdd")) * 100 + 1;
                }
                else
                {
                    orderID++;
                }
                // The row must exist before the read at the end of the method; 服务中 is the open
                // status that Pay later replaces with 已结账.
                fsql.Insert<ResOrders>().AppendData(new ResOrders
                {
                    OrderID = orderID.Value,
                    CustomerID = customerID,
                    ShipCity = customerName,
                    Status =  "服务中", 
                    TaxInclude = true,
                    OrderDate = DateTime.Now,
                    MakeDate = DateTime.Now,
                  
                }).ExecuteAffrows();
                // Records the newly opened order in shared state; Pay sets this back to null once
                // an order is settled.
                this.G.Global_LastOrderID = orderID.ToString();
            }
            else
            {
                // The search text is passed here as well as to the menu, so the returned lines and
                // the menu use the same filter.
                OrderDetalis = RefreshOrderDetalis(orderID.Value,null, SearchText);
            }

            // The order is read back on both branches, so the pack carries the stored row whether
            // it was just inserted or already existed.
            ResOrders ord = fsql.Select<ResOrders>().Where(a=>a.OrderID == orderID.Value).First();
            var OrdersMenu = this.OrdersMenu(orderID, CategoryID, SearchText);
            var total = OrderTotal(orderID.Value, true);
            return new NewOrdersPack { OrderID = orderID.Value, OrdersMenu = OrdersMenu,OrderDetalis=OrderDetalis,  Total = total, Order=ord };
        }

        /// <summary>
        /// 结账
        /// </summary>
        /// <param name="payChange"></param>
        /// <returns></returns>
        public string Pay(CustomerPayChange payChange, EnumsRes.PayModes Pay_mode = EnumsRes.PayModes.Normal, Action actionReprint = null, Action<string> actionOrderIDStr = null, Action actionBackHome = null, Action<int> actionFinish = null)
        {
            // Unpacks the payment object field by field into the full overload; the mode and
            // callbacks are forwarded unchanged.
            return Pay(payChange.OrderID, payChange.Change, payChange.SubTotal, payChange.Cash, payChange.VISA, payChange.PayOthers, payChange.Vouchers, payChange.PrnTicket, Pay_mode, actionReprint, actionOrderIDStr, actionBackHome, actionFinish);
        }

        /// <summary>
        /// 结账
        /// </summary>
        /// <returns>成功返回空字符串,否则返回错误信息</returns>
        public string Pay(int orderID, decimal change, decimal SubTotal, decimal Cash, decimal VISA, decimal PayOthers, decimal Vouchers, bool PrnTicket, EnumsRes.PayModes Pay_mode = EnumsRes.PayModes.Normal, Action actionReprint = null, Action<string> actionOrderIDStr = null, Action actionBackHome = null, Action<int> actionFinish = null)
        {
            try
            {
                // A negative change skips every step and falls through to the final return, which
                // gives the same empty string as a completed payment while the order stays
                // unsettled.
                if (change >= 0)
                {
                    try
                    {
                        string payMode = "";
                        // With the zero-amount flag off, only a negative subtotal is refused. With
                        // it on, only a subtotal of exactly zero is refused. Both refusals return
                        // null before anything is printed or saved.
                        if (!GetConfigBool(EnumsRes.ConfigKey._不允许零金额结账))
                        {
                            if (SubTotal < 0)
                            {
                                return null;
                            }
                        }
                        else if (SubTotal == 0)
                        {
                            return null;
                        }

                        // Builds a dot-separated list of the tenders used; for example, Cash 10
                        // and VISA 5 give "Dinero.VISA.", and all-zero amounts leave an empty
                        // string.
                        if (Cash != 0)
                        {
                            payMode = "Dinero.";
                        }
                        if (VISA != 0)
                        {
                            payMode += "VISA.";
                        }
                        if (PayOthers != 0)
                        {
                            payMode += "Otros.";
                        }
                        if (Vouchers != 0)
                        {
                            payMode += "Cupon.";
                        }

                        //未生成电子发票时需要重打
                        bool noEInvoice = false;
                        // Only when a TicketBAI code is configured is the order's e-invoice UUID
                        // checked. An empty, whitespace or "0" UUID counts as missing and forces
                        // the reprint callback.
                        if (!string.IsNullOrEmpty(S.TicketBAICode))
                        {
                            string uuid = 查询电子发票EInvoiceUUID(orderID);
                            noEInvoice = string.IsNullOrWhiteSpace(uuid) || uuid == "0";
                        }

                        // The single | does not short-circuit, so PrintAuto always runs, even when
                        // the e-invoice or PrnTicket condition is already true; its bool result is
                        // one of three reasons to reprint.
                        if ((PrintAuto(orderID, VISA != 0, false, S.miniFace) | noEInvoice | PrnTicket) && actionReprint != null)
                        {
                            actionReprint();
                        }

                        // The formatted order label is computed even without a callback, but it is
                        // only delivered when actionOrderIDStr is supplied.
                        string orderIDStr = OrderLabelOrderID(orderID);
                        actionOrderIDStr?.Invoke(orderIDStr);

                        // Printing and the callbacks above run before this load-and-update, so if
                        // the database step throws, what was already printed is not undone.
                        var repo = fsql.GetRepository<ResOrders>();
                        var ord = repo.Where(a => a.OrderID == orderID).First();
                        ord.Status = "已结账";
                        ord.PayMode = payMode;
                        ord.Cash = Cash;
                        ord.VISA = VISA;
                        ord.PayOthers = PayOthers;
                        ord.Vouchers = Vouchers;
                        ord.TaxInclude = true;
                        //凌晨结账计入前一天
                        if (DateTime.Now.Hour < 5 && GetConfigBool(EnumsRes.ConfigKey._凌晨5点前结账计入前一天))
                        {
                            // Subtracting the current hour plus one moves the timestamp to the
                            // previous day; for example, 02:30 minus 3 hours gives 23:30 the day
                            // before. Both OrderDate and RequiredDate are shifted.
                            ord.OrderDate = DateTime.Now.AddHours(-DateTime.Now.Hour - 1);
                            ord.RequiredDate = DateTime.Now.AddHours(-DateTime.Now.Hour - 1);
                        }
                        repo.Update(ord);

                        // For each line of this order, adds the line's quantity, converted to int,
                        // to UnitsOnOrder of the product with the same UserCode, in one joined
                        // update.
                        fsql.Update<ResProducts>()
                            .Join<ResOrderDetails>((a, b) => a.UserCode == b.UserCode)
                            .Set((a, b) => a.UnitsOnOrder == a.UnitsOnOrder + Convert.ToInt32(b.Quantity))
                            .Where((a, b) => b.OrderID == orderID)
                            .ExecuteAffrows();

                        // Normal and QuickPay return to the home screen; any other mode instead
                        // clears the split-ticket order marker in G.
                        if (Pay_mode == EnumsRes.PayModes.Normal || Pay_mode == EnumsRes.PayModes.QuickPay)
                        {
                            actionBackHome?.Invoke();
                        }
                        else
                        {
                            G.Global_OrderID_SplitTicket = "";
                        }
                        G.Global_LastOrderID = null;
                        Pay_mode = EnumsRes.PayModes.Normal;
                        // Pulses the drawer on the main printer directly, without OpenDrawer's
                        // enable check or its queue-mode routing.
                        if (GetConfigBool(EnumsRes.ConfigKey._结账后打开钱箱))
                        {
                            Services.Printer_ESC_POS.Prn_pulse(G.CFG_Printer);
                        }
                        // The value 1 reaches actionFinish only after every earlier step has
                        // succeeded.
                        actionFinish?.Invoke(1);
                    }
                    catch (Exception ex)
                    {
                        // Inner failures are reported as the exception text, which the caller can
                        // tell apart from the empty success string.
                        return ex.Message;
                    }
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return "";
        }

        /// <summary>
        /// 打开钱箱
        /// </summary>
        public void OpenDrawer()
        {
            // Nothing happens unless the cash drawer is enabled in the config.
            if (GetConfigBool(EnumsRes.ConfigKey._启用钱箱))
            {
                // In queue mode the drawer-open command is queued and the method returns, so the
                // direct pulse below never runs as well.
                if (GetConfigBool(EnumsRes.ConfigKey._打印任务队列模式))
                {
                    AddTaskList(null, EnumsRes.打印队列格式.开钱箱, null);
                    return;
                }
                Services.Printer_ESC_POS.Prn_pulse(G.CFG_Printer);
            }
        }

        /// <summary>
        /// Turns a character code into a one-character string; Convert.ToChar throws for codes
        /// outside 0 to 65535.
        /// </summary>
        public static string Chr(int AsciiCode)
        {
            return Convert.ToChar(AsciiCode).ToString();
        }

        /// <summary>
        /// 获取小票文字
        /// </summary>
        /// <returns></returns>
        public async Task<string> PrintAuto(int SQL_OrderID, string ticket_txt, PrintOptions options, Func<string, string, string, bool> 打印预览, Action<int> onRefresh)
        {
            // Customer details are attached to the shared options first, so every ticket built
            // below can show them in its header.
            options.CustomerInfo = GetCustomerInfo(SQL_OrderID);

            // Each job is a print-type name; PrintoneBig appends one block of ticket text per job
            // to whatever text the caller passed in.
            var jobs = GetTicketActions(SQL_OrderID);
            bool 打印了 = false;
            foreach (string action in jobs)
            {
                ticket_txt += this.PrintoneBig(EnumsTools.ToPrintTypeEnum(action), options, 打印预览);
                打印了 = true;
            }
            // Copies the combined ticket text to the pass-out printer, but only when the copy flag
            // is on and there is text to copy.
            if (GetConfigBool(EnumsRes.ConfigKey._预览厨单复制到出菜口打印机) && !string.IsNullOrWhiteSpace(ticket_txt))
            {
                if(GetConfigBool(EnumsRes.ConfigKey._卡纸ReissuePrnWhenKitchenPaperJam出菜口有复印退款打印机时不发厨单))
                {
                    // With the paper-jam flag on, the copy is skipped when the only job already
                    // targets the pass-out printer, so that printer does not get the same ticket
                    // twice.
                    if(jobs.Any() && jobs.Count == 1 && ConvertPrinterName( EnumsTools.ToPrintTypeEnum(jobs[0])) == GetConfig(EnumsRes.ConfigKey._出菜口出菜单打印机))
                    {
                        //不打印
                    }
                    else
                    {
                        // The preview delegate returns true when it has dealt with the text
                        // itself; physical printing happens only on false.
                        if (!打印预览(ticket_txt, "厨单复制到出菜口", null))
                        {
                            Services.Printer_ESC_POS.PrnTicket(this, null, null, null, null, ticket_txt, GetConfig(EnumsRes.ConfigKey._出菜口出菜单打印机), "9100", false, false, GetConfigBool(EnumsRes.ConfigKey._收银台是否启用彩色打印), 1, "厨单复制到出菜口");
                        }
 
                    }
                }
                else
                {
                    if (!打印预览(ticket_txt, "厨单复制到出菜口", null))
                    {
                        Services.Printer_ESC_POS.PrnTicket(this, null, null, null, null, ticket_txt, GetConfig(EnumsRes.ConfigKey._出菜口出菜单打印机), "9100", false, false, GetConfigBool(EnumsRes.ConfigKey._收银台是否启用彩色打印), 1, "厨单复制到出菜口");
                    }

                }
 
            }

            // If there were no ticket actions, the front-counter receipt is printed instead, and
            // its text replaces ticket_txt as the return value.
            if (!打印了)
            {
                //默认打印前台小票
                ticket_txt = await this.Printone(SQL_OrderID, EnumsRes.PrintType.前台小票, options,false, 打印预览);
            }
            //刷新主界面 
            onRefresh?.Invoke(SQL_OrderID);
            // Returns the text of all tickets built or printed, for display by the caller.
            return ticket_txt;
        }

 
        #region 

        /// <summary>
        /// Builds the ticket for one print type from the order's kitchen lines. It accumulates
        /// lines in printtxt and hands finished tickets to the helpers, depending on whether the
        /// config prints one ticket per group, one per dish, or one for the whole batch. It returns
        /// either the preview text or the combined ticket text.
        /// </summary>
        public string PrintoneBig(EnumsRes.PrintType prntype, PrintOptions options, Func<string, string, string, bool> 打印预览)
        {
            string ticket_all = "";
            string ticket_txt = "";
            string PrintTypeStr = "";
            string Printer = G.CFG_Printer;
            int lineWidth = 48;
            // Fills in the print-type label, the target printer and the paper width; the default
            // of 48 characters is used unless the printer selection changes it.
            选择打印机(prntype, false, ref PrintTypeStr, ref Printer, ref lineWidth);
            // Separators are exactly one line wide; at the default of 48 each one is 48 characters
            // followed by a newline.
            string titleBigSplit = "=".PadRight(lineWidth, '=') + Environment.NewLine;
            string printtxt_split = "-".PadRight(lineWidth, '-') + Environment.NewLine;

            // The default header is the configured ticket head followed by the order ID; a
            // non-null options.Head replaces it completely.
            string titleBig = GetConfig(EnumsRes.ConfigKey._小票头) + options?.OrderID + Environment.NewLine;
            string tableName = null;
            if (options.Head != null)
            {
                titleBig = options.Head + Environment.NewLine;
            }
            // Sets tableName by ref from the customer and order data; it is placed before the
            // column title in the kitchen header.
            抬头客户资料(options, printtxt_split, ref tableName, false);
            string time = DateTime.Now.ToString("HH:mm:ss");
            // The configured column captions plus the print time are padded to the full width so
            // the header fills one line.
            string title = GetConfig(EnumsRes.ConfigKey._分类打印txt单排版_编号_名称_价格_数量) + time;
            title = title.PadRight(lineWidth, ' ') + Environment.NewLine;
            string titleCookSplit = titleBigSplit;
            titleCookSplit += tableName + title + Environment.NewLine;
            string printtxt = null;
            string printtxtCookSplit = "";
 
            char space = ' ';
            printtxt += printtxt_split;
            // Keeps just the dash separator as the top border for each ticket; printtxt is then
            // reset to null so order lines start accumulating empty.
            string printtxtSplitTop = printtxt;
            printtxt = null;
     
            // The group flag is passed through so the lines come back in a form that suits
            // per-group printing.
            var details = GetTicketCookDetails(options.OrderID, prntype, GetConfigBool(EnumsRes.ConfigKey._一个分组一张厨单分组打印));

            string lastGroup = "";
            int? lastPrinter = null;
            foreach (var det in details)
            {
                //分组变化时空一行
                if (lastGroup .Length> 0)
                {
                    // Adds a blank line when the group changes. A line without a group gives null,
                    // which also differs from a non-empty lastGroup, so it is set apart too.
                    if ((det.PrintGroup.HasValue ? det.PrintGroup.Value.ToString() : null) != lastGroup)
                    {
                        printtxt += "   " + Environment.NewLine;
                    }
                }
                lastGroup = (det.PrintGroup.HasValue ? det.PrintGroup.Value.ToString() : "");

                if (GetConfigBool(EnumsRes.ConfigKey._一个分组一张厨单分组打印))
                {
                    // In per-group mode, once a line's printer number (Option2) differs from the
                    // previous one, the lines collected so far are sent as a finished ticket for
                    // the previous printer and printtxt starts over.
                    if (det.Option2 != null && printtxt != null && lastPrinter != null &&
                        det.Option2 != lastPrinter)
                    {
                        // Printer 0 is shown as the plain type label; any other number adds a tag
                        // such as " [A2]".
                        ticket_all += printtxt + (lastPrinter == 0 ? PrintTypeStr : $"{PrintTypeStr} [A{lastPrinter}]") + Environment.NewLine;
                        printtxt = printtxtSplitTop + printtxt + printtxt_split;
                        string foot = (options.Remark + Environment.NewLine);
                        ticket_txt = titleBig + titleCookSplit + printtxt + foot;

                        printtxtCookSplit = 厨单分组打印II(ticket_txt, PrintTypeStr, Printer, titleBig, titleCookSplit, printtxt, printtxtCookSplit, lastPrinter, foot);
                        printtxt = null;
                    }

                    if (det.Option2 != null)
                    {
                        lastPrinter = det.Option2;
                    }
                 }
                // Formats each line as the code and " x " padded to 6 characters, the quantity
                // with no decimals padded to 4, then the name; for example, code 12 with quantity
                // 2 gives "12 x  2   " followed by the name.
                printtxt += ((det.UserCode + " x ").PadRight(6, space));
                printtxt += (det.Quantity.GetValueOrDefault().ToString("F0").PadRight(4, space));
                string PName = det.ProductName;
                // For names holding '*', the right-part flag takes priority over the left-part
                // flag; if neither is on, the full name is printed.
                if (PName.Contains("*"))
                {
                    if (GetConfigBool(EnumsRes.ConfigKey._右侧长名称菜名在厨单后台及扫码点菜固定显示前段都能打印出来优先级高于左侧名称开关))
                    {
                        PName = GetNamePart(PName, 1); //右侧短名
                    }
                    else  if (GetConfigBool(EnumsRes.ConfigKey._左侧长名称菜名在厨单后台及扫码点菜固定显示前段都能打印出来优先级低于右侧名称开关))
                    {
                        PName = GetNamePart(PName, 0); //左侧长名 
                    }
                }
                printtxt += PName;
                printtxt += Environment.NewLine;
                // The printed mark for this type is cleared once per line, as soon as it is
                // written; front-counter receipts leave the mark alone.
                if (prntype != EnumsRes.PrintType.前台小票)
                {
                    //打印后立即取消打印对应的机器标记
                    this.打印后取消对应标记(options.OrderID, prntype);
                }

                // In per-dish mode every line becomes its own ticket at once, and printtxt is
                // cleared so the next line starts fresh.
                if (GetConfigBool(EnumsRes.ConfigKey._一个菜一张厨单分开打印))
                {
                    //分组打印机,编号为0时走默认打印机
                    string PrinterA = (lastPrinter ?? 0) == 0 ? Printer : GetConfig("PrinterA" + lastPrinter);

                    printtxt = printtxtSplitTop + printtxt + printtxt_split;
                    string foot = (options.Remark + Environment.NewLine);
                    ticket_txt = titleBig + titleCookSplit + printtxt + foot;
                    printtxtCookSplit = 厨单分开打印(ticket_txt, PrintTypeStr, titleBig, titleCookSplit, printtxt, printtxtCookSplit, lastPrinter, PrinterA, foot);
                    ticket_all += ticket_txt;
                    printtxt = null;
                }
            }
            if (!GetConfigBool(EnumsRes.ConfigKey._一个菜一张厨单分开打印))
            {
                // The remaining lines go into ticket_all with the last printer tag; the whole of
                // ticket_all is rebuilt further down with header and footer.
                ticket_all += (printtxt)  + $" [A{lastPrinter}]" + Environment.NewLine;
                printtxt = printtxtSplitTop + printtxt + printtxt_split;
                string Qty = "";
                string foot = options.Remark;


                // Reads the order's Body column; the footer shows it as a head count only when it
                // is numeric.
                string people = QueryScalar(($"SELECT [Body]  FROM [Orders] where [OrderID]={options.OrderID}"));
                if (IsNumeric(people))
                {
                    foot += "人数：" + people;
                }

                //打印预览厨单信息
                ticket_txt = $"{titleBig}{titleCookSplit}{printtxt}{Qty}{foot}";

                ticket_all = $"{titleBig}{titleCookSplit}{printtxtSplitTop}{ticket_all}{printtxt_split}{Qty}{foot}{PrintTypeStr} ";

                // A non-null result means preview mode has handled the ticket, so nothing is sent
                // to a printer from here.
                string preview = 厨单分组打印预览(打印预览, ticket_all, ticket_txt, PrintTypeStr, Printer, titleBig, titleCookSplit, printtxt, ref printtxtCookSplit, lastPrinter, Qty, foot);
                if (preview != null)
                {
                    return preview;
                }

                // Prints the final ticket, then sends copies to other printers as configured.
                厨单分组打印(PrintTypeStr, Printer, titleBig, titleCookSplit, printtxt, lastPrinter,
                 foot);
                    复制打印到(prntype, titleBig, titleCookSplit, printtxt, foot);
              
            }
            else
            {
                // In per-dish mode the tickets collected for preview are shown together; if the
                // delegate accepts them, that preview text is returned instead of ticket_all.
                if (打印预览(printtxtCookSplit, null, null))
                {
                   return printtxtCookSplit;
                }
            }
            return ticket_all;
        }
        #endregion
        /// <summary>
        /// Prints one dish's ticket, or adds it to the preview buffer, and returns the buffer
        /// whether it grew or not.
        /// </summary>
        private string 厨单分开打印(string ticket_txt, string PrintTypeStr, string titleBig, string title, string printtxt, string printtxtCookSplit, int? lastPrinter, string printer, string footCookSplit)
        {
            try
            {
                // When the one-table-per-ticket flag is off, the ticket is only appended to the
                // preview buffer with its printer tag and a blank line, and nothing is printed.
                if (!GetConfigBool(EnumsRes.ConfigKey._一个桌台一张厨单PreviewTicketPrintOneTablePerTicket))
                {//预览每张厨单打印机号

                    printtxtCookSplit = printtxtCookSplit + ticket_txt + PrintTypeStr + (lastPrinter == 0 ? "" : $" [A{lastPrinter}]") + Environment.NewLine + Environment.NewLine;

                }
                else
                {

#pragma warning disable CS8305 // 类型仅用于评估，在此版本中可能会更改或删除
                    Services.Printer_ESC_POS.PrnTicket(this, null, null, null, null, (titleBig + title + printtxt + footCookSplit), printer, "9100", false, false, GetConfigBool(EnumsRes.ConfigKey._收银台是否启用彩色打印),1,
                      PrintTypeStr + (lastPrinter == 0 ? "" : $" [A{lastPrinter}]"));

                    // The copy setting is the total count, so the loop prints count minus 1 more;
                    // for example, 3 gives two extra prints. In this method the extra prints use
                    // the same label as the first.
                    if (GetConfigInt(EnumsRes.ConfigKey._厨单复印件数, 0) > 1)
                    {
                        for (int i = 0; i < GetConfigInt(EnumsRes.ConfigKey._厨单复印件数, 0) - 1; i++)
                        {
                            Services.Printer_ESC_POS.PrnTicket(this, null, null, null, null, (titleBig + title + printtxt + footCookSplit), printer, "9100", false, false, GetConfigBool(EnumsRes.ConfigKey._收银台是否启用彩色打印),
                                1,
                             PrintTypeStr + (lastPrinter == 0 ? "" : $" [A{lastPrinter}]"));

                        }
                    }


#pragma warning restore CS8305 // 类型仅用于评估，在此版本中可能会更改或删除
                }
            }
            catch
            {
            }
            // Any printing error is swallowed, so the caller goes on with the buffer as it was
            // before the failure.
            return printtxtCookSplit;
        }


        /// <summary>
        /// Sends the final batch ticket plus configured copies, with each copy labelled "
        /// &lt;Copia&gt;".
        /// </summary>
        private void 厨单分组打印(string PrintTypeStr, string Printer, string titleBig, string title, string printtxt, int? lastPrinter, string foot)
        {
            if (GetConfigBool(EnumsRes.ConfigKey._一个分组一张厨单分组打印))
            {
                // Only a printer number of exactly 0 picks the default printer; a null number is
                // not 0 and gives the config key "PrinterA" with no number.
                string groupPrinter = lastPrinter == 0 ? Printer : GetConfig("PrinterA" + lastPrinter);
#pragma warning disable CS8305 // 类型仅用于评估，在此版本中可能会更改或删除
                Services.Printer_ESC_POS.PrnTicket(this, null, null, null, null, titleBig + title + printtxt + foot, groupPrinter, "9100", false, false, GetConfigBool(EnumsRes.ConfigKey._收银台是否启用彩色打印),1,

                PrintTypeStr + (lastPrinter == 0 ? "" : $" [A{lastPrinter}]"));

                if (GetConfigInt(EnumsRes.ConfigKey._厨单复印件数, 0) > 1)
                {
                    for (int i = 0; i < GetConfigInt(EnumsRes.ConfigKey._厨单复印件数, 0) - 1; i++)
                    {
                        Services.Printer_ESC_POS.PrnTicket(this, null, null, null, null, titleBig + title + printtxt + foot, groupPrinter, "9100", false, false, GetConfigBool(EnumsRes.ConfigKey._收银台是否启用彩色打印),
                            1, PrintTypeStr + (lastPrinter == 0 ? "" : $" [A{lastPrinter}]") + " <Copia>");
                    }
                }
#pragma warning restore CS8305 // 类型仅用于评估，在此版本中可能会更改或删除
            }
            else
            {
#pragma warning disable CS8305 // 类型仅用于评估，在此版本中可能会更改或删除
                // Without per-group mode, everything goes to the type's default printer with the
                // bare type label.
                Services.Printer_ESC_POS.PrnTicket(this, null, null, null, null, (titleBig + title + printtxt + foot), Printer, "9100", false, false, GetConfigBool(EnumsRes.ConfigKey._收银台是否启用彩色打印),1,
                    PrintTypeStr);
#pragma warning restore CS8305 // 类型仅用于评估，在此版本中可能会更改或删除
                if (GetConfigInt(EnumsRes.ConfigKey._厨单复印件数, 0) > 1)
                {
                    for (int i = 0; i < GetConfigInt(EnumsRes.ConfigKey._厨单复印件数, 0) - 1; i++)
                    {
#pragma warning disable CS8305 // 类型仅用于评估，在此版本中可能会更改或删除
                        Services.Printer_ESC_POS.PrnTicket(this, null, null, null, null, (titleBig + title + printtxt + foot), Printer, "9100", false, false, GetConfigBool(EnumsRes.ConfigKey._收银台是否启用彩色打印),1, PrintTypeStr + " <Copia>");
#pragma warning restore CS8305 // 类型仅用于评估，在此版本中可能会更改或删除
                    }
                }
            }
        }


        /// <summary>
        /// Per-group counterpart of the per-dish helper: it previews or prints the lines that
        /// belong to one printer number, on that group's printer.
        /// </summary>
        private string 厨单分组打印II(string ticket_txt, string PrintTypeStr, string Printer, string titleBig, string title, string printtxt, string printtxtCookSplit, int? lastPrinter, string footCookSplit)
        {
            try
            {//分组打印ii
                // Same switch as the per-dish helper: with the one-table flag off, the ticket is
                // only buffered for preview.
                if (!GetConfigBool(EnumsRes.ConfigKey._一个桌台一张厨单PreviewTicketPrintOneTablePerTicket))
                {//预览每张厨单打印机号

                    printtxtCookSplit = printtxtCookSplit + ticket_txt + PrintTypeStr + (lastPrinter == 0 ? "" : $" [A{lastPrinter}]") + Environment.NewLine + Environment.NewLine;

                }
                else
                {
                    string groupPrinter = lastPrinter == 0 ? Printer : GetConfig("PrinterA" + lastPrinter);
#pragma warning disable CS8305 // 类型仅用于评估，在此版本中可能会更改或删除
                    Services.Printer_ESC_POS.PrnTicket(this, null, null, null, null, (titleBig + title + printtxt + footCookSplit), groupPrinter, "9100", false, false, GetConfigBool(EnumsRes.ConfigKey._收银台是否启用彩色打印),1,
                         PrintTypeStr + (lastPrinter == 0 ? "" : $" [A{lastPrinter}]"));
                    if (GetConfigInt(EnumsRes.ConfigKey._厨单复印件数, 0) > 1)
                    {
                        for (int i = 0; i < GetConfigInt(EnumsRes.ConfigKey._厨单复印件数, 0) - 1; i++)
                        {
                            Services.Printer_ESC_POS.PrnTicket(this, null, null, null, null, (titleBig + title + printtxt + footCookSplit), groupPrinter, "9100", false, false, GetConfigBool(EnumsRes.ConfigKey._收银台是否启用彩色打印),
                                1,
                            PrintTypeStr + (lastPrinter == 0 ? "" : $" [A{lastPrinter}]") + " <Copia>");
                        }
                    }
#pragma warning restore CS8305 // 类型仅用于评估，在此版本中可能会更改或删除
                }
            }
            catch
            {
            }
            return printtxtCookSplit;
        }

        /// <summary>
        /// Returns null when the one-table flag is on or an error occurs, which tells PrintoneBig
        /// to go ahead and print. Otherwise it shows a preview and returns the text to display.
        /// </summary>
        private string 厨单分组打印预览(Func<string, string, string, bool> 打印预览, string ticket_all, string ticket_txt, string PrintTypeStr, string Printer, string titleBig, string title, string printtxt, ref string printtxtCookSplit, int? lastPrinter, string total, string foot)
        {
            try
            {


                if (!GetConfigBool(EnumsRes.ConfigKey._一个桌台一张厨单PreviewTicketPrintOneTablePerTicket))
                {//预览每张厨单打印机号
                    // In per-group mode the final group is added to the buffer and the whole
                    // buffer is previewed with an end marker.
                    if (GetConfigBool(EnumsRes.ConfigKey._一个分组一张厨单分组打印))
                    {

                        printtxtCookSplit = printtxtCookSplit + ticket_txt + PrintTypeStr + (lastPrinter == 0 ? "" : $" [A{lastPrinter}]") + Environment.NewLine + Environment.NewLine;
                        打印预览(printtxtCookSplit, null,"-厨单END-");
                        return ticket_all;
                    }
                    else
                    {
                        // When copying to the second kitchen printer is on and this ticket targets
                        // the main kitchen printer, the preview shows the ticket twice to mirror
                        // the copy.
                        if (GetConfigBool(EnumsRes.ConfigKey._厨单复制打印到厨单打印机II) && Printer == this.G.CFG_PrinterCook)
                        {

                           打印预览(ticket_txt + Environment.NewLine + PrintTypeStr + "-厨单复制打印到厨单打印机II-" + Environment.NewLine + ticket_txt, null,null);
                        }
                        else
                        {
                           打印预览(ticket_txt + Environment.NewLine + PrintTypeStr,  null, null);
               
                        }
                           
                          
                    }

                    // The returned string combines the header, the accumulated lines and the last
                    // printer tag for display.
                    return $"{titleBig}{title}{ticket_all}{printtxt}{total}{foot}{PrintTypeStr} [A{lastPrinter}]"; 
                }

            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Sends copies of a finished ticket to further printers. Each rule applies only to its own
        /// print type and config flag.
        /// </summary>
        private void 复制打印到(EnumsRes.PrintType prntype, string titleBig, string title, string printtxt, string foot)
        {
            if (GetConfigBool(EnumsRes.ConfigKey._厨单复制打印到厨单打印机II) && prntype == EnumsRes.PrintType.厨单打印机)
            {
                // With the paper-jam flag on, a copy is skipped when the target printer is the
                // same as the source printer; with the flag off, copies always go out.
                if (!GetConfigBool(EnumsRes.ConfigKey._卡纸ReissuePrnWhenKitchenPaperJam出菜口有复印退款打印机时不发厨单) || 
                    !(this.G.CFG_PrinterCook == this.G.CFG_PrinterCookII))
                { 
#pragma warning disable CS8305 // 类型仅用于评估，在此版本中可能会更改或删除
                    Services.Printer_ESC_POS.PrnTicket(this, null, null, null, null, (titleBig + title + printtxt + foot), this.G.CFG_PrinterCookII, "9100", false, false, GetConfigBool(EnumsRes.ConfigKey._收银台是否启用彩色打印),3,
                     "厨单复制到厨单II" );
#pragma warning restore CS8305 // 类型仅用于评估，在此版本中可能会更改或删除
                }
            }

            if (GetConfigBool(EnumsRes.ConfigKey._厨单复制到收银台) && prntype == EnumsRes.PrintType.厨单打印机)
            {
                if (!GetConfigBool(EnumsRes.ConfigKey._卡纸ReissuePrnWhenKitchenPaperJam出菜口有复印退款打印机时不发厨单) || 
                    !(this.G.CFG_PrinterCook == this.G.CFG_Printer))
                { 
#pragma warning disable CS8305 // 类型仅用于评估，在此版本中可能会更改或删除
                    Services.Printer_ESC_POS.PrnTicket(this, null, null, null, null, (titleBig + title + printtxt + foot), this.G.CFG_Printer, "9100", false, false, GetConfigBool(EnumsRes.ConfigKey._收银台是否启用彩色打印),2,
                     "厨单复制到收银台");
#pragma warning restore CS8305 // 类型仅用于评估，在此版本中可能会更改或删除
                }
            }

            if (GetConfigBool(EnumsRes.ConfigKey._厨单II复制到收银台) && prntype == EnumsRes.PrintType.厨单打印机ⅠⅠ)
            {
                if (!GetConfigBool(EnumsRes.ConfigKey._卡纸ReissuePrnWhenKitchenPaperJam出菜口有复印退款打印机时不发厨单) || 
                    !(this.G.CFG_PrinterCookII == this.G.CFG_Printer))
                {
#pragma warning disable CS8305 // 类型仅用于评估，在此版本中可能会更改或删除
                    Services.Printer_ESC_POS.PrnTicket(this, null, null, null, null,(titleBig + title + printtxt + foot), this.G.CFG_Printer, "9100",false, false, GetConfigBool(EnumsRes.ConfigKey._收银台是否启用彩色打印),2,"厨单II复制到收银台");
#pragma warning restore CS8305 // 类型仅用于评估，在此版本中可能会更改或删除
                }
            }

            if (GetConfigBool(EnumsRes.ConfigKey._酒吧单复制到收银台) && prntype == EnumsRes.PrintType.酒吧总单)
            {
                if (!GetConfigBool(EnumsRes.ConfigKey._卡纸ReissuePrnWhenKitchenPaperJam出菜口有复印退款打印机时不发厨单) || 
                    !(this.G.CFG_PrinterBar == this.G.CFG_Printer))
                {
#pragma warning disable CS8305 // 类型仅用于评估，在此版本中可能会更改或删除
                    Services.Printer_ESC_POS.PrnTicket(this, null, null, null, null, (titleBig + title + printtxt + foot), this.G.CFG_Printer, "9100", false, false, GetConfigBool(EnumsRes.ConfigKey._收银台是否启用彩色打印),2,
                     "酒吧单复制到收银台");
#pragma warning restore CS8305 // 类型仅用于评估，在此版本中可能会更改或删除
                }
            }

        }





        /// <summary>
        /// Splits on '*' and returns the part at firstPart when there are at least two parts; a
        /// name without '*' comes back unchanged. For example, "A*B" with 1 gives "B". An index
        /// past the last part throws.
        /// </summary>
        public string GetNamePart(string TProductName, int firstPart)
        {
            string[] Narr = TProductName.Split('*');
            if (Narr.Length > 1)
                TProductName = Narr[firstPart];
            return TProductName;
        }


    }
}
