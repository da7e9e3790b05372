/*
 * Builds dropdown option lists (SelectedItem value and text pairs) for a string key that must name
 * a LookupServiceType_WMS member. Each list comes either from a table queried through the FreeSql
 * instance taken from Rservice, or from the entries of a local enum. Results go into the
 * process-wide MemoryCache.Default under a key that includes the database connection string, so
 * repeated lookups within the expiry window skip the query. The overload that takes a data object
 * ignores it and delegates to the key-only method.
 */
using DORVOLIO;
using static DORVOLIO.Enums;
using DORVOLIO.Models.Restaurant;
using DORVOLIO.Restaurant;
using BootstrapBlazor.Components;
using System.Runtime.Caching;
using DORVOLIO.Models.Dto;

namespace Microsoft.Extensions.DependencyInjection;

class AppLookupService : ILookupService
{
    /// <summary>
    /// This cache is shared by the whole process, so entries outlive this instance and are also
    /// served to other instances built for the same connection string.
    /// </summary>
    private ObjectCache cache;
    private CacheItemPolicy cacheItemPolicy;

    public AppLookupService(IServiceProvider provider,
        Rservice DataService)
    {
        Provider = provider;
        this.cache = MemoryCache.Default;
        this.cacheItemPolicy = new CacheItemPolicy();
        // The expiry is an absolute moment fixed here, 60 seconds after construction, so every
        // entry this instance adds expires at that same moment rather than 60 seconds after it was
        // added.
        this.cacheItemPolicy.AbsoluteExpiration = DateTimeOffset.Now.AddSeconds(60);

        // The connection string is captured for the cache key, which keeps lists read from
        // different databases apart.
        this.ConnectionString = DataService.fsql.Ado.ConnectionString;
        fsql = DataService.fsql;
    }
    Rservice DataService { get; set; }
    IServiceProvider Provider { get; }
    string LookupKey { get; set; }
    public string ConnectionString { get; set; }

    protected IFreeSql fsql { get; set; }

