using DORVOLIO.Restaurant;
using Microsoft.Extensions.Configuration;
using Xunit;

namespace DORVOLIO.Tests;

/// <summary>The business service's database is static (Startup.fsql): these tests run one after another.</summary>
[CollectionDefinition("db", DisableParallelization = true)]
public class DbCollection { }

public static class TestDb
{
    /// <summary>Points Startup at a new, empty SQLite file; the next use of Startup.fsql creates and upgrades it.</summary>
    public static string NewDatabase()
    {
        // A new GUID folder per call keeps each test's database apart.
        var dir = Path.Combine(Path.GetTempPath(), "dorvolio-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        Startup.Configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ConnectionString"] = $"Data Source={Path.Combine(dir, "demo.db")}",
            ["TpvOptions:DataType"] = "Sqlite",
        }).Build();
        // Both caches must be cleared, or Startup.fsql keeps using the previous database.
        Startup._fsql = null;
        Startup.connstr = null;
        return Path.Combine(dir, "res_data.db");
    }

    /// <summary>A service on a new database, its settings cache reloaded.</summary>
    public static Rservice NewService()
    {
        NewDatabase();
        var service = new Rservice();
        // The settings cache is loaded from the new database; otherwise reads see stale values.
        service.loadCfg(true);
        return service;
    }
}

/// <summary>Tables in two groups (the terrace uses price 2), two categories and three dishes.</summary>
public static class TestData
{
    public static Rservice Restaurant()
    {
        var s = TestDb.NewService();
        s.AddCusGroupName(new() { CusGroupname = "Salon" });
        // Groups get ids 1 and 2 in insertion order, which the CusGroup values below rely on.
        s.AddCusGroupName(new() { CusGroupname = "Terraza", UsePrice2 = true });
        s.AddCustomer(new() { CustomerID = "1", CompanyName = "Mesa 1", CusGroup = 1, Phone = "600111222" });
        s.AddCustomer(new() { CustomerID = "2", CompanyName = "Mesa 2", CusGroup = 1 });
        s.AddCustomer(new() { CustomerID = "T1", CompanyName = "Terraza 1", CusGroup = 2 });
        s.AddCategories(new() { CategoryName = "Platos", PrintGroup = 1, PrintCookTicket = true });
        s.AddCategories(new() { CategoryName = "Bebidas", PrintGroup = 2 });
        s.AddProduct(new() { UserCode = "1", BarCode = "1", ProductName = "Paella", UnitPrice = 12, UnitPrice2 = 14, CategoryID = 1, Tax = 0.1f });
        s.AddProduct(new() { UserCode = "2", BarCode = "2", ProductName = "Tortilla", UnitPrice = 8, UnitPrice2 = 9, CategoryID = 1, Tax = 0.1f });
        s.AddProduct(new() { UserCode = "10", BarCode = "10", ProductName = "Agua", UnitPrice = 2, UnitPrice2 = 2.5m, CategoryID = 2, Tax = 0.21f });
        return s;
    }

    /// <summary>Opens table 1 and orders the given dishes (user code, quantity).</summary>
    public static int Order(Rservice s, string table, params (string code, int qty)[] dishes)
    {
        // A null order id opens a new order for the table.
        var id = s.NewOrUpdate(null, table, "Mesa " + table, null).OrderID;
        foreach (var (code, qty) in dishes)
            s.UpdateOrder(new() { OrderID = id, UserCode = code, Quantity = qty });
        return id;
    }
}
