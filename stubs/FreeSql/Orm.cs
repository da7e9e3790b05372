// Stand-in for FreeSql (not served here): IFreeSql, Ado, CodeFirst and Aop on linq2db; one DataConnection per operation.
using System.Data;
using System.Data.Common;
using System.Reflection;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.DataProvider.MySql;
using LinqToDB.DataProvider.SQLite;
using LinqToDB.Interceptors;
using LinqToDB.Mapping;
using Microsoft.Data.Sqlite;

namespace FreeSql.Internal.CommonProvider
{
    public class FreeSqlOrm : IFreeSql, IAdo, ICodeFirst, IAop
    {
        /// <summary>One schema for every instance: linq2db caches mappings and queries per schema.</summary>
        public static readonly MappingSchema Schema = CreateSchema();
        static MappingSchema CreateSchema()
        {
            var ms = new MappingSchema("FreeSqlStub");
            ms.AddMetadataReader(new FreeSqlMetadataReader());
            // decimal literals keep a decimal point: SQLite divides integers as integers ((100 - 50) / 100 = 0)
            ms.SetValueToSqlConverter(typeof(decimal), (sb, _, v) =>
            {
                var s = ((decimal)v).ToString(System.Globalization.CultureInfo.InvariantCulture);
                sb.Append(s.Contains('.') ? s : s + ".0");
            });
            return ms;
        }

        readonly DataOptions _options;
        internal readonly Action<DbCommand> Monitor;

        public FreeSqlOrm(DataType type, string connectionString, Action<DbCommand> monitor)
        {
            DataType = type; ConnectionString = connectionString; Monitor = monitor;
            // FreeSql has a provider for each DataType; this stub accepts only Sqlite and MySql
            // and throws NotSupportedException for the rest.
            var o = type switch
            {
                DataType.Sqlite => new DataOptions().UseSQLite(SqliteKeywordsOnly(connectionString), SQLiteProvider.Microsoft),
                DataType.MySql => new DataOptions().UseMySql(connectionString, MySqlVersion.AutoDetect, MySqlProvider.MySqlConnector),
                _ => throw new NotSupportedException($"DataType.{type} is not supported by this FreeSql stand-in (use Sqlite or MySql)")
            };
            _options = o.UseMappingSchema(Schema).UseCompareNulls(CompareNulls.LikeSqlExceptParameters).UseInterceptor(new CommandHook(this));
        }

        /// <summary>Drops keywords Microsoft.Data.Sqlite does not know (e.g. SqlClient's "min pool size").</summary>
        static string SqliteKeywordsOnly(string cs)
        {
            var known = new SqliteConnectionStringBuilder();
            return string.Join(";", cs.Split(';', StringSplitOptions.RemoveEmptyEntries).Where(p => known.ContainsKey(p.Split('=')[0].Trim())));
        }

        public DataConnection Open() => new DataConnection(_options);

        public ISelect<T1> Select<T1>() where T1 : class => new SelectProvider<T1>(this);
        public IInsert<T1> Insert<T1>() where T1 : class => new InsertProvider<T1>(this);
        public IInsert<T1> Insert<T1>(T1 source) where T1 : class => new InsertProvider<T1>(this).AppendData(source);
        public IUpdate<T1> Update<T1>() where T1 : class => new UpdateProvider<T1>(this);
        public IDelete<T1> Delete<T1>() where T1 : class => new DeleteProvider<T1>(this);
        public IAdo Ado => this;
        public IAop Aop => this;
        public ICodeFirst CodeFirst => this;
        /// <summary>
        /// Each operation opens and disposes its own DataConnection, so there is no pool to
        /// release; FreeSql's Dispose releases its connection pool.
        /// </summary>
        public void Dispose() { }

        // ---- Aop
        public event EventHandler<global::FreeSql.Aop.AuditValueEventArgs> AuditValue;
        public event EventHandler<global::FreeSql.Aop.ConfigEntityPropertyEventArgs> ConfigEntityProperty;
        public event EventHandler<global::FreeSql.Aop.CommandBeforeEventArgs> CommandBefore;

        internal void Audit(object entity, global::FreeSql.Aop.AuditValueType type)
        {
            if (AuditValue == null || entity == null) return;
            foreach (var c in EntityMeta.For(entity.GetType()).Columns)
            {
                var e = new global::FreeSql.Aop.AuditValueEventArgs(type, new Model.ColumnInfo { CsName = c.Prop.Name, CsType = c.Prop.PropertyType, Attribute = c.Attr ?? new DataAnnotations.ColumnAttribute() }, c.Prop, c.Prop.GetValue(entity), entity);
                AuditValue(this, e);
                if (e.ValueIsChanged) c.Prop.SetValue(entity, ExprUtil.ChangeType(e.Value, c.Prop.PropertyType));
            }
        }

