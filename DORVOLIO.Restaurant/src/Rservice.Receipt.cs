/*
 * Builds the receipt text for one order and either hands it to a caller-supplied preview callback
 * or sends it to an ESC/POS printer. It also wraps two electronic-invoice requests, an existence
 * check and an annulment, for orders that have a stored TicketBAI record. The receipt method reads
 * the order, its ticket, its detail lines, any stored e-invoice data and many config keys. It
 * assembles the head, item body, totals and footer strings, and for every print type except
 * prn_invoice it writes back to Orders and updates per-line product counts or print flags. Both
 * request methods follow one pattern: load the record excluding returns, fill titular and factura
 * serie/numero/fecha, serialize with `setting`, send, then deserialize. Every failure becomes a
 * response with ErrorCodigo 1 instead of an exception.
 */
using System.Text;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using DORVOLIO.Models.Restaurant;
using DORVOLIO.Models.Entity;
using Microsoft.Win32;
using FreeSql;
using System;
using System.Linq;
using System.Data.Common;
using System.Net.Http;
using Newtonsoft.Json;
using DORVOLIO.TicketBAI;
using DORVOLIO.Services;

namespace DORVOLIO.Restaurant;

public partial class Rservice
{
    /// <summary>
    /// Returns the assembled receipt text. The callback is called as (text, printTypeStr, null) for
    /// the preview. If it returns true, the text is only previewed; otherwise the same pieces go to
    /// PrnTicket. It is also called as (null, null, message) to show an e-invoice export error, and
    /// its result is ignored there.
    /// </summary>
    public async Task<string> 打印单据预览(
        PrintOptions options,
        int orderID,
        EnumsRes.PrintType prntype,
        bool forceEInvoice,
        Func<string, string, string, bool> 打印预览)
    {
        // 获取客户信息
        if (options.CustomerInfo == null)
        {
            // Stored on options so the header code in 抬头客户资料 can read the customer data later.
            options.CustomerInfo = GetCustomerInfo(orderID);
        }

        // The prn_invoice type skips every side effect: auto print, the HisTotal update, dish
        // counts, print-flag clearing and the order status write.
        if (prntype != EnumsRes.PrintType.prn_invoice)
        {
            // 自动打印相关发票信息
            PrintAuto(orderID, false, false, options.MiniFace);

            var orderIDLog = orderID.ToString() + "-" + QueryScalar($"SELECT CASE WHEN InvoiceLabel IS NOT NULL THEN ' [' || InvoiceLabel ||']'  else '' end || case when FacturaID is not null then cast(FacturaID as text)  else '' end as FacturaID  FROM Orders where OrderID={options.OrderID}");
        }

        // 查询不含退单的发票信息
        var ticket = GetTicket(options.OrderID);
        // Empty when the order has no FacturaID. Its length later picks the invoice printer, the
        // number-line label and whether the VAT block is printed.
        string invoice = ticket.FacturaID == null ? "" : ticket.FacturaID.ToString() ?? "";
        string vouching = "";
        string eInvoiceUUID = "";
        string eInvoiceText = "";
        string eInvoiceUrl = "";

        // 系统配置开启 订单重复保修功能
        if (GetConfigBool(EnumsRes.ConfigKey.Repeated_Warranty))
        {
            // Non-empty only when the order has a positive FacturaID and a non-empty InvoiceLabel,
            // which switches the number line to the Voucher label.
            var sql_vouching = $"SELECT FacturaID  FROM Orders where OrderID={options.OrderID} and FacturaID>0 and LENGTH(InvoiceLabel)>0";
            vouching = QueryScalar(sql_vouching);
        }

        // TicketBAi激活状态下
        if (!string.IsNullOrEmpty(S.TicketBAICode))
        {
            // 处理TicketBAI相关信息
            处理票号(ref eInvoiceText, options.OrderID, ref eInvoiceUrl, ref eInvoiceUUID);

            // 是否强制生成发票
            if (forceEInvoice && string.IsNullOrEmpty(eInvoiceUUID))
            {
                // 导出TicketBAI发票
                var ticketBAI = await 导出TicketBAI(options.OrderID, GetConfig(EnumsRes.ConfigKey.HashAlgorithmGroup), GetConfigInt(EnumsRes.ConfigKey.Export_Qr_Max_Size) / 100);
                if (ticketBAI.ErrorCode == 0)
                {
                    var qr = ticketBAI.factura.qr;
                    处理票号(ref eInvoiceText, options.OrderID, ref eInvoiceUrl, ref eInvoiceUUID);
                }
                else
                {
                    // On export error the receipt is still built, without e-invoice data.
                    打印预览(null, null, "TicketBAI 电子发票错误:" + Environment.NewLine + ticketBAI.Error);
                }
            }
        }
        // 根据打印类型选择打印机
        string result = "";
        string printTypeStr = "";
        string printer = G.CFG_Printer;
        int maxWidth = 48;
        // May replace the printer, type label and width. The flag is true only when the order has
        // an invoice number and an invoice printer is configured.
        选择打印机(prntype, invoice.Length > 0 && G.CFG_PrinterInvoice.Length > 0, ref printTypeStr, ref printer, ref maxWidth);
        // Both rules are exactly maxWidth characters plus a newline, e.g. 48 '=' by default.
        string borderLine = ("".PadRight(maxWidth, '=') + Environment.NewLine);
        string separatorLine = ("".PadRight(maxWidth, '-') + Environment.NewLine);
        
        string logo = "";
        // 初始化各个区块变量
        string top = null;
        string numberLine = null;
        string other = null;
        string dateLine = null;
        string PrnParameter = null;
        // The second argument is true for every type except prn_invoice.
        decimal total = OrderTotal(options.OrderID, prntype != EnumsRes.PrintType.prn_invoice);

        // 打印NV Logo相关
        if (options.PrnTicketFootNvLogo)
        {
            logo = Printer_ESC_POS.PrnNVlogo(logo) + Environment.NewLine;
        }

        // 更新历史总价
        if (prntype != EnumsRes.PrintType.prn_invoice)
        {
            // Raises HisTotal to SubTotal only when it is lower or null, so it keeps the highest
            // subtotal seen at print time.
            string sql = $"Update  Orders set  HisTotal=SubTotal where (HisTotal<SubTotal or HisTotal is null) and OrderID={options.OrderID}";
            QueryScalar(sql);
        }

        // 生成小票抬头
        小票抬头(options, ref logo, ref top, PrnParameter, other);

        // 客户资料部分
        if (!forceEInvoice || string.IsNullOrWhiteSpace(options.InvoiceInfo))
        {
            // Skipped only when an e-invoice is forced and InvoiceInfo is present, because
            // InvoiceInfo is printed inside the head instead.
            抬头客户资料(options, separatorLine, ref top, false);
        }

        // 日期信息
        string NowDate = prntype == EnumsRes.PrintType.prn_invoice ? ticket.OrderDate.Value.ToString("dd/MM/yyyy") : DateTime.Now.ToString(GetConfig(EnumsRes.ConfigKey.ShiftPattern));
        // PadRight never truncates, so a header longer than maxWidth stays as it is.
        top = (top ?? "").PadRight(maxWidth, ' ') + Environment.NewLine + Environment.NewLine;
        dateLine = GetConfig(EnumsRes.ConfigKey.DateGroup) + NowDate;
        dateLine = dateLine.PadRight(maxWidth, ' ') + Environment.NewLine;

        // 发票/单据号信息
        if (options.Head != null)
        {
            numberLine = options.Head;
        }
        else if (eInvoiceUrl != null && eInvoiceUrl.Length > 0)
        {
            dateLine = "";
            numberLine = "";
        }
        else if (vouching?.Length > 0 || !string.IsNullOrWhiteSpace(options.InvoiceInfo))
        {
            numberLine = GetConfig(EnumsRes.ConfigKey.Voucher) + invoice;
        }
        else if (invoice.Length > 0)
        {
            numberLine = GetConfig(EnumsRes.ConfigKey.Number) + invoice;
        }
        else
        {
            numberLine = GetConfig(EnumsRes.ConfigKey.Number_No_Ticket) + options?.OrderID;
        }

        numberLine = (numberLine?.PadRight(maxWidth, ' ') + Environment.NewLine);

        string ticketHead = logo;
        // With Print_Qr_Head off, the logo and the 小票抬头 header are dropped, but the border, date
        // and number lines remain.
        if (!GetConfigBool(EnumsRes.ConfigKey.Print_Qr_Head))
        {
            ticketHead = "";
            top = "";
        }

        // 组合票头部分
        string head = borderLine;
        head += top;
        head += dateLine;
        head += numberLine;
        if (!string.IsNullOrWhiteSpace(options.InvoiceInfo))
        {
            head += separatorLine + options.InvoiceInfo + separatorLine + Environment.NewLine;
        }

        // 产品列表部分
        string body = "";
        char space = ' ';
        // With the default width 48: 48 - 4 - 12 = 32 columns for the name.
        int detailsWidth = (maxWidth - 4) - (6 + 6); //除去数量，价格，小计后的名称列的宽度
        body += (GetConfig(EnumsRes.ConfigKey.Amount)).PadRight(4, space); //数量
        body += (GetConfig(EnumsRes.ConfigKey.Name_Item)).PadRight(detailsWidth, space); //品名
        body += (GetConfig(EnumsRes.ConfigKey.Unit_Price)).PadRight(5, space); //单价
        body += (GetConfig(EnumsRes.ConfigKey.SubTotal)).PadLeft(6, space);  //小计
        body += Environment.NewLine;
        body += separatorLine;

        var details = GetTicketDetails(options.OrderID);

        foreach (ResOrderDetails detail in details)
        {
            // Partial print types show PrnQty, while prn_all, prn_invoice and Printone show
            // Quantity. F0 rounds a fractional quantity to a whole number.
            if (prntype != EnumsRes.PrintType.prn_all && prntype != EnumsRes.PrintType.prn_invoice && prntype != EnumsRes.PrintType.Printone)
            {
                body = body + (detail.PrnQty ?? 0).ToString("F0").PadRight(4, space);
            }
            else
            {
                body = body + (detail.Quantity ?? 0).ToString("F0").PadRight(4, space);
            }
            // Names containing '*' hold several parts. isFirstPart wins over isTwoPart, and the
            // detail object is changed in place.
            if (detail.ProductName.Contains("*"))
            {
                if (GetConfigBool(EnumsRes.ConfigKey.isFirstPart))
                {
                    detail.ProductName = GetNamePart(detail.ProductName, 0);
                }
                else if (GetConfigBool(EnumsRes.ConfigKey.isTwoPart))
                {
                    detail.ProductName = GetNamePart(detail.ProductName, 1);
                }
            }
            // Width is counted in bytes of Encoding.Default, not characters, so a multi-byte
            // character uses more than one counted column.
            int len = (Encoding.Default.GetByteCount(detail.ProductName));
            if (len > detailsWidth)
            {
                // Keeps only the first detailsWidth bytes, decoded back to text. Any '?' in that
                // prefix becomes a space.
                var chars = Encoding.Default.GetChars(Encoding.Default.GetBytes(detail.ProductName), 0, detailsWidth);
                detail.ProductName = new string(chars).Replace("?", " ");
            }
            else
            {
                String padding = " ";
                try
                {
                    // The padding starts as one space and is widened to detailsWidth - len. For
                    // example, len 10 and width 32 give 22 spaces; len equal to width keeps the
                    // single space.
                    padding = padding.PadRight(detailsWidth - len, space);
                }
                catch
                {
                    try
                    {
                        padding = padding.PadRight(detailsWidth - len, space);
                    }
                    catch
                    {
                    }
                }
                detail.ProductName = detail.ProductName + padding;
            }
            body = body + detail.ProductName;
            // N2 has no fixed width and PadLeft never truncates, so a value like 1,000.00 takes
            // more than 6 columns.
            body = body + detail.UnitPrice.ToString("N2").PadLeft(6, space); //单价
            body = body + detail.Total.ToString("N2").PadLeft(6, space); //小计
            body = body + Environment.NewLine;

            if (prntype != EnumsRes.PrintType.prn_invoice)
            {
                if (prntype == EnumsRes.PrintType.prn_all)
                {
                    // 处理数量
                    结账操作菜品数量(detail.ProductID, (int)(detail.Quantity ?? 0));
                }

                if (prntype != EnumsRes.PrintType.prn_all)
                {
                    // 清除打印标记
                    打印后取消对应标记(options.OrderID, prntype);
                }
            }
        }

        body = body + separatorLine;

        // 处理配送类型和支付方式
        string shipType = "";
        string paymentType = "";

        if (prntype == EnumsRes.PrintType.prn_all)
        {
            // Null or unknown values fall back to the takeaway and cash labels. shipType is set
            // only here, so the copy at the end applies only to prn_all takeaway orders.
            shipType = (options.ShipType ?? "takeaway") switch
            {
                "takeaway" => "外卖",
                "inside" => "店内",
                "takemyself" => "自提",
                _ => "外卖"
            };
            paymentType = (options.PaymentType ?? "cash") switch
            {
                "cash" => "现金",
                "vor" => "饭票",
                "other" => "其他",
                _ => "现金"
            };

            var status = fsql.Select<ResOrders>().Where(a => a.OrderID == options.OrderID).First(a => a.Status);
            // An order not yet settled moves to the checkout status, and its remark, ship,
            // payment, dates and subtotal are saved. OrderDate is date-only and RequiredDate is
            // the formatted text.
            if (prntype != EnumsRes.PrintType.prn_invoice && status != "已结账")
            {
                string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                string sql = @"UPDATE Orders SET 
                                    [Status] = '结账中',
                                    Remark = @Remark,
                                    ShipType = @ShipType,
                                    PaymentType = @PaymentType,
                                    OrderDate = @OrderDate,
                                    RequiredDate = @RequiredDate,
                                    SubTotal = @SubTotal
                                    WHERE OrderID = @OrderID";

                fsql.Ado.ExecuteNonQuery(sql, new
                {
                    Remark = options.Remark ?? "",
                    ShipType = options.ShipType ?? "",
                    PaymentType = options.PaymentType ?? "",
                    OrderDate = DateTime.Now.Date,
                    RequiredDate = now,
                    SubTotal = total,
                    OrderID = options.OrderID
                });
            }
            
            // This footer is replaced below when an e-invoice QR or the VAT block applies.
            other = "Tipo：" + shipType + Environment.NewLine +
                   "Metodo de pago： " + paymentType + Environment.NewLine +
                   (string.IsNullOrWhiteSpace(printTypeStr) ? "" : " Impresion：") + printTypeStr + Environment.NewLine +
                   options.Remark;
        }
        else
        {
            other = (string.IsNullOrWhiteSpace(printTypeStr) ? "" : "Impresion：") + printTypeStr + Environment.NewLine +
                   options.Remark;
        }

        // 设置票脚
        try
        {
            // Any exception from QR or VAT generation is swallowed, leaving the footer built
            // above.
            if (eInvoiceUrl != null && eInvoiceUrl.Length > 0)
            {
                eInvoiceText = eInvoiceText + eInvoiceUUID + "\r\n";
                eInvoiceText = eInvoiceText + Printer_ESC_POS.QrCode(eInvoiceUrl, 7, Printer_ESC_POS.QR_ECLEVEL_L, Printer_ESC_POS.QR_MODEL_2, 0) + "\r\n\r\n";
                other = eInvoiceText;
            }
            else if (GetConfigBool(EnumsRes.ConfigKey.show_vat) || invoice.Length > 0)
            {
                // The VAT breakdown is printed when show_vat is on or the order has an invoice
                // number.
                other = 单据税率(details);
            }
        }
        catch { }

        other = 票脚(options, other);

        // A null Discount counts as 0.
        var discount = ObjectExtensions.ToDecimal(fsql.Select<ResOrders>().Where(a => a.OrderID == options.OrderID).First(a => a.Discount ?? 0));

        string discountLines;
        if (discount != 0)
        {
            // The gross line is total plus discount. For example, total 45.00 and discount 5.00
            // print 50.00, then 5.00.
            discountLines = GetConfig(EnumsRes.ConfigKey.Amount2) + (total + discount).ToString("N2") + Environment.NewLine + GetConfig(EnumsRes.ConfigKey.Discounts) + discount.ToString("N2") + Environment.NewLine;
        }
        else
        {
            discountLines = "";
        }

        string totalLines = discountLines + GetConfig(EnumsRes.ConfigKey.Total) + total.ToString("N2") + Environment.NewLine;

        if (GetConfigBool(EnumsRes.ConfigKey.PhoneFoot))
        {
            string orderNumber = options.OrderID.ToString();
            try
            {
                // Prints the last three digits of the order ID, so 12345 gives "345". IDs of three
                // digits or fewer are printed whole.
                totalLines += Environment.NewLine + GetConfig(EnumsRes.ConfigKey.Phone2) + " : " + (orderNumber.Length > 3 ? orderNumber.Substring(orderNumber.Length - 3, 3) : orderNumber) + Environment.NewLine;
            }
            catch
            {
                totalLines += Environment.NewLine + GetConfig(EnumsRes.ConfigKey.Phone2) + " : " + orderNumber + Environment.NewLine;
            }
        }

        // The same pieces are passed separately to PrnTicket below, so the preview and the
        // printout share one layout.
        string output = ticketHead + head + body + totalLines + Environment.NewLine + other;

        // 打印预览
        if (打印预览(output, printTypeStr, null))
        {
            // The copy is previewed as the same text with "<Copia>" appended.
            if (GetConfigBool(EnumsRes.ConfigKey.Print_Copy) && shipType == "外卖")
            {
                打印预览(output + "<Copia>", printTypeStr, null);
            }
            return output;
        }

        // 生成ESC/POS打印命令
        Printer_ESC_POS.PrnTicket(this, ticketHead, head, body, totalLines, other, printer, "9100", true, true, false, 0, null);
        if (GetConfigBool(EnumsRes.ConfigKey.Print_Copy) && shipType == "外卖")
        {
            Printer_ESC_POS.PrnTicket(this, ticketHead, head, body, totalLines, other, printer, "9100", true, true, false, 1, "<Copia>");
        }

        return output;
    }

