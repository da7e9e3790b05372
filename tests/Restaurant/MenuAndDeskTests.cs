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
        var menu = s.OrdersMenu(salon, null);
        Assert.Equal(["1", "2", "10"], menu.Select(a => a.UserCode));
        Assert.Equal((12m, 2m, "Platos"), (menu[0].UnitPrice, menu[0].Quantity!.Value, menu[0].CategoryName));
        Assert.Null(menu[1].Quantity);
        Assert.Equal(14m, s.OrdersMenu(terraza, null).Single(a => a.UserCode == "1").UnitPrice);
        Assert.Equal(["10"], s.OrdersMenu(null, 2).Select(a => a.UserCode));
        Assert.Equal(["2"], s.OrdersMenu(null, null, "Tort").Select(a => a.UserCode));
        Assert.Equal(["10"], s.MenuSearch(menu, null, "agu").Select(a => a.UserCode));
        Assert.Equal(["1", "2"], s.MenuSearch(menu, 1).Select(a => a.UserCode));
        Assert.Equal(["Platos", "Bebidas"], s.LoadCategories().Select(a => a.CategoryName));
    }

    [Fact]
    public void DeskInit_shows_each_table_with_its_order_and_filters_by_group()
    {
        var s = TestData.Restaurant();
        var id = TestData.Order(s, "2", ("2", 2));
        var all = s.DeskInit(new Rservice.MesasOptions { OrderbyBusyDesk = true });
        Assert.Equal(3, all.DeskConut);
        Assert.Equal(("2", "服务中", id, 16m), (all.DeskList[0].CustomerID, all.DeskList[0].Status, all.DeskList[0].OrderID!.Value, all.DeskList[0].SubTotal));
        Assert.Equal("Terraza", all.DeskList.Single(a => a.CustomerID == "T1").groupName.CusGroupname);
        Assert.Equal(["T1"], s.DeskInit(new() { CusGroupID = 2 }).DeskList.Select(a => a.CustomerID));
        Assert.Equal(["1", "2"], s.DeskInit(new() { WhereSQL = " CusGroup = 1 " }).DeskList.Select(a => a.CustomerID));
        Assert.Equal(["1", "T1"], s.DeskInit(new() { CurrentCustomerID = "2" }).DeskList.Select(a => a.CustomerID));
        Assert.Equal(["2"], s.DeskLoad(new() { Search = "Mesa 2" }).Select(a => a.CustomerID));
        Assert.Equal(["1", "2"], s.DeskLoad(new() { CusGroupID = 1, PageLimit = 5 }).Select(a => a.CustomerID));
        var groups = s.CustomerGroupRefresh();
        Assert.Equal(["Salon", "2:Terraza"], groups.Select(a => a.CusGroupname));
        Assert.Equal("600111222", s.GetCustomerInfo(TestData.Order(s, "1")).Phone);
    }

    [Fact]
    public void Customers_and_groups_are_added_edited_and_deleted()
    {
        var s = TestData.Restaurant();
        s.AddCustomer(new() { CustomerID = "B1", CompanyName = "Barra", CusGroup = 1, username = "u", password = "p" });
        Assert.Equal(4, s.GetCustomersCount());
        s.EditCustomer(new() { CustomerID = "B1", CompanyName = "Barra 1", CusGroup = 2 });
        var b1 = s.DeskLoad(new() { Search = "Barra" }).Single();
        Assert.Equal(("Barra 1", 2, "u"), (b1.CompanyName, b1.CusGroup!.Value, b1.username));
        Assert.Equal(1, s.DeleteCustomer("B1"));
        s.EditCusGroupName(new() { CusGroupID = 2, CusGroupname = "Terraza alta", UsePrice2 = false });
        Assert.Equal(["Salon", "Terraza alta"], s.GetCusGroup().Select(a => a.CusGroupname));
        s.DeleteCusGroupName(2);
        Assert.Equal(["Salon"], s.GetCusGroupInit().Select(a => a.CusGroupname));
    }

    [Fact]
    public void Products_and_categories_are_kept_and_counted()
    {
        var s = TestData.Restaurant();
        Assert.Equal(4, s.NextProductCode);
        s.AddProduct(new() { UserCode = "11", ProductName = "Vino", UnitPrice = 3, CategoryID = 2, Parent = "bebida" });
        Assert.Equal(4, s.ProductCount());
        Assert.Equal(1, s.GetProductsCount("bebida"));
        var vino = s.GetProducts(true, 2, "Vin", true).Single();
        Assert.Equal(("Bebidas", 2), (vino.resCategories.CategoryName, vino.resCategories.PrintGroup!.Value));
        vino.UnitPrice = 3.5m;
        s.EditProduct(vino);
        Assert.Equal(3.5m, s.GetProducts(false, null, "Vino", false).Single().UnitPrice);
        Assert.Equal(1, s.DeleteProduct(vino.ProductID));
        Assert.Equal(["1", "2", "10"], s.GetProducts(false, -1, null, false).Select(a => a.UserCode));

        s.AddCategories(new() { CategoryName = "Postres", PrintGroup = 3 });
        Assert.Equal(3, s.CategorieCount);
        var postres = s.LoadCategories().Last();
        postres.PrintCookTicketII = true;
        s.EditCategories(postres);
        Assert.True(s.LoadCategories().Last().PrintCookTicketII);
        s.DeleteCategories(postres.CategoryID);
        Assert.Equal(2, s.CategorieCount);

        var id = TestData.Order(s, "1", ("2", 3), ("10", 1));
        s.Pay(new() { OrderID = id, SubTotal = 26, Cash = 26 });
        Assert.Equal(["2", "10"], s.ProductUnitsOnOrder().Select(a => a.UserCode));
        Assert.Equal(["Bebidas", "Platos"], s.ProductUnitsOnOrderByCategory().Select(a => a.resCategories.CategoryName));
    }
}
