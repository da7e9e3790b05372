/*
 * Order-level queries and updates for a restaurant database run through the FreeSql instance
 * `fsql`. They count open orders, read per-order discount, head count and labels, and compute and
 * store order totals. Tables can be cancelled, moved or changed, and finished orders archived into
 * history tables. Grouped detail lines feed kitchen printing and the order screen, and the product
 * menu is built with quantities already ordered. Several queries change shape according to
 * configuration flags read through `GetConfigBool`, and the two search helpers filter lists
 * already loaded into memory.
 */
using DORVOLIO.Models.Restaurant;
using DORVOLIO.Models.Dto;
using FreeSql;
namespace DORVOLIO.Restaurant;

public partial class Rservice
{
    // DORVOLIO.restaurant的功能

    public long OrderUnFinishCount()
    {
        // Open orders are those whose Status is either "服务中" or "结账中"; any other status is left
        // out of the count.
        return fsql.Select<ResOrders>().Where(a => a.Status == "服务中" || a.Status == "结账中").Count();
    }

    public void 存入历史报表()
    {
        // Orders whose Status is anything other than "已结账" are deleted first, so only settled
        // orders remain when the history copies below run.
        fsql.Delete<ResOrders>().Where(a => a.Status != "已结账").ExecuteAffrows();
        // For each FacturaID, only the order with the highest OrderID is archived, and only if it
        // has a CustomerID. Its detail quantities are summed per product, price, user code, name
        // and discount, and stored under the FacturaID rather than the OrderID.
        var sqlString = @$"INSERT INTO Orders_hitory_Details
            (OrderID, UserCode, UnitPrice, Quantity, ProductName, Discount)
SELECT Orders.FacturaID, [Order Details].UserCode, [Order Details].UnitPrice, SUM([Order Details].Quantity) 
                AS Quantity, [Order Details].ProductName, [Order Details].Discount
FROM [Order Details] INNER JOIN
                Orders ON[Order Details].OrderID = Orders.OrderID
WHERE (Orders.FacturaID <> 0) AND(Orders.CustomerID IS NOT NULL) and Orders.OrderID in (select max(OrderID) as OrderID from Orders WHERE   (CustomerID IS NOT NULL) AND(FacturaID > 0) group by FacturaID )
GROUP BY[Order Details].OrderID, [Order Details].ProductID, [Order Details].UnitPrice, [Order Details].UserCode, 
                [Order Details].ProductName, [Order Details].Discount, Orders.FacturaID
ORDER BY[Order Details].OrderID, [Order Details].ProductID";


        fsql.Ado.ExecuteNonQuery(sqlString);

        // The same column list is used on both sides of the INSERT … SELECT, so source and target
        // columns line up by position.
        string columns = "OrderID, CustomerID, OrderDate, OrderTime, FacturaID, RequiredDate, ShippedDate, Remark, SubTotal, PayMode,Cash, VISA, PayOthers, Body, Vouchers, txtInvoice,EInvoiceUUID,EInvoiceNote,EInvoiceNumber,InvoiceLabel";
        sqlString = $@"INSERT INTO Orders_hitory({columns})
SELECT {columns}
FROM Orders
WHERE OrderID in (select max(OrderID) as OrderID from Orders WHERE   (CustomerID IS NOT NULL) AND(FacturaID > 0) group by FacturaID ); ";
        fsql.Ado.ExecuteNonQuery(sqlString);
    }
    
    public decimal OrderDiscount(int orderID)
    {
        return fsql.Select<ResOrders>().Where(a => a.OrderID == orderID).First<float>(a => a.Discount ?? 0).ToDecimal();
    }
    
    public int OrderBody(int orderID)
    {
        return fsql.Select<ResOrders>().Where(a => a.OrderID == orderID).First<int>(a => a.Body ?? 1);
    }
    
    public string OrderLabelOrderID(int orderID)
    {
        // Builds "orderID-" plus an optional " [label]" plus the FacturaID. For example, order 12
        // with InvoiceLabel "A" and FacturaID 7 gives "12- [A]7", and with both null gives "12-".
        return fsql.Select<ResOrders>().Where(a => a.OrderID == orderID).First<string>(a => Convert.ToString(orderID) + "-" + (a.InvoiceLabel == null ? "" : " [" + a.InvoiceLabel + "]") + (a.FacturaID == null ? "" : Convert.ToString(a.FacturaID)));
    }
    
