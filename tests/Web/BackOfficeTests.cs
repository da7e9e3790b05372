/*
 * Drives the back-office pages with bUnit on a database seeded by TestData: products, categories,
 * tables and groups, users, settings, past orders, reports and some list pages. The grid helpers
 * wait until a page's Table shows known data, then call its save and delete callbacks directly, as
 * the grid's own buttons would. The tests then read the result back through the service. Other
 * tests check access rules, the message shown when browser storage fails, an unreachable shop
 * database and the pause between report reads after a failure.
 */
using AlleRia.Shared.Component;
using AlleRia.Shared.Pages;
using BootstrapBlazor.Components;
using Bunit;
using DORVOLIO.Models.Dto;
using ConfigWebApp = DORVOLIO.Models.Entity.ConfigWebApp;
using DORVOLIO.Models.Restaurant;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace DORVOLIO.Tests.Web;

/// <summary>The back-office pages and their grid: products, categories, tables, users, settings, orders, reports.</summary>
[Collection("db")]
public class BackOfficeTests : PageTestContext
{
    /// <summary>
    /// Shared timeout for waiting on data the pages load.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(5);

    /// <summary>The page's grid of <typeparamref name="T"/> once it shows <paramref name="text"/>.</summary>
    private IRenderedComponent<Table<T>> Grid<T>(string text) where T : class, new()
    {
        // Waits until the grid's markup shows the text, so its data has loaded before the grid is
        // used.
        Root.WaitForAssertion(() => Assert.Contains(text, Root.FindComponent<Table<T>>().Markup), Wait);
        return Root.FindComponent<Table<T>>();
    }

    /// <summary>
    /// Calls the grid's save callback as the edit form would and requires it to report success;
    /// Result blocks until the call on the render thread finishes.
    /// </summary>
    private static void Save<T>(IRenderedComponent<Table<T>> grid, T item, ItemChangedType type) where T : class, new()
        => Assert.True(grid.InvokeAsync(() => grid.Instance.OnSaveAsync!(item, type)).Result);

    /// <summary>
    /// Same for deletion, passing the one item as the selection.
    /// </summary>
    private static void Delete<T>(IRenderedComponent<Table<T>> grid, T item) where T : class, new()
        => Assert.True(grid.InvokeAsync(() => grid.Instance.OnDeleteAsync!([item])).Result);

    [Fact]
    public void Products_are_listed_added_with_defaults_edited_and_deleted()
    {
        // A stored Tax of 21 is reloaded into the cache, so a new product picks it up as 0.21.
        Service.Add("Tax", "21", "税");
        Service.loadCfg(true);
        this.RenderPage<Products>();
        var grid = Grid<ResProducts>("Paella");
        Save(grid, new ResProducts { UserCode = "20", ProductName = "Flan", UnitPrice = 4, CategoryID = 0 }, ItemChangedType.Add);
        var flan = Service.GetProducts(false, null, "Flan", false).Single();
        // The product saved with no bar code and category 0 gets its user code as bar code,
        // category 1, the 0.21 tax and a limitQty of -1.
        Assert.Equal(("20", 1, 0.21f, -1), (flan.BarCode, flan.CategoryID!.Value, flan.Tax, flan.limitQty!.Value));
        flan.UnitPrice = 4.5m;
        Save(grid, flan, ItemChangedType.Update);
        Assert.Equal(4.5m, Service.GetProducts(false, null, "Flan", false).Single().UnitPrice);
        Delete(grid, flan);
        Assert.Empty(Service.GetProducts(false, null, "Flan", false));

    }

    [Fact]
    public void A_product_photo_saved_as_png_is_shown_in_the_grid()
    {
        var avatars = Path.Combine(Path.GetTempPath(), "dorvolio-tests", Guid.NewGuid().ToString("N"));
        // Points wwwroot at a temporary folder holding images/res_data/avatar/1.png, and the grid
        // must show that image path.
        DORVOLIO.Restaurant.Startup.Configuration["wwwroot"] = avatars;
        Directory.CreateDirectory(avatars = Path.Combine(avatars, "images", "res_data", "avatar"));
        File.WriteAllBytes(Path.Combine(avatars, "1.png"), [0x89, 0x50, 0x4E, 0x47]);
        this.RenderPage<Products>();
        Assert.Contains("images/res_data/avatar/1.png", Grid<ResProducts>("Paella").Markup);
    }