        sealed class CommandHook(FreeSqlOrm orm) : CommandInterceptor
        {
            public override DbCommand CommandInitialized(CommandEventData eventData, DbCommand command)
            {
                orm.CommandBefore?.Invoke(orm, new global::FreeSql.Aop.CommandBeforeEventArgs(command));
                orm.Monitor?.Invoke(command);
                return command;
            }
        }

        // ---- Ado
        public DataType DataType { get; }
        public string ConnectionString { get; }

        public int ExecuteNonQuery(string cmdText, object parms = null)
        {
            using var db = Open();
            return db.SetCommand(cmdText, Params(parms)).Execute();
        }

        /// <summary>
        /// cmdType and the cancellation token are ignored and the command runs synchronously, so a
        /// stored-procedure CommandType is not honoured as it is in FreeSql.
        /// </summary>
        public Task<int> ExecuteNonQueryAsync(CommandType cmdType, string cmdText, object parms = null, CancellationToken cancellationToken = default)
            => Task.FromResult(ExecuteNonQuery(cmdText, parms));

        public object ExecuteScalar(string cmdText, object parms = null)
        {
            using var db = Open();
            var v = db.SetCommand(cmdText, Params(parms)).Execute<object>();
            return v is DBNull ? null : v;
        }

        /// <summary>
        /// commandTimeout is ignored in this stub.
        /// </summary>
        public bool ExecuteConnectTest(int commandTimeout = 0)
        {
            try { using var db = Open(); return Convert.ToInt32(db.Execute<object>("SELECT 1")) == 1; }
            catch { return false; }
        }

        /// <summary>An anonymous object → named parameters (@name).</summary>
        internal static DataParameter[] Params(object parms) => parms == null ? [] :
            parms.GetType().GetProperties().Select(p => new DataParameter(p.Name, p.GetValue(parms))).ToArray();

        // ---- CodeFirst
        public void SyncStructure<TEntity>() => SyncStructure(typeof(TEntity));

        public void SyncStructure(Type entityType, string tableName = null, bool isForceSync = false)
        {
            var m = EntityMeta.For(entityType);
            // isForceSync is ignored in this stub; in FreeSql it forces a sync that would
            // otherwise be skipped.
            if (m.DisableSync && tableName == null) return;
            var name = tableName ?? m.Table;
            foreach (var c in m.Columns)
                ConfigEntityProperty?.Invoke(this, new global::FreeSql.Aop.ConfigEntityPropertyEventArgs(entityType, c.Prop, new DataAnnotations.ColumnAttribute()));
            using var db = Open();
            CreateTableMethod.MakeGenericMethod(entityType).Invoke(null, [db, name, null, null, null, null, LinqToDB.SqlQuery.DefaultNullable.None, null, TableOptions.CreateIfNotExists]);
            var q = DataType == DataType.MySql ? $"`{name}`" : $"\"{name}\"";
            var have = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (var cmd = db.Connection.CreateCommand())
            {
                cmd.CommandText = $"SELECT * FROM {q} WHERE 1=0";
                using var r = cmd.ExecuteReader();
                for (int i = 0; i < r.FieldCount; i++) have.Add(r.GetName(i));
            }
            foreach (var c in m.Columns.Where(c => !have.Contains(c.Name)))
                db.Execute($"ALTER TABLE {q} ADD {(DataType == DataType.MySql ? $"`{c.Name}`" : $"\"{c.Name}\"")} {SqlType(c)}");
        }

        static readonly MethodInfo CreateTableMethod = typeof(DataExtensions).GetMethods()
            .Single(x => x.Name == nameof(DataExtensions.CreateTable) && x.GetParameters().Length == 9);

        string SqlType(ColMeta c)
        {
            var t = Nullable.GetUnderlyingType(c.Prop.PropertyType) ?? c.Prop.PropertyType;
            bool my = DataType == DataType.MySql;
            if (c.IsJson || c.Handler != null || t == typeof(string) || t == typeof(Guid))
                return c.Attr?.StringLength > 0 ? $"VARCHAR({c.Attr.StringLength})" : my ? "LONGTEXT" : "TEXT";
            if (t == typeof(bool)) return my ? "TINYINT(1)" : "INTEGER";
            if (t.IsEnum || t == typeof(int) || t == typeof(short) || t == typeof(byte) || t == typeof(long)) return my && t != typeof(long) ? "INT" : my ? "BIGINT" : "INTEGER";
            if (t == typeof(decimal)) return "DECIMAL(19,4)";
            if (t == typeof(float) || t == typeof(double)) return my ? "DOUBLE" : "REAL";
            if (t == typeof(DateTime)) return my ? "DATETIME" : "DATETIME2";
            if (t == typeof(byte[])) return my ? "LONGBLOB" : "BLOB";
            return "TEXT";
        }
    }
}
