/*
 * Connects the restaurant database with a remote TicketBAI e-invoicing API, and also holds a few
 * customer queries. Each request method builds a Titular from a tax number and the configured
 * code, then serializes a view model to JSON and POSTs it through _restService to a path under
 * urlTicketBAI. It then deserializes the reply, and null replies or exceptions become error
 * objects with ErrorCodigo 1. Stored E_Invoice rows whose CustomerName is not "Retorno" are read
 * back to print invoice headers and per-rate tax tables into receipt text. The remaining methods
 * insert or update customer groups, count customers and list them with search, group filter and
 * limit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using FreeSql.Internal.CommonProvider;
using System.IO.Ports;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Net.Http;
using Newtonsoft.Json;
using DORVOLIO.Models.Entity;
using DORVOLIO.Models.Restaurant;
using DORVOLIO.TicketBAI;
using static DORVOLIO.TicketBAI.FacturasAlta;
using static DORVOLIO.TicketBAI.FacturasRespone;

namespace DORVOLIO.Restaurant
{
    public partial class Rservice
    {
        public long AddCusGroupName(CusGroupName item)
        {
            // Inserts one customer group and returns the affected row count.
            return fsql.Insert(item).ExecuteAffrows();
        }
        public long EditCusGroupName(CusGroupName item)
        {
            // SetSource updates the row matched by item's primary key with item's values; the
            // affected row count is returned, so 0 means no row matched.
            return fsql.Update<CusGroupName>().SetSource(item).ExecuteAffrows();
        }

        /// <summary>
        /// Issues the electronic invoice for an order. Returns false when EInvoiceCode is null or
        /// shorter than 8 characters, when TicketBAICode is empty, or when the export reports a
        /// nonzero ErrorCode.
        /// </summary>
        public async Task<bool> 处理电子发票(int OrderID)
        {
            // The tax number passed to the export is read from the config entry keyed
            // HashAlgorithmGroup.
            string taxNumber = GetConfig(EnumsRes.ConfigKey.HashAlgorithmGroup);
            if (appSetting.EInvoiceCode == null || appSetting.EInvoiceCode.Length < 8)
            {
                return false;
            }

            if (String.IsNullOrEmpty(appSetting.TicketBAICode))
            {
                return false;
            }

            var res = await 导出TicketBAI(OrderID, taxNumber, 0.21f);
            if (res.ErrorCode == 0)
            {
                var urlstr = res.factura.qr;
                var sn2 = $"{res.factura.serie}{res.factura.numero}";
            }
            // Only ErrorCode 0 from 导出TicketBAI counts as success.
            return res.ErrorCode == 0;
        }

        private string urlTicketBAI
        {
            get
            {
                // A configured base address is used when it has non-whitespace text; otherwise the
                // built-in host is used.
                if (!string.IsNullOrWhiteSpace(appSetting.TicketBAI_API)) return appSetting.TicketBAI_API;
                else return @"https://api.tbai.eu:5244";
            }
        }
        public async Task<string> FacturaAlta(string data)
        {
            // This wrapper and the four below each POST an already serialized string to one
            // endpoint under urlTicketBAI and return the raw reply text unparsed.
            return await _restService.fetch($"{urlTicketBAI}/factura/alta", data, method: "POST");
        }

        public async Task<string> FacturaAnulacion(string data)
        {
            return await _restService.fetch($"{urlTicketBAI}/factura/anulacion", data, method: "POST");
        }

        public async Task<string> Verification(string data)
        {
            return await _restService.fetch($"{urlTicketBAI}/verificacion_presencial", data, method: "POST");
        }

        public async Task<string> VerificarFactura(string data)
        {
            return await _restService.fetch($"{urlTicketBAI}/factura/datos", data, method: "POST");
        }
        public async Task<string> VerificationNIF(string data)
        {
            // Unlike the other wrappers, this one also passes "text/plain" to fetch.
            return await _restService.fetch($"{urlTicketBAI}/comprobar_nif", data, method: "POST", "text/plain");
        }
        public E_Invoice 查询TicketBAI_不含退单(int OrderID)
        {
            // Returns the newest non-return invoice of the order, chosen by highest ID; 处理票号
            // checks the result for null.
            return fsql.Select<E_Invoice>()
                .Where(a => a.OrderID == OrderID && a.CustomerName != "Retorno")
                .OrderByDescending(a => a.ID).First();
        }

        public List<E_Invoice> 查询TicketBAI(int OrderID)
        {
            // Gets all invoices of the order, returns included, oldest first by ID; the list is
            // empty when there are none.
            return fsql.Select<E_Invoice>().Where(a => a.OrderID == OrderID).OrderBy(a => a.ID)
                .ToList();
        }

        public string 查询电子发票EInvoiceUUID(int OrderID)
        {
            // First here is LINQ First on the materialized list, so an OrderID with no ResOrders
            // row throws rather than returning null.
            return fsql.Select<ResOrders>().Where(a => a.OrderID == OrderID).ToList(a => a.EInvoiceUUID).First();
        }

        public async Task<VerificationNIFRespone> 验证客户TicketBAI(int CustomerID, string taxNumber)
        {
            try
            {
                // Customer 1 is never sent to the API; it gets ErrorCodigo -666 with "Es ticket",
                // which differs from the code 1 used for failures below.
                if (CustomerID == 1)
                {
                    return new VerificationNIFRespone
                    {
                        ErrorCodigo = -666,
                        ErrorDescripcion = $"Es ticket",
                    };
                }
                // CustomerID is stored as text, so the int is converted for the match. When no
                // customer matches, First on the empty list throws and the catch returns
                // ErrorCodigo 1.
                var comprobar = fsql.Select<ResCustomers>()
                        .Where(a => a.CustomerID == CustomerID.ToString()).Take(1)
                .ToList(a => new FacturasAlta.Comprobar
                {
                    nif = a.TaxNumber,
                    nombre = a.CompanyName
                }).First();
                var viewmodel = new VerificationNIF
                {
                    titular = GetTitular(taxNumber),
                    comprobar = comprobar
                };
                // The request body uses setting, while setting2 is used only for the green console
                // echo on the next line.
                var reqjson = JsonConvert.SerializeObject(viewmodel, setting);
                Console.WriteLine(JsonConvert.SerializeObject(viewmodel, setting2).Green());
                var respond = await VerificationNIF(reqjson);
                Console.WriteLine(respond);
                var res = JsonConvert.DeserializeObject<VerificationNIFRespone>(respond);
                // Newtonsoft yields null for an empty or "null" body; that case is turned into
                // error 1 instead of being returned.
                if (res == null)
                {
                    return new VerificationNIFRespone { ErrorCodigo = 1, ErrorDescripcion = $"API return null" };
                }
                Console.WriteLine(JsonConvert.SerializeObject(res, Formatting.Indented).Orange());
                return res;
            }
            catch (Exception ex)
            {
                // Database, network and JSON failures all end here as ErrorCodigo 1 with the
                // exception message, so the method does not throw.
                return new VerificationNIFRespone { ErrorCodigo = 1, ErrorDescripcion = $"{ex.Message}" };
            }
        }

        /// <summary>
        /// Checks only the account credentials by sending just the Titular. Null replies and
        /// exceptions map to ErrorCodigo 1, as in 验证客户TicketBAI.
        /// </summary>
        public async Task<VerificationRespone> 验证资料TicketBAI(string taxNumber)
        {
            try
            {
                var viewmodel = new Verifications
                {
                    titular = GetTitular(taxNumber)
                };
                var reqjson = JsonConvert.SerializeObject(viewmodel, setting);
                JsonConvert.SerializeObject(viewmodel, setting2);
                var respond = await Verification(reqjson);
                var res = JsonConvert.DeserializeObject<VerificationRespone>(respond);
                if (res == null)
                {
                    return new VerificationRespone { ErrorCodigo = 1, ErrorDescripcion = "La autenticación falló, verifique la configuración. 验证失败,请检查设置." };
                }
                Console.WriteLine(JsonConvert.SerializeObject(res, Formatting.Indented).Orange());
                return res;
            }
            catch (Exception ex)
            {
                return new VerificationRespone { ErrorCodigo = 1, ErrorDescripcion = $"{ex.Message}" };
            }
        }

        /// <summary>
        /// Blank or "demo" input falls back to defaults. For example, taxNumber "demo" with
        /// TicketBAICode "demo" gives nif "X0000000T" and codigo "YOUR_TICKETBAI_CODE", while any
        /// other non-blank values pass through unchanged.
        /// </summary>
        private FacturasAlta.Titular GetTitular(string taxNumber)
        {
            var _taxNumber = String.IsNullOrWhiteSpace(taxNumber) ? "X0000000T" : taxNumber;
            if (_taxNumber == "demo")
            {
                _taxNumber = "X0000000T";
            }
            var code = String.IsNullOrWhiteSpace(appSetting.TicketBAICode) ? "YOUR_TICKETBAI_CODE" : appSetting.TicketBAICode;
            if (code == "demo")
            {
                code = "YOUR_TICKETBAI_CODE";
            }
            return new FacturasAlta.Titular
            {
                nif = _taxNumber,
                codigo = code
            };
        }

        /// <summary>
        /// 处理票号
        /// </summary>
        /// <param name="invoiceText"></param>
        /// <param name="url"></param>
        public void 处理票号(ref string invoiceText, int OrderID, ref string url, ref string uuid, string? EInvoiceCertificationMark = null)
        {
            //处理电子发票单号
            E_Invoice? res = 查询TicketBAI_不含退单(OrderID);
            // Nothing is appended and the ref values stay unchanged when the order has no
            // non-return invoice, no stored response, or a response with a nonzero ErrorCode.
            if (res != null && res.ResponseTbai != null)
            {
                if (res.ResponseTbai?.ErrorCode == 0)
                {
                    // uuid and url are only set on this success path.
                    uuid = res.UUID;
                    url = res.Url;
                    // IsTicket chooses the simplified-invoice title over the plain invoice title.
                    ObjectUtils.AddNewLine(ref invoiceText, res.IsTicket ? " - Factura Simplificada - " : " - Factura - ", addempty: true);
                    ObjectUtils.AddNewLine(ref invoiceText, "Numero de factura : " + res.serie + "/" + res.numero, addempty: true);
                    ObjectUtils.AddNewLine(ref invoiceText, "Fecha de factura : " + res.ResponseTbai.factura.fecha + " " + res.ResponseTbai.factura.hora, addempty: true);
                    ObjectUtils.AddNewBlankLine(ref invoiceText);
                    // When the surcharge quotas (cuota_re) sum to 0 over all rates, the
                    // four-column table is printed; otherwise REQ and C.REQ columns are added.
                    if (res.ResponseTbai.ivas.Sum(a => a.cuota_re) == 0)
                    {
                        // The header pads to 8, 8 and 10, the same widths the row below passes to
                        // Format2Num after the rate column.
                        ObjectUtils.AddNewLine(ref invoiceText, "Tipo" + "   Base ".PadLeft(8) + "   IVA  ".PadLeft(8) + "   Total".PadLeft(10), addempty: true);
                        foreach (var item in res.ResponseTbai.ivas.OrderBy(a => a.tipo_iva).ToList())
                        {
                            ObjectUtils.AddNewLine(ref invoiceText, $"{item.tipo_iva.Format2Num(3, 0)}%" +
                                $"{item._base.Format2Num(8)}" +
                                $"{item.cuota_iva.Format2Num(8)}" +
                                $"{item.total.Format2Num(10)}", addempty: true
                                );
                        }
                    }
                    else
                    {
                        // The six-column header pads to 8, 7, 7, 7 and 9, matching the widths used
                        // in the row formatting below.
                        ObjectUtils.AddNewLine(ref invoiceText, "Tipo" + "  Base ".PadLeft(8) + " IVA ".PadLeft(7) + " REQ ".PadLeft(7) + " C.REQ".PadLeft(7) + " Total ".PadLeft(9), addempty: true);
                        foreach (var item in res.ResponseTbai.ivas.OrderBy(a => a.tipo_iva).ToList())
                        {
                            ObjectUtils.AddNewLine(ref invoiceText, $"{item.tipo_iva.Format2Num(3, 0)}%" +
                               $"{item._base.Format2Num(8)}" +
                               $"{item.cuota_iva.Format2Num(7)}" +
                               $"{item.tipo_re.Format2Num(7)}" +
                               $"{item.cuota_re.Format2Num(7)}" +
                               $"{item.total.Format2Num(9)}", addempty: true
                               );
                        }
                    }
                    ObjectUtils.AddNewBlankLine(ref invoiceText);
                    // The caller's certification mark comes after the tax table, framed by blank
                    // lines.
                    ObjectUtils.AddNewLine(ref invoiceText, EInvoiceCertificationMark, addempty: true);
                    ObjectUtils.AddNewBlankLine(ref invoiceText);
                }
            }
        }

        /// <summary>
        /// 处理税率表
        /// </summary>
        /// <param name="ListEInvoiceUUID">因为可能对同一张账单开两张发票，所以传的参数是列表。将这些发票的税率进行汇总。如果为空列表则返回空。</param>
        /// <returns></returns>
        public string 处理IvaDetalles(List<string> ListEInvoiceUUID)
        {
            string strivadetalles = string.Empty;
            if (!ListEInvoiceUUID.Any())
            {
                return "";
            }
            // Return invoices are excluded, and only the stored ResponseTbai objects are loaded.
            var responses = fsql.Select<E_Invoice>().Where(a => ListEInvoiceUUID.Contains(a.UUID) && a.CustomerName != "Retorno").ToList(a => a.ResponseTbai);
            if (!responses.Any())
            {
                return "";
            }
            //合併查出所有發票的稅率
            List<FacturasRespone.Iva> listIvas = new List<FacturasRespone.Iva>();
            // Null responses and those with a nonzero ErrorCode are dropped before their ivas
            // lists are flattened into listIvas.
            responses.Where(a => a?.ErrorCode == 0).Select(a => a.ivas)
                .ToList().ForEach(a =>
                {
                    a.ForEach(b => { listIvas.Add(b); });
                });
            // Lines with the same tipo_iva are merged, summing the amounts but keeping the highest
            // tipo_re. For example, two invoices at tipo_iva 10 with bases 5.00 and 3.00 give one
            // row with base 8.00.
            var totalsByRate = listIvas.GroupBy(a => a.tipo_iva).
                Select(a => new FacturasRespone.Iva()
                {
                    tipo_iva = a.Key,
                    _base = a.Sum(b => b._base),
                    cuota_iva = a.Sum(b => b.cuota_iva),
                    tipo_re = a.Max(b => b.tipo_re),
                    cuota_re = a.Sum(b => b.cuota_re),
                    total = a.Sum(b => b.total)
                });
            // The layout is chosen over all merged rows, so one rate with surcharge gives every
            // row the six-column layout. totalsByRate is a deferred query, so both this Sum and
            // the later OrderBy re-run the grouping.
            bool noRecargo = totalsByRate.Sum(a => a.cuota_re) == 0;
            if (noRecargo)
            {
                ObjectUtils.AddNewLine(ref strivadetalles, "Tipo" + "   Base ".PadLeft(8) + "   IVA  ".PadLeft(8) + "   Total".PadLeft(10), false);
            }
            else
            {
                ObjectUtils.AddNewLine(ref strivadetalles, "Tipo" + "  Base ".PadLeft(8) + " IVA ".PadLeft(7) + " REQ ".PadLeft(7) + " C.REQ".PadLeft(7) + " Total ".PadLeft(9), false);
            }
            // Rows are printed in ascending rate order.
            totalsByRate.OrderBy(a => a.tipo_iva).ToList().ForEach(a =>
            {
                if (noRecargo)
                {
                    ObjectUtils.AddNewLine(ref strivadetalles, $"{a.tipo_iva.Format2Num(3, 0)}%" +
                          $"{a._base.Format2Num(8)}" +
                          $"{a.cuota_iva.Format2Num(8)}" +
                          $"{a.total.Format2Num(10)}", addempty: true
                          );
                }
                else
                {
                    ObjectUtils.AddNewLine(ref strivadetalles, $"{a.tipo_iva.Format2Num(3, 0)}%" +
                      $"{a._base.Format2Num(8)}" +
                      $"{a.cuota_iva.Format2Num(7)}" +
                      $"{a.tipo_re.Format2Num(7)}" +
                      $"{a.cuota_re.Format2Num(7)}" +
                      $"{a.total.Format2Num(9)}", addempty: true
                      );
                }

            });
            // When the list is non-empty but no response succeeded, the result is just the header
            // line rather than an empty string.
            return strivadetalles;
        }

        public long GetCustomersCount(int? forceCount = null)
        {
            // A supplied forceCount is returned as is, without querying the database.
            if (forceCount is null)
                return fsql.Select<ResCustomersLite>().Count();
            else
                return forceCount.GetValueOrDefault();
        }

        public List<ResCustomersLite>
        DeskLoad(MesasOptions options)
        {
            // Each filter applies only when its option is set. The search matches CustomerID,
            // CompanyName and Phone anywhere, but Address only as a prefix. Sorting by ID length
            // and then by ID puts text IDs like "9" before "10".
            var query = fsql.Select<ResCustomersLite>().Include(a => a.groupName)
                .WhereIf(options.CusGroupID.HasValue, a => a.CusGroup == options.CusGroupID)
                .WhereIf(!String.IsNullOrWhiteSpace(options.Search), a => a.CustomerID.Contains(options.Search) ||
                                    a.Address.StartsWith(options.Search) || a.CompanyName.Contains(options.Search) ||
                                     a.Phone.Contains(options.Search))
                .OrderBy(a => a.CustomerID.Length).OrderBy(a => a.CustomerID);
            // Without PageLimit, every matching customer is returned.
            if (options.PageLimit.HasValue)
            {
                query = query.Limit(options.PageLimit.Value);
            }
            return query.ToList();
        }
    }
}