    [Fact]
    public void Products_are_read_only_without_an_admin_role()
    {
        var waiter = new NonAdmin();
        waiter.RenderPage<Products>();
        // A context built with a different role argument finds the same product grid, but it is
        // read-only.
        var grid = waiter.Root.FindComponent<DorvolioBlazor.Components.TableDorvolioPro<ResProducts, DorvolioBlazor.Components.NullClass, DorvolioBlazor.Components.NullClass, DorvolioBlazor.Components.NullClass>>();
        Assert.True(grid.Instance.IsReadonly);
        // The test created this second context, so the test disposes it.
        waiter.Dispose();
    }

    private class NonAdmin() : PageTestContext("App订单") { }

    [Fact]
    public void The_kitchen_printer_chosen_for_a_category_is_saved()
    {
        this.RenderPage<Categories>();
        var grid = Grid<ResCategories>("Bebidas");
        var bebidas = Service.LoadCategories().Single(c => c.CategoryName == "Bebidas");
        // The editor template is rendered on its own against the same bebidas object that the grid
        // then saves, so picking the option only changes that model.
        var editor = Render<CookPrinterEditTemplate>(p => p.Add(a => a.Model, bebidas));
        var radio = editor.FindComponent<RadioList<CookPrinter>>();
        editor.InvokeAsync(() => radio.Instance.OnSelectedChanged!([], CookPrinter.厨单II));
        Save(grid, bebidas, ItemChangedType.Update);
        var saved = Service.LoadCategories().Single(c => c.CategoryName == "Bebidas");
        // Only PrintCookTicketII ends up set; the other two flags are stored as false.
        Assert.Equal((false, false, true), (saved.PrintCookTicket!.Value, saved.PrintCookTicket2!.Value, saved.PrintCookTicketII!.Value));
    }

    [Fact]
    public void Tables_and_their_groups_are_kept_on_the_customers_page()
    {
        this.RenderPage<Customers>();
        var tables = Grid<ResCustomersLite>("Mesa 1");
        Assert.Contains("Terraza", tables.Markup);
        Save(tables, new ResCustomersLite { CustomerID = "B1", CompanyName = "Barra", CusGroup = 2 }, ItemChangedType.Add);
        // Group 2 is the terrace group, so the new table reports Terraza as its group name.
        Assert.Equal("Terraza", Service.DeskLoad(new() { Search = "Barra" }).Single().groupName.CusGroupname);
        // Deletion needs only the CustomerID; afterwards the three seeded tables remain.
        Delete(tables, new ResCustomersLite { CustomerID = "B1" });
        Assert.Equal(3, Service.GetCustomersCount());
        var tab = Root.FindComponent<Tab>();
        // The groups grid only renders once the second tab is active.
        tab.InvokeAsync(() => tab.Instance.ActiveTab(1));
        Root.WaitForState(() => Root.FindComponents<Table<CusGroupName>>().Count == 1, Wait);
        var groups = Root.FindComponent<Table<CusGroupName>>();
        Save(groups, new CusGroupName { CusGroupname = "Barra" }, ItemChangedType.Add);
        Assert.Contains("Barra", Service.GetCusGroup().Select(g => g.CusGroupname));
    }

    [Fact]
    public void A_user_added_on_the_users_page_is_stored_with_the_encrypted_password()
    {
        this.RenderPage<Users>();
        Root.WaitForState(() => Root.FindComponents<Table<ConfigNameRes>>().Count == 1, Wait);
        var grid = Root.FindComponent<Table<ConfigNameRes>>();
        Save(grid, new ConfigNameRes { UserID = "eva", Password = "9999", ConfigK = true }, ItemChangedType.Add);
        var eva = Service.GetUser().Single(u => u.Username == "eva");
        // The plain password is stored as the same value that EncryptByAES gives here for 9999.
        Assert.Equal((DORVOLIO.Model.EncryptTools.CryptAES.EncryptByAES("9999"), true), (eva.UserPW, eva.ConfigK));
    }

    [Fact]
    public void A_page_tells_when_the_browser_storage_cannot_be_read()
    {
        // Reading OptionRes.DD from localStorage throws, and the page must show the exception's
        // message.
        JSInterop.Setup<string?>("localStorage.getItem", "OptionRes.DD").SetException(new Microsoft.JSInterop.JSException("localStorage is blocked"));
        this.RenderPage<Users>();
        Root.WaitForAssertion(() => Assert.Contains("localStorage is blocked", Root.Markup), Wait);
    }