    public long OrderDetailsCount(int orderID)
    {
        return fsql.Select<ResOrderDetails>().Where(a => a.OrderID == orderID).Count();
    }
    
    public decimal OrderDetailsQuantityTotal(int orderID, string userCode)
    {
        return fsql.Select<ResOrderDetails>().Where(a => a.OrderID == orderID && a.UserCode == userCode).Sum(a => a.Quantity);
    }

    /// <summary>
    /// Same filter as the quantity total, but counts the matching detail rows and returns the count
    /// as a decimal.
    /// </summary>
    public decimal OrderDetailsCount(int orderID, string userCode)
    {
        return fsql.Select<ResOrderDetails>().Where(a => a.OrderID == orderID && a.UserCode == userCode).Count();
    }

    public decimal OrderTotal(int orderID, bool update = true)
    {

        decimal total = 0;
        try
        {
            decimal Discount = OrderDiscount(orderID);
            // Each line contributes UnitPrice × (100 − line discount percent) / 100 × Quantity,
            // and the order discount is then subtracted as a flat amount. For example, price 10,
            // 20% off and quantity 3 gives 24, and an order discount of 5 leaves 19. If this
            // throws, the exception is swallowed and total stays 0.
            total = fsql.Select<ResOrderDetails>().Where(a => a.OrderID == orderID).Sum(a => (a.UnitPrice * ((100 - (a.Discount ?? 0)) / 100) * (a.Quantity ?? 0))) - Discount;
        }
        catch { }
        // With the default update=true, the result is written to SubTotal, including the 0 left
        // after a swallowed exception.
        if (update)
        {
            fsql.Update<ResOrders>().Set(a => a.SubTotal, total).Where(a => a.OrderID == orderID).ExecuteAffrows();
        }
        return total;
    }

    public void RecordHisTotal(int orderID)
    {
        // An order with no detail rows is cancelled instead of totalled.
        if (OrderDetailsCount(orderID) == 0) { CancelDesk(orderID); return; }
        OrderTotal(orderID);
    }

    public void CancelDesk(int orderID)
    {
        // With CalculateTotalWithDesk on, an order that already has a HisTotal value keeps its row
        // and is only marked "注销". Without a HisTotal, or when the flag is off, the order and its
        // details are deleted.
        if (GetConfigBool(EnumsRes.ConfigKey.CalculateTotalWithDesk))
        {
            var hasHisTotal = fsql.Select<ResOrders>().Where(a => a.OrderID == orderID).First(a => a.HisTotal).HasValue;
            if (hasHisTotal)
            {
                fsql.Update<ResOrders>().Set(a => a.Status, "注销").Where(a => a.OrderID == orderID).ExecuteAffrows();
            }
            else
            {
                fsql.Delete<ResOrders>().Where(a => a.OrderID == orderID).ExecuteAffrows();
                fsql.Delete<ResOrderDetails>().Where(a => a.OrderID == orderID).ExecuteAffrows();
            }
        }
        else
        {
            fsql.Delete<ResOrders>().Where(a => a.OrderID == orderID).ExecuteAffrows();
            fsql.Delete<ResOrderDetails>().Where(a => a.OrderID == orderID).ExecuteAffrows();
        }

        // Clears the global last-order marker after any cancellation path.
        G.Global_LastOrderID = "";
    }

    public string ChangeDesk(int orderID, string customerID)
    {
        fsql.Update<ResOrders>().Set(a => a.CustomerID, customerID).Where(a => a.OrderID == orderID).ExecuteAffrows();
        // Returns the CompanyName of the customer the order now points to.
        return fsql.Select<ResCustomers>().Where(a => a.CustomerID == customerID).First<string>(a => a.CompanyName);
    }
    
    public void ChangePersons(int orderID,int persons)
    {
        fsql.Update<ResOrders>().Set(a => a.Body, persons).Where(a => a.OrderID == orderID).ExecuteAffrows();
    }
    
