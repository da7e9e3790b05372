// Stand-in for FreeSql.Cloud and the author's Densen.DataAcces helpers (neither is served here): the pieces the code calls.
using Densen.DataAcces;
using Densen.Service;
using FreeSql;

namespace FreeSql.Cloud
{
    /// <summary>A registry of named IFreeSql instances (one per tenant database), each built on first use.</summary>
    public class FreeSqlCloud<TDBKey>
    {
        readonly System.Collections.Concurrent.ConcurrentDictionary<TDBKey, Lazy<IFreeSql>> _dbs = new();

        /// <summary>A key already registered keeps its first factory.</summary>
        public FreeSqlCloud<TDBKey> Register(TDBKey dbkey, Func<IFreeSql> create)
        {
            _dbs.TryAdd(dbkey, new Lazy<IFreeSql>(create));
            return this;
        }

        /// <summary>
        /// Unlike FreeSql.Cloud, whose FreeSqlCloud is itself an IFreeSql, this stub only looks up
        /// and returns the instances registered by key.
        /// </summary>
        public IFreeSql Use(TDBKey dbkey) =>
            _dbs.TryGetValue(dbkey, out var db) ? db.Value : throw new KeyNotFoundException($"FreeSqlCloud: '{dbkey}' is not registered");
    }
}

namespace Densen.DataAcces
{
    public class FsqlCloud : FreeSql.Cloud.FreeSqlCloud<string> { }

    public class FreeSqlServiceOptions
    {
        public FreeSqlServiceOptions(bool configEntityPropertyImage = false) => ConfigEntityPropertyImage = configEntityPropertyImage;
        /// <summary>Hook the AuditValue/ConfigEntityProperty handlers on the instances built by AddFreeSqlCloud.</summary>
        public bool ConfigEntityPropertyImage { get; set; }
    }

    public static class FsqlCloudExtensions
    {
        /// <summary>A Guid property mapped to string with no value gets a new id.</summary>
        public static void AuditValue(object? sender, FreeSql.Aop.AuditValueEventArgs? e)
        {
            if (e?.Column.CsType == typeof(Guid) && e.Column.Attribute?.MapType == typeof(string) && (e.Value == null || (Guid)e.Value == Guid.Empty))
                e.Value = Guid.NewGuid();
        }

        /// <summary>Enums map to int, byte[] to a blob (the stand-in's mapping applies both already).</summary>
        public static void ConfigEntityProperty(object? sender, FreeSql.Aop.ConfigEntityPropertyEventArgs? e)
        {
            if (e == null) return;
            var t = Nullable.GetUnderlyingType(e.Property.PropertyType) ?? e.Property.PropertyType;
            if (t.IsEnum) e.ModifyResult.MapType = typeof(int);
            else if (t == typeof(byte[]))
                e.ModifyResult.DbType = (sender as IFreeSql)?.Ado.DataType switch { DataType.MySql => "longblob", DataType.SqlServer => "image", DataType.PostgreSQL => "bytea", _ => "blob" };
        }
    }
}

namespace Densen.Service
{
    public interface IImportExport { }
    public class ImportExport : IImportExport { }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class FreeSqlServiceCollectionExtensions
    {
        /// <summary>
        /// Registers a singleton FsqlCloud whose "main" database comes from <paramref name="builder"/>, a scoped IFreeSql
        /// = cloud.Use("main"), IImportExport, and the options.
        /// </summary>
        public static IServiceCollection AddFreeSqlCloud(this IServiceCollection services, Action<FreeSqlBuilder> builder, Action<IFreeSql>? configure = null, FreeSqlServiceOptions? options = null)
        {
            options ??= new FreeSqlServiceOptions();
            var cloud = new FsqlCloud();
            cloud.Register("main", () =>
            {
                var b = new FreeSqlBuilder();
                builder(b);
                var fsql = b.Build();
                fsql.UseJsonMap();
                if (options.ConfigEntityPropertyImage)
                {
                    fsql.Aop.AuditValue += AuditValue;
                    fsql.Aop.ConfigEntityProperty += ConfigEntityProperty;
                }
                configure?.Invoke(fsql);
                return fsql;
            });
            services.AddSingleton(cloud);
            services.AddScoped(sp => sp.GetRequiredService<FsqlCloud>().Use("main"));
            services.AddSingleton<IImportExport, ImportExport>();
            services.AddSingleton(options);
            return services;
        }

        public static void AuditValue(object? sender, FreeSql.Aop.AuditValueEventArgs? e) => FsqlCloudExtensions.AuditValue(sender, e);
        public static void ConfigEntityProperty(object? sender, FreeSql.Aop.ConfigEntityPropertyEventArgs? e) => FsqlCloudExtensions.ConfigEntityProperty(sender, e);
    }
}