    [Fact]
    public void A_shop_database_that_cannot_be_reached_leaves_the_page_on_the_main_one()
    {
        var page = this.RenderPage<Users>();
        // CheckDSID on a path that cannot be opened returns false, and the service stays on the
        // main connection.
        Assert.False(page.InvokeAsync(() => page.Instance.CheckDSID("Data Source=/no/such/folder/shop.db", null)).Result);
        Assert.Equal("main", Services.GetRequiredService<DORVOLIO.Restaurant.Rservice>().ConnectionString);
    }

    [Fact]
    public void Settings_are_edited_in_the_grid_without_the_licence_keys_and_reloaded()
    {
        Service.Add("km800", "101", "版本");
        Service.Add("PrnHeader", "BAR", "小票头");
        this.RenderPage<Config>();
        Root.WaitForState(() => Root.FindComponents<Table<ConfigWebApp>>().Count == 1, Wait);
        var grid = Root.FindComponent<Table<ConfigWebApp>>();
        // Queries up to 500 rows in one page so the whole settings list is seen; km800 must be
        // left out.
        var shown = grid.InvokeAsync(() => grid.Instance.OnQueryAsync!(new QueryPageOptions { PageItems = 500, PageIndex = 1, IsPage = true })).Result.Items!.Select(c => c.keyname).ToList();
        Assert.Contains("PrnHeader", shown);
        Assert.DoesNotContain("km800", shown);
        var header = Service.LoadConfigsApp("PrnHeader").Single();
        header.kevalue = "BAR PEPE";
        Save(grid, header, ItemChangedType.Update);
        // The save also reloads the cache: the typed getter returns the new header with no
        // explicit loadCfg.
        Assert.Equal("BAR PEPE", Service.GetConfig(DORVOLIO.EnumsRes.ConfigKey.PrnHeader));
    }

    [Fact]
    public void Past_orders_are_listed_newest_first_with_their_lines()
    {
        var first = TestData.Order(Service, "1", ("1", 1));
        var second = TestData.Order(Service, "2", ("2", 2), ("10", 1));
        this.RenderPage<OrderList>();
        var grid = Grid<ResOrdersLite>(second.ToString());
        // The later order appears before the earlier one in the grid's markup.
        Assert.True(grid.Markup.IndexOf(second.ToString()) < grid.Markup.IndexOf(first.ToString()));
        // The detail row template for the second order renders only that order's lines.
        var details = grid.Instance.DetailRowTemplate!(new ResOrdersLite { OrderID = second });
        var lines = Render(details);
        Assert.Contains("Tortilla", lines.Markup);
        Assert.Contains("Agua", lines.Markup);
        Assert.DoesNotContain("Paella", lines.Markup);
    }

    [Fact]
    public void Reports_and_split_ticket_show_the_tables_and_the_dashboard_the_sales()
    {
        var id = TestData.Order(Service, "1", ("1", 2));
        var reports = this.RenderPage<Reports>();
        // The open order of 2 Paella shows its 24.00 total on the reports page, and the split
        // ticket page lists its table.
        reports.WaitForAssertion(() => Assert.Contains("24.00", reports.Markup), Wait);
        var split = this.RenderPage<SplitTicket>();
        split.WaitForAssertion(() => Assert.Contains("Mesa 1", split.Markup), Wait);
        Service.Pay(new() { OrderID = id, SubTotal = 24, Cash = 24 });
        // After payment, the dashboard lists the paid dish.
        var dashboard = this.RenderPage<Dashboard>();
        dashboard.WaitForAssertion(() => Assert.Contains("Paella", dashboard.Markup), Wait);
    }

    [Fact]
    public void Reports_wait_before_reading_the_tables_again_after_a_failed_read()
    {
        // With the Customers table gone, every report read fails. Counting commands over one
        // second shows the page waits between retries instead of reading in a tight loop.
        Service.fsql.Ado.ExecuteNonQuery("DROP TABLE Customers");
        var reads = 0;
        Service.fsql.Aop.CommandBefore += (_, _) => Interlocked.Increment(ref reads);
        this.RenderPage<Reports>();
        Thread.Sleep(1000);
        Assert.True(reads < 10, $"{reads} reads");
    }

    [Fact]
    public void Pay_modes_debug_and_online_pages_show_their_lists()
    {
        var online = new OnlineUsers();
        // The online users list is registered with one client before the page renders, so the page
        // must show it.
        online.Clients["c1"] = ("camarero", DateTime.Now);
        Services.AddSingleton(online);
        this.RenderPage<Paymodes>();
        Grid<ResCategories>("Platos");
        this.RenderPage<DebugPage>();
        Grid<ProductsBaseRes>("Tortilla");
        var page = this.RenderPage<Online>();
        Assert.Contains("camarero", page.Markup);
    }
}
