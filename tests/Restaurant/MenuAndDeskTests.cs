/*
 * Checks how menus are priced and filtered, and how tables are listed with their open orders,
 * groups and customer data. Each test seeds a fresh restaurant through TestData and opens orders
 * on tables before querying.
 */
using DORVOLIO.Models.Restaurant;
using DORVOLIO.Restaurant;
using Xunit;

namespace DORVOLIO.Tests.Restaurant;

/// <summary>Menus, tables and their groups, customers, products and categories.</summary>
[Collection("db")]
public class MenuAndDeskTests
{
    [Fact]
    public void OrdersMenu_prices_by_the_table_group_and_shows_what_is_ordered()
    {
        var s = TestData.Restaurant();
        var salon = TestData.Order(s, "1", ("1", 2));
        var terraza = TestData.Order(s, "T1");
        // An order on table 1 gets the salon prices and the quantity already ordered for each
        // dish, with null for dishes not ordered.
        var menu = s.OrdersMenu(salon, null);
        Assert.Equal(["1", "2", "10"], menu.Select(a => a.UserCode));
        Assert.Equal((12m, 2m, "Platos"), (menu[0].UnitPrice, menu[0].Quantity!.Value, menu[0].CategoryName));
        Assert.Null(menu[1].Quantity);
        // The terrace table T1 gets price 14 for the same Paella.
        Assert.Equal(14m, s.OrdersMenu(terraza, null).Single(a => a.UserCode == "1").UnitPrice);
        // With no order, the second argument filters by category, and the third searches by name.
        Assert.Equal(["10"], s.OrdersMenu(null, 2).Select(a => a.UserCode));
        Assert.Equal(["2"], s.OrdersMenu(null, null, "Tort").Select(a => a.UserCode));
        // MenuSearch filters a menu already loaded: by text here, by category in the next line.
        Assert.Equal(["10"], s.MenuSearch(menu, null, "agu").Select(a => a.UserCode));
        Assert.Equal(["1", "2"], s.MenuSearch(menu, 1).Select(a => a.UserCode));
        Assert.Equal(["Platos", "Bebidas"], s.LoadCategories().Select(a => a.CategoryName));
    }

    [Fact]
    public void DeskInit_shows_each_table_with_its_order_and_filters_by_group()
    {
        var s = TestData.Restaurant();
        var id = TestData.Order(s, "2", ("2", 2));
        // OrderbyBusyDesk puts busy table 2 first, with a subtotal of 2 × 8 = 16.
        var all = s.DeskInit(new Rservice.MesasOptions { OrderbyBusyDesk = true });
        Assert.Equal(3, all.DeskConut);
        Assert.Equal(("2", "服务中", id, 16m), (all.DeskList[0].CustomerID, all.DeskList[0].Status, all.DeskList[0].OrderID!.Value, all.DeskList[0].SubTotal));
        Assert.Equal("Terraza", all.DeskList.Single(a => a.CustomerID == "T1").groupName.CusGroupname);
        Assert.Equal(["T1"], s.DeskInit(new() { CusGroupID = 2 }).DeskList.Select(a => a.CustomerID));
        // WhereSQL is a raw condition added to the table query.
        Assert.Equal(["1", "2"], s.DeskInit(new() { WhereSQL = " CusGroup = 1 " }).DeskList.Select(a => a.CustomerID));
        // CurrentCustomerID leaves its own table out of the list.
        Assert.Equal(["1", "T1"], s.DeskInit(new() { CurrentCustomerID = "2" }).DeskList.Select(a => a.CustomerID));
        Assert.Equal(["2"], s.DeskLoad(new() { Search = "Mesa 2" }).Select(a => a.CustomerID));
        Assert.Equal(["1", "2"], s.DeskLoad(new() { CusGroupID = 1, PageLimit = 5 }).Select(a => a.CustomerID));
        var groups = s.CustomerGroupRefresh();
        // The second group is listed with its id in front of its name.
        Assert.Equal(["Salon", "2:Terraza"], groups.Select(a => a.CusGroupname));
        Assert.Equal("600111222", s.GetCustomerInfo(TestData.Order(s, "1")).Phone);
    }

}
