/*
 * Builds and submits an electronic invoice for a restaurant order and records the outcome.
 * InvoiceSend reads the order's customer and detail lines, turns them into a FacturasAlta request,
 * stores it as an E_Invoice row, then posts the JSON through FacturaAlta. The parsed reply is
 * written back to both the invoice row and the order. OrderPrintOK clears the print marks on order
 * lines. ContainsPlus is a string helper for case-insensitive substring checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using DORVOLIO.Models.Entity;
using DORVOLIO.Models.Restaurant;
using DORVOLIO.TicketBAI;

namespace DORVOLIO.Restaurant
{
    public partial class Rservice
    {
        #region Comun
        /// <summary>
        /// 取得財務資料
        /// </summary>
        /// <param name="orderID"></param>
        /// <param name="defaultTax"></param>
        /// <param name="taxNumber"></param>
        /// <returns></returns>
        public async Task<FacturasRespone> InvoiceSend(int OrderID, float defaultTax = 0.1f, string taxNumber = "")
        {
            //先紀錄訂單
            E_Invoice e_Invoice = new() { OrderID = OrderID };
            // The outer try catches failures outside the inner block, such as First() throwing
            // when no order matches, and only returns ErrorCode 1.
            try
            {
                //取得MM 客戶資料
                var customer = fsql.Select<ResOrders>().Where(a => a.OrderID == OrderID).Include(a => a.Customers).Take(1).ToList(a => new FacturasAlta.Destinatario
                {
                    CustomerID = 1,
                    nombre = a.Customers.CompanyName,
                    nif = a.Customers.TaxNumber,
                    domicilio = a.Customers.Address,
                    codigo_postal = a.Customers.PostalCode,
                    localidad = a.Customers.City,
                    provincia = a.Customers.Region,
                    re = 0,
                    detalles_con_iva = 1,
                    TaxType = 2
                }).First();
                bool isTaxFree = false;
                //明細
                var details = fsql.Select<ResOrderDetails>().Where(a => a.OrderID == OrderID).ToList(a => new
                {
                    Quantity = a.Quantity ?? 0,
                    a.ProductName,
                    a.UnitPrice,
                    PriceBase = a.PriceBase,
                    Discount = Convert.ToDecimal(a.Discount),
                    DiscountedPrice = ((a.UnitPrice * Convert.ToDecimal(a.Discount))) / 100,
                    Tax = (a.Tax ?? defaultTax) * 100,
                });
                // Each line's discount is a percentage of UnitPrice, and tax was scaled to a
                // percentage in the query. With UnitPrice 10, Discount 20, PriceBase 10 and Tax
                // null, DiscountedPrice is 2, Tax becomes defaultTax 0.1 × 100 = 10, tax is 0.1
                // and linetotal is 8.
                var lines = new List<FacturasAlta.Detalle>();
                details.ForEach(a =>
                {
                    var tax = a.Tax / 100;
                    var linetotal = (a.PriceBase - a.DiscountedPrice);
                    var line = new FacturasAlta.Detalle()
                    {
                        cantidad = a.Quantity,
                        numero = 0,
                        descripcion = a.ProductName,
                        importe_total_sin_iva = (linetotal),
                        importe_total_con_iva = (a.PriceBase),
                        importe = (linetotal * a.Quantity),
                        desglose_iva = new()
                        {
                            new()
                            {
                                // Continuing that example with Quantity 3, the base is 24 and the
                                // cuota is 24 × 0.1 = 2.4. The tipo_iva field keeps the
                                // percentage, 10.
                                _base =linetotal * a.Quantity,
                                cuota=(linetotal * a.Quantity*(decimal)tax),
                                tipo_iva=a.Tax,
                                operacion_sujeta_no_exenta = true,
                            }
                        }

                    };
                    lines.Add(line);
                });
                e_Invoice.RequestTbai = new FacturasAlta
                {
                    titular = GetTitular(taxNumber),
                    factura = new FacturasAlta.Factura(),
                    detalles = lines,
                };
                // A NIF longer than five characters yields a full F1 invoice carrying the
                // recipient. Anything shorter or empty, such as "12345", yields an F2 ticket with
                // no destinatario.
                if (!string.IsNullOrEmpty(customer.nif) && customer.nif.Length > 5)
                {
                    e_Invoice.RequestTbai.factura.FacturaTipo = FacturasAlta.FacturaTipo.F1;
                    e_Invoice.RequestTbai.destinatario = customer;
                }
                else
                {
                    e_Invoice.RequestTbai.factura.FacturaTipo = FacturasAlta.FacturaTipo.F2;
                    e_Invoice.IsTicket = true;
                }


                // Customer fields are copied even for tickets, so CustomerName is still saved when
                // no recipient is sent.
                e_Invoice.RequestTbai.factura.detalles_con_iva = customer.detalles_con_iva;
                e_Invoice.CustomerName = customer.nombre;
                // The order's UUID is set to "0" before submission. On success it is replaced by
                // the TicketBAI code. The catch below only writes the note, so on failure it stays
                // "0".
                fsql.Update<ResOrders>().Set(a => a.EInvoiceUUID, "0").Where(a => a.OrderID == OrderID).ExecuteAffrows();
                try
                {
                    // The identity is kept so the later success and error updates can target this
                    // invoice row by ID.
                    var id = fsql.Insert<E_Invoice>().AppendData(e_Invoice).ExecuteIdentity();
                    e_Invoice.ID = (int)id;
                    FacturasRespone res;
                    var json = JsonConvert.SerializeObject(e_Invoice.RequestTbai, base.setting);
                    var content = await this.FacturaAlta(json);
                    res = JsonConvert.DeserializeObject<FacturasRespone>(content);
                    // A null reply is returned as an error without touching the database. A reply
                    // without factura is thrown so the inner catch records its Error text on the
                    // invoice and the order.
                    if (res == null)
                        res = new FacturasRespone { ErrorCode = 1, Error = "API return null" };
                    else if (res.factura == null)
                        throw new Exception(res.Error);
                    else
                    {//正確回傳，將資料填入
                        e_Invoice.ResponseTbai = res;

                        // Test-environment replies get a prefix. For example, serie "A" with
                        // numero 15 is stored on the order as "Prueba-A/15".
                        e_Invoice.serie = (res.factura.entorno == "Prueba" ? "Prueba-" : "") + res.factura.serie;
                        e_Invoice.numero = res.factura.numero.ToString();
                        e_Invoice.UUID = res.factura.tbai;
                        e_Invoice.Url = res.factura.qr;
                        e_Invoice.Error = res.Error;
                      
                         
                        fsql.Update<E_Invoice>().SetSource(e_Invoice).ExecuteAffrows();
                        fsql.Update<E_Invoice>().Set(a => a.ResponseTbai == res).Where(a => a.ID == id).ExecuteAffrows();
                        fsql.Update<ResOrders>().Set(a => a.EInvoiceUUID, e_Invoice.UUID)
                            .Set(a => a.EInvoiceNumber, e_Invoice.serie + "/" + e_Invoice.numero).Set(a => a.EInvoiceNote, res.Error).Where(a => a.OrderID == OrderID).ExecuteAffrows();

                        // The colour region is disposed at the end of this else block, after the
                        // summary lines are written.
                        using var dispose = ColoredTextRegion.Create(s => s.Orange().Bright());
                        Console.WriteLine($"发票:");
                        Console.WriteLine($"     ID: {res.factura.numero} ");
                        Console.WriteLine($"     QR: {res.factura.qr} ");
                        Console.WriteLine($"     TBAI: {res.factura.tbai} ");
                        Console.WriteLine($"     数量: {res.detalles.Sum(a => a.cantidad)} ");
                        Console.WriteLine($"     税: {res.ivas.Sum(a => a.cuota_iva)} ");
                        Console.WriteLine($"     _base: {res.ivas.Sum(a => a._base)} ");
                        Console.WriteLine($"     tipo_iva: {res.ivas.Sum(a => a.tipo_iva)} ");
                    }
                    // The returned value is the API reply itself, or the synthesized null-reply
                    // error.
                    return res;
                }
                catch (Exception ex)
                {
                    // Any failure from insertion onward is stored as the error on the invoice row
                    // and as the order's note, then returned with ErrorCode 1.
                    fsql.Update<E_Invoice>().Set(a => a.Error == ex.Message).Where(a => a.ID == e_Invoice.ID).ExecuteAffrows();
                    fsql.Update<ResOrders>().Set(a => a.EInvoiceNote == ex.Message).Where(a => a.OrderID == OrderID).ExecuteAffrows();
                    return new FacturasRespone { ErrorCode = 1, Error = ex.Message };
                }
            }
            catch (Exception ex)
            {
                return new FacturasRespone { ErrorCode = 1, Error = ex.Message };
            }
        }
        #endregion

        #region Normal (打印)
        /// <summary>
        /// 設定訂單為已經列印
        /// </summary>
        /// <param name="orderID"></param>
        public async Task OrderPrintOK(int orderID, EnumsRes.PrintType prntype)
        {
            // Format "D" gives the enum's numeric value as text, for example "2". Only lines whose
            // Action equals that code are cleared and have PrnQty reset to 0.
            string prntypestr = prntype.ToString("D");
            await fsql.Update<ResOrderDetails>().Set(a => a.Action == "").Set(a => a.PrnQty == 0).Where(a => a.OrderID == orderID && a.Action == prntypestr).ExecuteAffrowsAsync();
        }
        #endregion

        #region Table
        #endregion
    }


    public static class ObjectsExtensions
    {  // Contains on acepts optional operator StringComparison
        /// <summary>
        /// This compares with OrdinalIgnoreCase unless another StringComparison is passed.
        /// </summary>
        public static bool ContainsPlus(this string source, string toCheck, StringComparison comp = StringComparison.OrdinalIgnoreCase)
        {
            // A null or empty toCheck gives false, whereas string.Contains returns true for an
            // empty value.
            if (string.IsNullOrEmpty(source) || string.IsNullOrEmpty(toCheck))
                return false;

            return source.IndexOf(toCheck, comp) >= 0;
        }
    }
}
