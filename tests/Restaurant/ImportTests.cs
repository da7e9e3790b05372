/*
 * Checks product import from a menu text, the counts an import returns, the later export, and the
 * reading of products from a MySQL database. The text tests parse lines into ProductsImportRes
 * rows with ImportFormText, store them with ImportProducts under different overwrite or clear
 * options, and read the result back with ExportProducts. The MySQL test builds a latin1 database
 * on the server named by DALSAVEX_MYSQL, fills it with Chinese names stored as Latin-1 characters,
 * and checks that ExternalDatasService returns them converted back.
 */
using System.Text;
using DalsaVex;
using DORVOLIO.Models;
using DORVOLIO.Models.Restaurant;
using DORVOLIO.Restaurant;
using DORVOLIO.Restaurant.Service;
using DORVOLIO.Services;
using FreeSql;
using Xunit;

namespace DORVOLIO.Tests.Restaurant;

/// <summary>Product import from a menu text and export; the import from a DalsaVex database.</summary>
[Collection("db")]
public class ImportTests
{
    [Fact]
    public async Task A_menu_text_is_imported_into_products_and_exported_with_categories()
    {
        TestData.Restaurant();
        var file = Path.GetTempFileName();
        // A line ending in ":" or "." names the category for the rows after it, and a product is
        // written as code.name.price or with tabs between the three.
        File.WriteAllLines(file, ["Platos:", "1.Paella Valenciana.13.50", "3.Croquetas.7.00", "Postres.", "20\tFlan\t4.5"]);
        var io = new ImportExportServiceT<ProductsImportRes>();
        var rows = io.ImportFormText(file, null).ToList();
        Assert.Equal(["1", "3", "20"], rows.Select(a => a.UserCode));
        Assert.Equal(("Paella Valenciana", 13.5m, "Platos"), (rows[0].ProductName, rows[0].UnitPrice, rows[0].CategoryName));
        Assert.Equal(("Flan", 4.5m, "Postres"), (rows[2].ProductName, rows[2].UnitPrice, rows[2].CategoryName));

        // Codes 3 and 20 are new and code 1 already exists, so the first count is 2 and the last
        // is 1; the existing Paella keeps its old name and price, as the export shows.
        Assert.Equal([2, 0, 0, 1], await io.ImportProducts(rows));
        var export = io.ExportProducts();
        // The three seeded products come first, followed by the two imported ones.
        Assert.Equal(["1", "2", "10", "3", "20"], export.Select(a => a.UserCode));
        Assert.Equal(("Paella", 12m), (export[0].ProductName, export[0].UnitPrice));
        Assert.Equal(("Croquetas", 7m, "Platos"), (export[3].ProductName, export[3].UnitPrice, export[3].CategoryName));
        Assert.Equal(("Flan", "Postres"), (export[4].ProductName, export[4].CategoryName));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public async Task Overwriting_updates_the_existing_products_adds_the_new_ones_and_counts_each_once(bool bulkCopy)
    {
        var s = TestData.Restaurant();
        // A spec on product 1 shows whether overwriting clears SpecList.
        Startup.fsql.Ado.ExecuteNonQuery("INSERT INTO SpecList (ProductID, SpecName) VALUES (1, 'Grande')");
        var io = new ImportExportServiceT<ProductsImportRes> { BulkCopy = bulkCopy };
        var rows = new List<ProductsImportRes>
        {
            new() { UserCode = "1", ProductName = "Paella Valenciana", UnitPrice = 13.5m, CategoryName = "Arroces" },
            new() { UserCode = "30", ProductName = "Arroz negro", UnitPrice = 14m, CategoryName = "Arroces" },
            new() { UserCode = "31", ProductName = "Cerveza", UnitPrice = 3m, CategoryName = "Bebidas" },
        };
        var result = await io.ImportProducts(rows, 覆盖旧资料: true, 覆盖颜色: true);
        // Codes 30 and 31 are new and code 1 is updated, with each counted once: [2, 1, 0, 0].
        Assert.Equal([2, 1, 0, 0], result);
        Assert.Null(io.ImportProductsErrorMessage);
        var export = io.ExportProducts();
        Assert.Equal(["1", "2", "10", "30", "31"], export.Select(a => a.UserCode));
        Assert.Equal(("Paella Valenciana", 13.5m, "Arroces"), (export[0].ProductName, export[0].UnitPrice, export[0].CategoryName));
        Assert.Equal(["Arroces", "Bebidas"], export.Skip(3).Select(a => a.CategoryName));
        // Platos and Bebidas existed before, and Arroces is the one category created: 3 in all.
        Assert.Equal(3L, s.CategorieCount);
        Assert.Equal(0L, Convert.ToInt64(Startup.fsql.Ado.ExecuteScalar("SELECT count(*) FROM SpecList")));
    }

    [Fact]
    public async Task Clearing_keeps_the_old_products_in_the_backup_table_and_imports_all_as_new()
    {
        TestData.Restaurant();
        var io = new ImportExportServiceT<ProductsImportRes>();
        // With no file given, the lines are parsed straight from the array.
        var rows = io.ImportFormText(null, ["Platos:", "1.Paella.12.00", "40.Fideua.15.00"]);
        Assert.Equal([2, 0, 0, 0], await io.ImportProducts(rows, 清空旧资料: true));
        Assert.Equal(["1", "40"], io.ExportProducts().Select(a => a.UserCode));
        // Clearing first copies the three seeded products into the backup table, so both imported
        // rows count as new.
        Assert.Equal(3L, Convert.ToInt64(Startup.fsql.Ado.ExecuteScalar("SELECT count(*) FROM ProductsImportRes_Bak")));
    }

    /// <summary>MariaDB on this machine (started by .ci/run) stands in for the DalsaVex MySQL server.</summary>
    static readonly string DalsaVexServer = Environment.GetEnvironmentVariable("DALSAVEX_MYSQL") ?? "Server=127.0.0.1;Port=3306;User ID=dorvolio;Password=dorvolio";

    [Fact]
    public void A_DalsaVex_menu_is_read_from_MySql_with_its_Latin1_names_converted()
    {
        // Registering the code-page provider makes GB2312 available through Encoding.GetEncoding.
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        // Stores the GB2312 bytes of a Chinese string as Latin-1 characters, which is how the
        // database holds the names the reader must convert back.
        static string Latin1(string s) => Encoding.Latin1.GetString(Encoding.GetEncoding("GB2312").GetBytes(s));
        var server = new FreeSqlBuilder().UseConnectionString(DataType.MySql, DalsaVexServer).Build();
        // The database is dropped and rebuilt each run, with latin1 as its character set.
        server.Ado.ExecuteNonQuery("DROP DATABASE IF EXISTS dalsavex");
        server.Ado.ExecuteNonQuery("CREATE DATABASE dalsavex CHARACTER SET latin1");
        var constr = DalsaVexServer + ";Database=dalsavex";
        var db = new FreeSqlBuilder().UseConnectionString(DataType.MySql, constr).Build();
        db.CodeFirst.SyncStructure(typeof(Menuclase), "menuclase");
        db.CodeFirst.SyncStructure(typeof(ProductsDalsaVex), "menu");
        db.Insert(new Menuclase { ClaseID = 1, NombreES = Latin1("炒饭") }).ExecuteAffrows();
        db.Insert(new Menuclase { ClaseID = 2, NombreES = "Bebidas" }).ExecuteAffrows();
        db.Insert(new ProductsDalsaVex { UserCode = "101", ProductName = "Arroz tres delicias", ProductName2 = Latin1("扬州炒饭"), UnitPrice = 6.5m, ClaseID = 1 }).ExecuteAffrows();
        db.Insert(new ProductsDalsaVex { UserCode = "201", ProductName = "Agua", ProductName2 = Latin1("矿泉水"), UnitPrice = 1.5m, UnitPrice2 = 2m, ClaseID = 2 }).ExecuteAffrows();

        // The rows come back with 201 before 101.
        var rows = new ExternalDatasService().BritelixProdtctRes(constr).ToList();
        Assert.Equal(["201", "101"], rows.Select(a => a.UserCode));
        // The Agua row carries both prices, the category name from menuclase, and a Tax of 0.1.
        Assert.Equal(("Agua", "矿泉水", "Bebidas", 1.5m, 2m, 0.1f), (rows[0].ProductName, rows[0].ProductName2, rows[0].CategoryName, rows[0].UnitPrice, rows[0].UnitPrice2!.Value, rows[0].Tax));
        Assert.Equal(("Arroz tres delicias", "扬州炒饭", "炒饭"), (rows[1].ProductName, rows[1].ProductName2, rows[1].CategoryName));
    }
}
