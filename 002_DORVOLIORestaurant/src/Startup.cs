using DORVOLIO.Models.Restaurant;
using Densen.DataAcces;
using Densen.DataAcces.Entities;
using FreeSql;
using Microsoft.Extensions.Configuration;

namespace DORVOLIO.Restaurant
{
    public class Startup
    {
        public static IFreeSql _fsql;
        public static IFreeSql fsql
        {
            get
            {
                LazyInit(null, true);
                _fsql ??= getfsql(connstr);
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
                connstr = $"Data Source=pos.example\\sqlexpress,1200;Initial Catalog={db};Persist Security Info=True;MultipleActiveResultSets=true;User ID=sa;Password={Rservice.PP2011};Connect Timeout=30";
                GlobalValues v = GlobalValues.Create("LazyInit");
                GlobalSettings.Create(null, "LazyInit");
                v.ConnectionString = connstr;

                if (updatedb)
                {
                    Rservice rservice = new Rservice();
                    rservice.UpdateDB();

                }
            }
        }
        public static string connstr { get; set; }

        public static IFreeSql getfsql(string connstr)
        {
            connstr += ";connection lifetime=15;min pool size=1;";
            IFreeSql fsql = new FreeSqlBuilder()
            .UseConnectionString(DataType.SqlServer, connstr, typeof(FreeSql.SqlServer.SqlServerProvider<>))
            .UseNoneCommandParameter(true)
            .Build();
            fsql.UseJsonMap();
            fsql.Aop.AuditValue += Densen.DataAcces.FsqlCloudExtensions.AuditValue;
            fsql.Aop.ConfigEntityProperty += Densen.DataAcces.FsqlCloudExtensions.ConfigEntityProperty;
            fsql.Aop.CommandBefore += (_, e) => { e.Command.CommandTimeout = 300; };
            return fsql;

        }


        public static Rservice.ReportOptions Options { get; set; } = new Rservice.ReportOptions();

    }

}
