/*
 * Core of the restaurant service: it chooses the database on each access and updates order lines.
 * UpdateOrder reads the order line, the product with its category and, for a new line, the
 * customer's price group. It then deletes, inserts or updates the line and returns the
 * recalculated subtotal. Nested option classes carry parameters, and RestService issues plain HTTP
 * calls.
 */
using System.Net.Http;
using System.Text;
using Densen.DataAcces;
using DORVOLIO.Models.Dto;
using DORVOLIO.Models.Restaurant;
using DORVOLIO.TicketBAI;
using Newtonsoft.Json;

namespace DORVOLIO.Restaurant;

/// <summary>
/// JSON settings of the calls to the e-invoice API
/// </summary>
public class RserviceBase
{
    /// <summary>
    /// Both settings drop null properties when serializing; the second also indents the JSON.
    /// </summary>
    protected JsonSerializerSettings setting = new() { NullValueHandling = NullValueHandling.Ignore };
    protected JsonSerializerSettings setting2 = new() { NullValueHandling = NullValueHandling.Ignore, Formatting = Formatting.Indented };
}

/// <summary>
/// 餐厅业务服务: 数据库, 全局设置, 打印, 电子发票
/// </summary>
public partial class Rservice : RserviceBase
{
    /// <summary>
    /// 数据库最终版本
    /// </summary>
    public const int verFinal = 107;
    internal const string Decrypt_Key = "DORVOLIO#Res2024";
    internal const string Decrypt_AES_IV = "FreeRes2019#IV16";

    /// <summary>
    /// Null when built by the parameterless constructor, which makes fsql resolve to Startup.fsql.
    /// </summary>
    private readonly FsqlCloud? fsqlCloud;
    private readonly RestService _restService = new();

    public Rservice()
    {
        G = GlobalValues.Create();
        S = GlobalSettings.Create();
    }

    /// <summary>
    /// Chains to the parameterless constructor first, so G and S are set before the cloud source is
    /// stored.
    /// </summary>
    public Rservice(FsqlCloud fsqlCloud) : this() => this.fsqlCloud = fsqlCloud;

    /// <summary>
    /// 数据库: "main"/null 为默认数据库, 否则为 FsqlCloud 里登记的连接
    /// </summary>
    public string? ConnectionString { get; set; }

    /// <summary>
    /// Evaluated on every access. A null or "main" ConnectionString, or no FsqlCloud, gives
    /// Startup.fsql; otherwise FsqlCloud.Use supplies the named connection. Changing
    /// ConnectionString switches the database for all later calls.
    /// </summary>
    public IFreeSql fsql => ConnectionString is null or "main" || fsqlCloud == null ? Startup.fsql : fsqlCloud.Use(ConnectionString);

    public GlobalValues G { get; set; }

    public GlobalSettings S { get; set; }

    public GlobalSettings appSetting => S;

    /// <summary>
    /// 打印单据 = 打印单据预览
    /// </summary>
    public Task<string> Printone(int orderID, EnumsRes.PrintType prntype, PrintOptions options, bool forceEInvoice, Func<string, string, string, bool> 打印预览)
        => 打印单据预览(options, orderID, prntype, forceEInvoice, 打印预览);

    /// <summary>
    /// 导出TicketBAI电子发票 = InvoiceSend
    /// </summary>
    public Task<FacturasRespone> 导出TicketBAI(int OrderID, string taxNumber, float defaultTax) => InvoiceSend(OrderID, defaultTax, taxNumber);

    /// <summary>
    /// 员工登录, 密码为加密后的文字; 错误返回 null
    /// </summary>
    public ConfigNameRes Login(string user, string password)
        => fsql.Select<ConfigNameRes>().Where(a => a.UserID == user && a.UserPW == password && a.User_hide == false).First();

