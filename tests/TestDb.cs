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
        var dir = Path.Combine(Path.GetTempPath(), "dorvolio-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        Startup.Configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ConnectionString"] = $"Data Source={Path.Combine(dir, "demo.db")}",
            ["TpvOptions:DataType"] = "Sqlite",
        }).Build();
        Startup._fsql = null;
        Startup.connstr = null;
        return Path.Combine(dir, "res_data.db");
    }

    /// <summary>A service on a new database, its settings cache reloaded.</summary>
    public static Rservice NewService()
    {
        NewDatabase();
        var service = new Rservice();
        service.loadCfg(true);
        return service;
    }
}