    public decimal ChangeDiscount(int orderID, float discount)
    {
        fsql.Update<ResOrders>().Set(a => a.Discount, discount).Where(a => a.OrderID == orderID).ExecuteAffrows();
        // Returns the recomputed total, which OrderTotal also writes to SubTotal.
        return OrderTotal(orderID);
    }

    public Boolean EmptyOrderDetails(int orderID)
    {
        var deleted = fsql.Delete<ResOrderDetails>().Where(a => a.OrderID == orderID).ExecuteAffrows();
        // True only when at least one detail row was removed.
        return deleted > 0;
    }

    public List<ResOrdersDto> RefreshOrderDetalis(int orderID, string? prntype = null, string? searchText = null)
    {       
        string actionWhere = "";
        string column= "Quantity";
        string search = "";
        // With prntype "Cook", any Action starting with that value matches through LIKE. Any other
        // non-null prntype must match Action exactly. In both cases PrnQty is summed instead of
        // Quantity.
        if (prntype != null && prntype.Equals("Cook"))
        {
            actionWhere = " and [Action] like @prntype || '%'";
            column = "PrnQty";
        }else if (prntype != null)
        {
            actionWhere = " and [Action]=@prntype";
            column = "PrnQty";
        }
        if(searchText != null)
        {
            search = " and ProductName like '%' || @searchText || '%'";
        }
        // Null filters become empty strings here. The SQL only references a parameter when its
        // filter was set.
        var parms = new { prntype = prntype ?? "", searchText = searchText ?? "" };
        if (GetConfigBool(EnumsRes.ConfigKey.PrnPerGroupKitchen))
        {
            if (searchText != null)
            {
                // In the joined query Products also has a ProductName column, so the search
                // condition is qualified with the details table.
                search = " and [Order Details].ProductName like '%' || @searchText || '%'";
            }
            // The right outer joins keep every detail row even when its product or category is
            // missing, in which case PrintGroup comes back null. The HAVING clause always tests
            // summed Quantity, even when PrnQty is the summed column.
            var groupSql = @$"
SELECT   
    SUM([Order Details].{column}) AS Quantity, 
    [Order Details].UserCode, 
    [Order Details].Remark, 
    [Order Details].Action, 
    [Order Details].ProductName, 
    [Order Details].UnitPrice, 
    SUM([Order Details].PrnQty) AS PrnQty,
    Categories.PrintGroup 
FROM Categories RIGHT OUTER JOIN
    Products ON Categories.CategoryID = Products.CategoryID RIGHT OUTER JOIN
    [Order Details] ON Products.ProductID = [Order Details].ProductID
WHERE OrderID = {orderID}{actionWhere}{search} 
GROUP BY Categories.PrintGroup,[Order Details].UserCode, [Order Details].Remark, [Order Details].Action, [Order Details].ProductName, [Order Details].UnitPrice
HAVING(SUM([Order Details].Quantity) <> 0)";
            // Sorting by UserCode length before UserCode puts numeric-looking codes in numeric
            // order, so "2" comes before "10".
            return fsql.Select<ResOrdersDto>().WithSql(groupSql, parms).OrderBy(a => a.PrintGroup).OrderBy(a => a.UserCode.Length).OrderBy(a => a.UserCode).ToList();
        }

        // When kitchen print groups are off, every row gets PrintGroup 0, and rows are grouped
        // only by the detail columns.
        var sqlString = $@"
SELECT  
    SUM({column}) AS Quantity, 
    UserCode, 
    Remark, 
    Action, 
    ProductName, 
    UnitPrice, 
    SUM(PrnQty) AS PrnQty, 
    0 AS PrintGroup 
FROM [Order Details] 
WHERE (OrderID = {orderID}) {actionWhere} {search} 
    GROUP BY UserCode, Remark, Action, ProductName, UnitPrice
HAVING(SUM(Quantity) <> 0)";

        return fsql.Select<ResOrdersDto>().WithSql(sqlString, parms).OrderBy(a => a.UserCode.Length).OrderBy(a => a.UserCode).ToList();
    }

