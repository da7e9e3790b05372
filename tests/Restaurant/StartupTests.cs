/*
 * Checks that the first use of Startup.fsql on an empty SQLite file creates the database and
 * upgrades its settings and schema to version 107, and that a second start on the same file
 * changes nothing.
 */
using DORVOLIO.Models.Entity;
using DORVOLIO.Restaurant;
using Xunit;

namespace DORVOLIO.Tests.Restaurant;

[Collection("db")]
public class StartupTests
{
    [Fact]
    public void First_use_creates_the_schema_and_upgrades_78_to_107_once()
    {
        // NewDatabase returns the res_data.db path in the new folder, and reading Startup.fsql
        // creates that file.
        var file = TestDb.NewDatabase();
        var fsql = Startup.fsql;
        Assert.True(File.Exists(file));
        var service = new Rservice();
        Assert.Equal("107", service.GetConfigFromkeyname("Ver"));
        Assert.Equal("240", service.GetConfigFromkeyname("SmartStockDayBefore"));
        Assert.Equal("500", service.GetConfigFromkeyname("NumberPendingOrdersPopedUp"));
        Assert.Equal("true", service.GetConfigFromkeyname("Maintained"));
        Assert.Equal("true", service.GetConfigFromkeyname("Disableconfeccion"));
        Assert.Equal(1L, Convert.ToInt64(fsql.Ado.ExecuteScalar("SELECT count(*) FROM pragma_table_info('Products') WHERE name='Option2'")));
        var rows = fsql.Select<ConfigWeb>().Count();

        // Clearing both static fields makes the next Startup.fsql reconnect and run startup again;
        // an unchanged ConfigWeb row count shows nothing was added twice.
        Startup._fsql = null;
        Startup.connstr = null;
        Assert.Equal(rows, Startup.fsql.Select<ConfigWeb>().Count());
        Assert.Equal("107", service.GetConfigFromkeyname("Ver"));
    }
}
