/*
 * Holds the process-wide database setup: a lazily created FreeSql instance, its connection string
 * and the configuration. The fsql getter first calls LazyInit, which builds the connection string
 * from Configuration, hands it to GlobalValues and updates the schema. The getter then builds the
 * instance once through getfsql. Configuration must be assigned before the first access.
 */
using DORVOLIO.Models.Restaurant;
using Densen.DataAcces;
using FreeSql;
using Microsoft.Extensions.Configuration;

namespace DORVOLIO.Restaurant
{
    public class Startup
    {
        /// <summary>
        /// Registers code-page encodings so that GB2312 can be resolved on .NET Core.
        /// </summary>
        static Startup() => System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);

        public static IFreeSql _fsql;
        static readonly object fsqlLock = new();
        public static IFreeSql fsql
        {
            get
            {
                // Serializes initialization among getter callers; later calls find connstr and
                // _fsql already set and do nothing.
                lock (fsqlLock)
                {
                    LazyInit(null, true);
                    _fsql ??= getfsql(connstr);
                }
                return _fsql;
            }
        }
        public static void LazyInit(string db, bool updatedb = false)
        {
            if (connstr == null)
            {
                if (db == null)
                {
                    db = "res_data";
                }
                // Every "demo" in the configured string is replaced by the database name, so
                // Database=demo becomes Database=res_data when db is null.
                connstr = Configuration["ConnectionString"].Replace("demo", db);
                GlobalValues globals = GlobalValues.Create("LazyInit");
                GlobalSettings.Create(null, "LazyInit");
                globals.ConnectionString = connstr;

                if (updatedb)
                {
                    Rservice rservice = new Rservice();
                    rservice.UpdateDB();

                }
            }
        }
        public static string connstr { get; set; }
        /// <summary>
        /// 数据库设置: ConnectionString ("demo" 换成数据库名), TpvOptions:DataType
        /// </summary>
        public static IConfiguration Configuration { get; set; }
        public static DataType DataType => Configuration.GetValue("TpvOptions:DataType", DataType.Sqlite);

        public static IFreeSql getfsql(string connstr)
        {
            // For SQL Server, pooling options are appended and the SqlServer provider type is
            // passed explicitly.
            if (DataType == DataType.SqlServer) connstr += ";connection lifetime=15;min pool size=1;";
            IFreeSql fsql = new FreeSqlBuilder()
            .UseConnectionString(DataType, connstr, DataType == DataType.SqlServer ? typeof(FreeSql.SqlServer.SqlServerProvider<>) : null)
            .UseNoneCommandParameter(true)
            .Build();
            fsql.UseJsonMap();
            fsql.Aop.AuditValue += Densen.DataAcces.FsqlCloudExtensions.AuditValue;
            fsql.Aop.ConfigEntityProperty += Densen.DataAcces.FsqlCloudExtensions.ConfigEntityProperty;
            // Every command gets a 300-second timeout.
            fsql.Aop.CommandBefore += (_, e) => { e.Command.CommandTimeout = 300; };
            // On SQLite, a database without a configWeb object is treated as empty and gets the
            // embedded schema script.
            if (DataType == DataType.Sqlite && Convert.ToInt64(fsql.Ado.ExecuteScalar("SELECT count(*) FROM sqlite_master WHERE name='configWeb'")) == 0)
            {
                using var schema = typeof(Startup).Assembly.GetManifestResourceStream("schema.sqlite.sql")!;
                fsql.Ado.ExecuteNonQuery(new StreamReader(schema).ReadToEnd());
            }
            return fsql;

        }


        public static Rservice.ReportOptions Options { get; set; } = new Rservice.ReportOptions();

    }

}