    public List<ResOrdersMenu> OrdersMenu(int? orderID = null, int? categoryID = null, string? SearchText = null)
    {
        string cwhere = "";
        string pwhere = "";
        // cwhere starts the WHERE clause and is used by both query shapes. pwhere repeats the name
        // search qualified with Products, and only the per-order query below adds it.
        if (categoryID != null && SearchText != null)
        {
            cwhere = $" where Categories.CategoryID={categoryID}" + " and ProductName like '%' || @SearchText || '%'";
            pwhere = " and Products.ProductName like '%' || @SearchText || '%'";
        }
        else if (categoryID != null)
        {
            cwhere = $" where Categories.CategoryID={categoryID}";
        }
        else if (SearchText != null)
        {
            cwhere = " where ProductName like '%' || @SearchText || '%'";
            pwhere = " and Products.ProductName like '%' || @SearchText || '%'";
        }

        // PrintGroup carries a trailing comma because it is spliced in front of other GROUP BY and
        // ORDER BY columns. PrintGroup1 is a complete select expression, falling back to null.
        var PrintGroup = GetConfigBool(EnumsRes.ConfigKey.PrnPerGroupKitchen) ? "Categories.PrintGroup," : "";
        var PrintGroup1 = GetConfigBool(EnumsRes.ConfigKey.PrnPerGroupKitchen) ? "Categories.PrintGroup" : "null";
        var orderby = GetConfigBool(EnumsRes.ConfigKey.MenuOrderById) ? "" : "Products.CategoryID,";
        var sqlQueryString = @$"SELECT 
    Products.ProductID,
    Products.UserCode,
    Products.ProductName,
    Products.ProductName2,
    Products.UnitPrice,
    Products.CategoryID,
    Products.Step,
    Products.limitQty,
    Products.Color,
    null as Quantity,
    null as Remark,
    null as [action], 
    CAST(Products.Picture AS text) AS Picture,
    Categories.CategoryName,
    {PrintGroup1} as PrintGroup 
FROM Products  LEFT OUTER JOIN
  Categories ON Products.CategoryID = Categories.CategoryID {cwhere}";

        if (orderID != null)
        {
            // Picks which product price column to show from the order's customer group:
            // "UnitPrice2" when UsePrice2 is set and nonzero, otherwise "UnitPrice". The result is
            // spliced into the SQL as a column name.
            var priceColumnSql = $@"SELECT 
case when CusGroupName.UsePrice2 is null or CusGroupName.UsePrice2=0 
    then 'UnitPrice' 
    else 'UnitPrice2' end 
    as isUsePrice2 
FROM Customers INNER JOIN
    CusGroupName ON Customers.CusGroup = CusGroupName.CusGroupID 
where Customers.CustomerID = (select CustomerID from Orders where OrderID =" + orderID + ")";
            var unitPrice = QueryScalar(priceColumnSql);
            // If no customer or group is found, the default price column is used.
            if (unitPrice == null || unitPrice.Length == 0)
            {
                unitPrice = "UnitPrice";
            }
            var QueryGroup = " LEFT OUTER JOIN ";
            // Products are left-joined to this order's detail quantities, summed per UserCode,
            // Remark and action. A product ordered with two different remarks therefore appears on
            // two rows, and products not yet ordered have a null Quantity.
            sqlQueryString = $@"SELECT 
    Products.ProductID,
    Products.UserCode, 
    Products.ProductName, 
    Products.ProductName2, 
    Products.{unitPrice} as UnitPrice, 
    Products.CategoryID, 
    Products.Step, 
    Products.limitQty, 
    derivedtbl_1.Quantity AS Quantity,
    derivedtbl_1.Remark,
    derivedtbl_1.[action], 
    CAST(Products.Picture AS text) AS Picture, 
    Products.Color,
    Categories.CategoryName,
    {PrintGroup1} as PrintGroup  
FROM Products LEFT OUTER JOIN
    Categories ON Products.CategoryID = Categories.CategoryID {QueryGroup}
    (SELECT SUM(Quantity) AS Quantity, UserCode, Remark ,[action]
        FROM [Order Details]
        WHERE OrderID = {orderID} 
        GROUP BY UserCode,Remark,[action]) AS derivedtbl_1 ON derivedtbl_1.UserCode = Products.UserCode
        {cwhere} {pwhere}
        GROUP BY {PrintGroup}
        Products.UserCode,  Products.ProductName,   Products.ProductName2,
        Products.{unitPrice},    Products.ProductID, Products.CategoryID,    Products.Step,
        Products.limitQty,     derivedtbl_1.Quantity,  derivedtbl_1.Remark,    derivedtbl_1.[action],
        CAST(Products.Picture AS text),Products.Color,Categories.CategoryName";
        }

        var sqlString = $" order by {PrintGroup} {orderby}LEN(Products.UserCode),Products.UserCode";
        // Ordering is applied here: print group first when enabled, then CategoryID unless
        // MenuOrderById is set, then UserCode length and value.
        return fsql.Select<ResOrdersMenu>().WithSql(sqlQueryString, new { SearchText = SearchText ?? "" }).OrderByIf(GetConfigBool(EnumsRes.ConfigKey.PrnPerGroupKitchen), a => a.PrintGroup, false).OrderByIf(!GetConfigBool(EnumsRes.ConfigKey.MenuOrderById), a => a.CategoryID, false).OrderBy(a => a.UserCode.Length).OrderBy(a => a.UserCode).ToList();
    }
    