    /// <summary>
    /// 查询税务局系统中是否存在该发票
    /// </summary>
    public async Task<FacturaExistRespone> VerificarFactura(int OrderID, string taxNumber)
    {
        try
        {

            // The request is sent only when a record exists whose stored response has ErrorCode 0.
            var justForTicketBai = 查询TicketBAI_不含退单(OrderID);
            //需要确保该发票存在，否则返回NULL
            if (justForTicketBai?.ResponseTbai != null && justForTicketBai != null && justForTicketBai?.ResponseTbai?.ErrorCode == 0)
            {

                FacturaExist invoice = new FacturaExist();
                invoice.titular = GetTitular(taxNumber);
                invoice.factura = new FacturasAlta.FacturaInfo();
                invoice.factura.serie = justForTicketBai.ResponseTbai.factura.serie;
                // Convert.ToInt32 throws on a non-numeric numero; the catch below turns that into
                // an error response.
                invoice.factura.numero = Convert.ToInt32(justForTicketBai.numero);
                invoice.factura.fecha = justForTicketBai.ResponseTbai.factura.fecha;
                var json_request = JsonConvert.SerializeObject(invoice, setting);
                // The console log uses setting2, while the request body uses setting.
                Console.WriteLine(JsonConvert.SerializeObject(invoice, setting2).Green());
                // Calls the string overload with the serialized JSON and reads back the raw
                // response text.
                var responseStr = await VerificarFactura(json_request);
                var response = JsonConvert.DeserializeObject<FacturaExistRespone>(responseStr);
                if (response == null)
                {
                    return new FacturaExistRespone()
                    {
                        ErrorCodigo = 1,
                        ErrorDescripcion = "La operación falló, verifique la información. 操作失败,请检查."
                    };
                }
                Console.WriteLine(JsonConvert.SerializeObject(response, Formatting.Indented).Orange());
                return response;

            }
            // When no valid record exists, ErrorDescripcion is the literal text "null".
            return new FacturaExistRespone()
            {
                ErrorCodigo = 1,
                ErrorDescripcion = "null"
            };

        }
        catch (Exception ex)
        {
            return new FacturaExistRespone()
            {
                ErrorCodigo = 1,
                ErrorDescripcion = ex.Message
            };
        }
    }