    public IEnumerable<SelectedItem> GetItemsByKey(string key)
    {
        IEnumerable<SelectedItem> items = null;
        var list = new List<SelectedItem>();

        // A key that does not parse as a member name skips everything and the method returns null;
        // Enum.TryParse also accepts a numeric string and maps it to the member with that value.
        if (Enum.TryParse<LookupServiceType_WMS>(key, out LookupServiceType_WMS type))
        {

            var cacheKey = $"{key}_{LookupKey}_{ConnectionString}";
            // On a hit the stored sequence is returned at once and the database is not touched.
            if (key is not null && cache.Get(cacheKey) is not null)
            {
                return cache.Get(cacheKey) as IEnumerable<SelectedItem>;
            }

            // Exactly one case runs; a parsed member with no matching case leaves items null, so
            // nothing is cached and null is returned.
            switch (type)
            {
                //StaffLookupService
                case LookupServiceType_WMS.GetStaffList:
                    //GetStaffList  
                    items = fsql.Select<ConfigLite>()
                        .OrderBy(x => x.Username)
                        .ToList(a => new SelectedItem() { Value = a.EmployeeID.ToString(), Text = $"{a.Username ?? "对方无名"}" });

                    break;
                // Customers are sorted by company name; the text is the name, or a fixed
                // placeholder when the name is null, followed by the ID in parentheses.
                case LookupServiceType_WMS.GetCustomerList:
                    //GetCustomerList
                    items = fsql.Select<ResCustomersLite>()
                        .OrderBy(x => x.CompanyName)
                        .ToList(a => new SelectedItem() { Value = a.CustomerID.ToString(), Text = $"{a.CompanyName ?? "客户无名"} ({a.CustomerID})" });
                    break;

                // These are the same customers, but the text leads with the bracketed ID and
                // appends the phone after a marker only when it is longer than 7 characters, so
                // short or missing numbers are left off.
                case LookupServiceType_WMS.GetCustomerList1:
                    //GetCustomerList1
            items = fsql.Select<ResCustomersLite>()
                        .OrderBy(x => x.CompanyName)
                        .ToList(a => new SelectedItem() { Value = a.CustomerID.ToString(), Text = $"[{a.CustomerID}] {a.CompanyName ?? "客户无名"} {(a.TelPhone != null && a.TelPhone.Length > 7 ? "▮" + a.TelPhone : "")}" });
                    break;
                // Suppliers come from the name-only projection, sorted by name, with the ID in
                // parentheses.
                case LookupServiceType_WMS.GetSupplierList1:
                    //GetSupplierList1
            items = fsql.Select<SuppliersNameOnly>()
                        .OrderBy(x => x.CompanyName)
                        .ToList(a => new SelectedItem() { Value = a.SupplierID.ToString(), Text = $"{a.CompanyName ?? "对方无名"} ({a.SupplierID})" });
                    break;
                case LookupServiceType_WMS.GetCategoryList:
                    //CategoryLookupService
                    items = fsql.Select<ResCategoriesDto>()
                        .OrderBy(x => x.CategoryName)
                        .ToList(a => new SelectedItem() { Value = a.CategoryID.ToString(), Text = $"{a.CategoryName ?? "类型无名"}" });

                    break;
                // Groups are ordered by ID rather than by name, and a group whose UsePrice2 is
                // true gets an extra suffix after its name.
                case LookupServiceType_WMS.GetCusGroup:
                    //GetCusGroup
                    items = fsql.Select<CusGroupName>()
                        .OrderBy(x => x.CusGroupID)
                        .ToList(a => new SelectedItem() { Value = a.CusGroupID.ToString(), Text = $"{a.CusGroupname ?? "(默认)"}{((a.UsePrice2 != null && a.UsePrice2 == true) ? "(售价2)" : "")}" });
                    break;

                case LookupServiceType_WMS.GetProductList1:
                    // Because + binds tighter than ??, the barcode appears only when ProductName
                    // is null, after the placeholder; named products show the name alone, and the
                    // rows are sorted by barcode.
                    items = fsql.Select<ProductsNameOnly>()
                     .OrderBy(x => x.BarCode)
                     .ToList(a => new SelectedItem() { Value = a.ProductID.ToString(), Text = $"{a.ProductName ?? "品名无名  " + a.BarCode}" });
                    break;

                // Enum-backed lists are built without the database: the first element of each
                // entry from GetEnumValueAndDescriptions serves as both value and text, collected
                // in the method-level list that only one case fills per call.
                case LookupServiceType_WMS.GetPayTypeName:
                    //GetPayTypeName
                    items = new List<SelectedItem>();
                    DORVOLIO.EnumExtensions.GetEnumValueAndDescriptions(typeof(付款方式WMS))
                    .ToList().ForEach(a => list.Add(new SelectedItem() { Value = a[0], Text = a[0] }));
                    items = list;
                    break;

                case LookupServiceType_WMS.Get电子发票收到:
                    //Get电子发票收到
                    items = new List<SelectedItem>();
                    DORVOLIO.EnumExtensions.GetEnumValueAndDescriptions(typeof(电子发票收到WMS))
                    .ToList().ForEach(a => list.Add(new SelectedItem() { Value = a[0], Text = a[0] }));
                    items = list;
                    break;
                case LookupServiceType_WMS.Get支付情况:
                    //Get支付情况
                    items = new List<SelectedItem>();
                    DORVOLIO.EnumExtensions.GetEnumValueAndDescriptions(typeof(支付情况WMS))
                    .ToList().ForEach(a => list.Add(new SelectedItem() { Value = a[0], Text = a[0] }));
                    items = list;
                    break;
                case LookupServiceType_WMS.单据类型:
                    //单据类型
                    items = new List<SelectedItem>();
                    DORVOLIO.EnumExtensions.GetEnumValueAndDescriptions(typeof(单据类型WMS))
                    .ToList().ForEach(a => list.Add(new SelectedItem() { Value = a[0], Text = a[0] }));
                    items = list;
                    break;
                case LookupServiceType_WMS.付款天数:
                    //付款天数
                    items = new List<SelectedItem>();
                    // TrimStart('D') strips every leading D, so an entry named D30 yields 30 as
                    // both value and text.
                    DORVOLIO.EnumExtensions.GetEnumValueAndDescriptions(typeof(付款天数WMS))
                    .ToList().ForEach(a => list.Add(new SelectedItem() { Value = a[0].TrimStart('D'), Text = a[0].TrimStart('D') }));
                    items = list;
                    break;
                case LookupServiceType_WMS.单据类型2:
                    //订单视图、进销存流水账内部单据类型 单据类型2
                    items = new List<SelectedItem>();
                    DORVOLIO.EnumExtensions.GetEnumValueAndDescriptions(typeof(单据类型2WMS))
                    .ToList().ForEach(a => list.Add(new SelectedItem() { Value = a[0], Text = a[0] }));
                    items = list;
                    break;
            }
            // Only non-null results are cached, and Add leaves any entry already stored under the
            // same key in place.
            if (items != null)
                cache.Add(cacheKey, items, cacheItemPolicy);
        }
        return items;
    }

    /// <summary>
    /// The data argument is not used, so both overloads return the same result and share cache
    /// entries.
    /// </summary>
    public IEnumerable<SelectedItem> GetItemsByKey(string key, object data)
    {
        return GetItemsByKey(key);
    }
}