    public List<ResOrdersMenu> MenuSearch(List<ResOrdersMenu> items, int? categoryID, string? SearchText = null)
    {
        // With neither filter set, the caller's own list is returned, not a copy.
        if ((string.IsNullOrWhiteSpace(SearchText) && categoryID == null))
        {
            return items;
        }
        List<ResOrdersMenu> copy = new List<ResOrdersMenu>();
        copy.AddRange(items);

        var result = copy.AsEnumerable();

        if (!string.IsNullOrWhiteSpace(SearchText))
        {
            // Matches the search text against ProductName, Remark or ProductName2, ignoring case,
            // with null fields treated as empty. The category filter is then applied to the
            // result.
            result = result.Where(a => (a.ProductName ?? "").ContainsPlus(SearchText, StringComparison.OrdinalIgnoreCase) || (a.Remark ?? "").ContainsPlus(SearchText, StringComparison.OrdinalIgnoreCase) || (a.ProductName2 ?? "").ContainsPlus(SearchText, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        if (categoryID != null)
        {
            result = result.Where(a => a.CategoryID == categoryID);
        }

        return result.ToList();
    }
    
    public List<ResOrdersDto> OrdersDtoSearch(List<ResOrdersDto> items, string? SearchText=null)
    {
        // A blank or whitespace search returns the input list itself. Otherwise a new filtered
        // list is built from ProductName, Remark and Action.
        if (string.IsNullOrWhiteSpace(SearchText))
        {
            return items;
        }       
        List<ResOrdersDto> copy= new List<ResOrdersDto>();
        copy.AddRange(items);
            
        return copy.Where(a => (a.ProductName ?? "").ContainsPlus(SearchText, StringComparison.OrdinalIgnoreCase) || (a.Remark ?? "").ContainsPlus(SearchText, StringComparison.OrdinalIgnoreCase) || (a.Action ?? "").ContainsPlus(SearchText, StringComparison.OrdinalIgnoreCase)).ToList();
    }
    
    public orderdetailsDto UpdateRemark(int OrderID, ResOrdersDto newAddOrderQty)
    {
        // Applies to every detail row of the order that shares the item's UserCode. The returned
        // DTO carries the new remark in its Action field.
        fsql.Update<ResOrderDetails>().Set(a => a.Remark == newAddOrderQty.Remark).Where(a => a.OrderID == OrderID && a.UserCode == newAddOrderQty.UserCode).ExecuteAffrows();
        return new orderdetailsDto() { Action = newAddOrderQty.Remark };
    }
    
    public ResCustomersLite GetCustomerInfo(int orderID)
    {
        // When the order has a ShipCustomerID, the customer is found by matching Phone to it.
        // Otherwise the customer is found by the order's CustomerID.
        var order = fsql.Select<ResOrders>().Where(a => a.OrderID == orderID).ToList(a => new{ a.ShipCustomerID, a.CustomerID}).FirstOrDefault();
        return fsql.Select<ResCustomersLite>().WhereIf(!string.IsNullOrWhiteSpace(order.ShipCustomerID), a => a.Phone == order.ShipCustomerID).WhereIf(string.IsNullOrWhiteSpace(order.ShipCustomerID), a => a.CustomerID == order.CustomerID).ToOne();
    }
}