    /// <summary>
    /// Sends an annulment for the order's e-invoice. On success it stores an E_Invoice row marked
    /// "Retorno", with the returned estado in its Error field.
    /// </summary>
    public async Task<FormatoRetornoRespone> 导出Retorno(int OrderID, string taxNumber)
    {
        try
        {
            var justForTicketBai = 查询TicketBAI_不含退单(OrderID);
            //需要确保该发票存在，否则返回NULL
            if (justForTicketBai?.ResponseTbai != null && justForTicketBai != null && justForTicketBai?.ResponseTbai?.ErrorCode == 0)
            {
                FormatoRetorno invoice = new FormatoRetorno();
                invoice.titular = GetTitular(taxNumber);
                invoice.factura = new FacturasAlta.FacturaInfo();
                invoice.factura.serie = justForTicketBai.ResponseTbai.factura.serie;
                invoice.factura.numero = Convert.ToInt32(justForTicketBai.numero);
                invoice.factura.fecha = justForTicketBai.ResponseTbai.factura.fecha;
                var json_request = JsonConvert.SerializeObject(invoice, setting);
                Console.WriteLine(JsonConvert.SerializeObject(invoice, setting2).Green());
                var responseStr = await FacturaAnulacion(json_request);
                var response = JsonConvert.DeserializeObject<FormatoRetornoRespone>(responseStr);
                if (response == null)
                {
                    return new DORVOLIO.TicketBAI.FormatoRetornoRespone()
                    {
                        ErrorCodigo = 1,
                        ErrorDescripcion = "La operación falló, verifique la información. 操作失败,请检查."
                    };
                }

                var json = JsonConvert.SerializeObject(response, Formatting.Indented);
                // A null factura in the response throws here, and the catch returns it as an error
                // response.
                var model = new E_Invoice()
                {
                    OrderID = OrderID,
                    CustomerName = "Retorno",
                    serie = response.factura.serie ?? "",
                    numero = response.factura.numero.ToString(),
                    Error = response.factura.estado,
                };
                // An exception from this insert is also returned as an error response, even though
                // the annulment request was already sent.
                fsql.Insert<E_Invoice>().AppendData(model).ExecuteIdentity();
                Console.WriteLine(json.Orange());
                return response;

            }
            return new DORVOLIO.TicketBAI.FormatoRetornoRespone()
            {
                ErrorCodigo = 1,
                ErrorDescripcion = "null"
            };

        }
        catch (Exception ex)
        {
            return new DORVOLIO.TicketBAI.FormatoRetornoRespone()
            {
                ErrorCodigo = 1,
                ErrorDescripcion = ex.Message
            };
        }
    }

}