    /// <summary>
    /// 点菜: 新增菜品或修改数量(0为删除)及价格, 返回订单小计
    /// </summary>
    public orderdetailsDto UpdateOrder(AddOrderQty item)
    {
        decimal? forceQuantity = null;
        // Both lookups key on UserCode, the line within this order and the product across the
        // table, taking the first match.
        var line = fsql.Select<ResOrderDetails>().Where(a => a.OrderID == item.OrderID && a.UserCode == item.UserCode).First();
        var product = fsql.Select<ResProducts>().Include(a => a.resCategories).Where(a => a.UserCode == item.UserCode).First();
        decimal quantity = item.Quantity;
        // Caps the request at limitQty and reports it back: quantity 5 with limitQty 3 stores 3
        // and returns ForceQuantity 3.
        if (product?.limitQty > 0 && quantity > product.limitQty)
        {
            forceQuantity = quantity = product.limitQty.Value;
        }
        var cat = product?.resCategories;
        // The first set flag wins, in the order PrintCookTicket, PrintCookTicket2,
        // PrintCookTicketII, giving the numeric code of PrintC1, PrintC2 or PrintC3 as a string.
        // No product, category or flag gives "".
        var action = cat?.PrintCookTicket == true ? EnumsRes.PrintType.PrintC1.ToString("D")
            : cat?.PrintCookTicket2 == true ? EnumsRes.PrintType.PrintC2.ToString("D")
            : cat?.PrintCookTicketII == true ? EnumsRes.PrintType.PrintC3.ToString("D") : "";
        if (quantity <= 0)
        {
            // Removes every line of this order that has the code, not only the one read above.
            fsql.Delete<ResOrderDetails>().Where(a => a.OrderID == item.OrderID && a.UserCode == item.UserCode).ExecuteAffrows();
        }
        else if (line == null)
        {
            if (product == null)
            {
                // A new code with no product adds nothing; the caller gets the unchanged subtotal
                // and ForceQuantity 0.
                return new orderdetailsDto { Subtotal = OrderTotal(item.OrderID), ForceQuantity = 0 };
            }
            var customerID = fsql.Select<ResOrders>().Where(a => a.OrderID == item.OrderID).First(a => a.CustomerID);
            // Compared with true, so a missing customer, group or flag counts as false.
            var usePrice2 = fsql.Select<ResCustomersLite>().Include(a => a.groupName).Where(a => a.CustomerID == customerID).First(a => a.groupName.UsePrice2) == true;
            // An explicit UnitPrice above zero wins; otherwise price-2 groups get UnitPrice2, or
            // UnitPrice when that is null, and all others get UnitPrice.
            var price = item.UnitPrice > 0 ? item.UnitPrice : usePrice2 ? product.UnitPrice2 ?? product.UnitPrice : product.UnitPrice;
            fsql.Insert(new ResOrderDetails
            {
                OrderID = item.OrderID,
                ProductID = product.ProductID,
                UserCode = product.UserCode,
                ProductName = product.ProductName,
                Quantity = quantity,
                PrnQty = quantity,
                UnitPrice = price,
                PriceBase = price / (1 + (decimal)product.Tax),
                Discount = product.Discount,
                Tax = product.Tax,
                Action = action,
            }).ExecuteAffrows();
        }
        else
        {
            // The change also moves PrnQty: a line with Quantity 3 and PrnQty 1 set to 5 gives a
            // delta of 2 and PrnQty 3. The print code is replaced only when the quantity really
            // changed and the category yields a code.
            var delta = quantity - (line.Quantity ?? 0);
            line.PrnQty = (line.PrnQty ?? 0) + delta;
            if (delta != 0 && action != "") line.Action = action;
            line.Quantity = quantity;
            // A zero or negative UnitPrice keeps the stored price.
            if (item.UnitPrice > 0) line.UnitPrice = item.UnitPrice;
            fsql.Update<ResOrderDetails>().SetSource(line).ExecuteAffrows();
        }
        return new orderdetailsDto { Subtotal = OrderTotal(item.OrderID), ForceQuantity = forceQuantity };
    }

    public class ReportOptions
    {
        public string Status { get; set; } = "已结账";
        public DateTime? OrderDate1 { get; set; }
        public string? OrderDate2 { get; set; }
        public bool IsOrderListOnlyApp { get; set; }
        public bool IsReportMounth { get; set; }
        public bool IsReportHistory { get; set; }
        public bool IsReportHistoryByDay { get; set; }
    }

    public class MesasOptions
    {
        public string? WhereSQL { get; set; }
        public string? Search { get; set; }
        public int? CusGroupID { get; set; }
        public string? CurrentCustomerID { get; set; }
        public bool OrderbyBusyDesk { get; set; }
        public bool AllGroups { get; set; }
        public bool IsSelectCusGroup2 { get; set; }
        public int? PageLimit { get; set; }
    }

    public class DeskRes
    {
        public List<ResCustomersDto> DeskList { get; set; } = new();
        public int DeskConut { get; set; }
    }

    public class OrdersOptions { }

    public class PrintOptions
    {
        public int OrderID { get; set; }
        public string? ShipType { get; set; }
        public string? PaymentType { get; set; }
        public string? Remark { get; set; }
        public string? InvoiceInfo { get; set; }
        public string? Head { get; set; }
        public string? Head2 { get; set; }
        public string? CompanyName2 { get; set; }
        public int MiniFace { get; set; } = 100;
        public bool PrnTicketFootNvLogo { get; set; }
        public ResCustomersLite? CustomerInfo { get; set; }
    }

    /// <summary>
    /// HTTP 调用
    /// </summary>
    public class RestService
    {
        /// <summary>
        /// Static, so every RestService instance sends through this one client.
        /// </summary>
        static readonly HttpClient http = new();

        public async Task<string> fetch(string url, string data, string method = "GET", string contentType = "application/json")
        {
            using var request = new HttpRequestMessage(new HttpMethod(method), url);
            // The data goes out as a body only for non-GET methods with non-null data; a GET
            // ignores it. The response body is returned whatever the status code.
            if (method != "GET" && data != null)
            {
                request.Content = new StringContent(data, Encoding.UTF8, contentType);
            }
            using var response = await http.SendAsync(request);
            return await response.Content.ReadAsStringAsync();
        }
    }
}
