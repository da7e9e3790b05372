// Stand-in for FreeSql (not served here): the public interfaces, builder, Aop events and extensions the code calls.
using System.Data;
using System.Data.Common;
using System.Linq.Expressions;
using System.Reflection;
using FreeSql;
using FreeSql.Internal.CommonProvider;

public interface IFreeSql : IDisposable
{
    ISelect<T1> Select<T1>() where T1 : class;
    IInsert<T1> Insert<T1>() where T1 : class;
    IInsert<T1> Insert<T1>(T1 source) where T1 : class;
    IUpdate<T1> Update<T1>() where T1 : class;
    IDelete<T1> Delete<T1>() where T1 : class;
    IAdo Ado { get; }
    IAop Aop { get; }
    ICodeFirst CodeFirst { get; }
}

/// <summary>FreeSql.Extensions.JsonMap: [JsonMap] columns are always stored as JSON here, so this only keeps the call.</summary>
public static class FreeSqlJsonMapCoreExtensions
{
    public static void UseJsonMap(this IFreeSql fsql) { }
}

/// <summary>FreeSql.Repository's entry point.</summary>
public static class FreeSqlRepositoryExtensions
{
    public static IBaseRepository<TEntity> GetRepository<TEntity>(this IFreeSql fsql) where TEntity : class => new Repository<TEntity>(fsql);
}

namespace System.Linq.Expressions
{
    public static class FreeSqlGlobalExpressionExtensions
    {
        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> exp1, Expression<Func<T, bool>> exp2) => Join(exp1, exp2, Expression.AndAlso);
        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> exp1, Expression<Func<T, bool>> exp2) => Join(exp1, exp2, Expression.OrElse);

        static Expression<Func<T, bool>> Join<T>(Expression<Func<T, bool>> e1, Expression<Func<T, bool>> e2, Func<Expression, Expression, Expression> op)
        {
            if (e1 == null) return e2;
            if (e2 == null) return e1;
            var body2 = ExprUtil.Rep(e2.Body, x => x == e2.Parameters[0] ? e1.Parameters[0] : null);
            return Expression.Lambda<Func<T, bool>>(op(e1.Body, body2), e1.Parameters);
        }
    }
}

namespace FreeSql
{
    public enum DataType { MySql, SqlServer, PostgreSQL, Oracle, Sqlite }

    public class FreeSqlBuilder
    {
        DataType _type; string _conn; Action<DbCommand> _monitor;
        /// <summary>
        /// providerType is ignored in this stub; FreeSql uses it to choose the ADO provider
        /// implementation.
        /// </summary>
        public FreeSqlBuilder UseConnectionString(DataType dataType, string connectionString, Type providerType = null) { _type = dataType; _conn = connectionString; return this; }
        /// <summary>Values stay parameters here (linq2db); the flag is accepted and ignored.</summary>
        public FreeSqlBuilder UseNoneCommandParameter(bool value) => this;
        /// <summary>
        /// Only the executing callback is kept; the executed callback is dropped, whereas FreeSql
        /// calls it after each command with the command and its log text.
        /// </summary>
        public FreeSqlBuilder UseMonitorCommand(Action<DbCommand> executing, Action<DbCommand, string> executed = null) { _monitor = executing; return this; }
        public IFreeSql Build() => new FreeSqlOrm(_type, _conn, _monitor);
    }

    public interface ISelect<T1> where T1 : class
    {
        ISelect<T1> Where(Expression<Func<T1, bool>> exp);
        ISelect<T1> WhereIf(bool condition, Expression<Func<T1, bool>> exp);
        /// <summary>Raw SQL condition, added to the WHERE as is (columns unqualified).</summary>
        ISelect<T1> WhereIf(bool condition, string sql, object parms = null);
        ISelect<T1> OrderBy<TMember>(Expression<Func<T1, TMember>> column);
        ISelect<T1> OrderByDescending<TMember>(Expression<Func<T1, TMember>> column);
        ISelect<T1> OrderByIf<TMember>(bool condition, Expression<Func<T1, TMember>> column, bool descending = false);
        ISelect<T1> Take(int limit);
        ISelect<T1> Limit(int limit);
        ISelect<T1> Skip(int offset);
        ISelect<T1> Include<TNavigate>(Expression<Func<T1, TNavigate>> navigateSelector) where TNavigate : class;
        ISelect<T1> IncludeByPropertyNameIf(bool condition, string property);
        ISelect<T1> InnerJoin(Expression<Func<T1, bool>> exp);
        ISelect<T1> RightJoin(Expression<Func<T1, bool>> exp);
        ISelect<T1> AsTable(Func<Type, string, string> tableRule);
        ISelect<T1> AsType(Type entityType);
        ISelect<T1> CommandTimeout(int timeout);
        ISelect<T1> WithSql(string sql, object parms = null);
        ISelectGrouping<TKey, T1> GroupBy<TKey>(Expression<Func<T1, TKey>> exp);
        long Count();
        decimal Sum<TMember>(Expression<Func<T1, TMember>> column);
        TMember Max<TMember>(Expression<Func<T1, TMember>> column);
        T1 First();
        TReturn First<TReturn>(Expression<Func<T1, TReturn>> select);
        T1 ToOne();
        Task<T1> ToOneAsync(CancellationToken cancellationToken = default);
        List<T1> ToList(bool includeNestedMembers = false);
        List<TReturn> ToList<TReturn>(Expression<Func<T1, TReturn>> select);
        Task<List<T1>> ToListAsync(bool includeNestedMembers = false, CancellationToken cancellationToken = default);
        IDelete<T1> ToDelete();
    }

    public interface ISelectGroupingAggregate<TKey, TValue>
    {
        TKey Key { get; }
        int Count();
    }

    public interface ISelectGrouping<TKey, TValue>
    {
        ISelectGrouping<TKey, TValue> Having(Expression<Func<ISelectGroupingAggregate<TKey, TValue>, bool>> exp);
        ISelectGrouping<TKey, TValue> OrderBy<TMember>(Expression<Func<ISelectGroupingAggregate<TKey, TValue>, TMember>> column);
        ISelectGrouping<TKey, TValue> OrderByDescending<TMember>(Expression<Func<ISelectGroupingAggregate<TKey, TValue>, TMember>> column);
        ISelectGrouping<TKey, TValue> Limit(int limit);
        List<TReturn> ToList<TReturn>(Expression<Func<ISelectGroupingAggregate<TKey, TValue>, TReturn>> select);
    }

    public interface IInsert<T1> where T1 : class
    {
        IInsert<T1> AppendData(T1 source);
        IInsert<T1> AppendData(IEnumerable<T1> source);
        IInsert<T1> AsTable(string tableName);
        int ExecuteAffrows();
        long ExecuteIdentity();
        /// <summary>Plain inserts in one transaction.</summary>
        void ExecuteSqlBulkCopy();
        Task ExecuteSqlBulkCopyAsync(CancellationToken cancellationToken = default);
    }

    public interface IUpdate<T1> where T1 : class
    {
        IUpdate<T1> SetSource(T1 source);
        IUpdate<T1> SetSource(IEnumerable<T1> source);
        IUpdate<T1> Set<TMember>(Expression<Func<T1, TMember>> column, TMember value);
        /// <summary>An assignment written as equality: <c>Set(a => a.X == expr)</c>.</summary>
        IUpdate<T1> Set<TMember>(Expression<Func<T1, TMember>> exp);
        IUpdate<T1> UpdateColumns(Expression<Func<T1, object>> columns);
        IUpdate<T1> IgnoreColumns(Expression<Func<T1, object>> columns);
        IUpdate<T1> Where(Expression<Func<T1, bool>> exp);
        IUpdateJoin<T1, T2> Join<T2>(Expression<Func<T1, T2, bool>> on) where T2 : class;
        int ExecuteAffrows();
        Task<int> ExecuteAffrowsAsync(CancellationToken cancellationToken = default);
        int ExecuteSqlBulkCopy();
    }

    public interface IUpdateJoin<T1, T2> where T1 : class where T2 : class
    {
        IUpdateJoin<T1, T2> Set(Expression<Func<T1, T2, bool>> exp);
        IUpdateJoin<T1, T2> Where(Expression<Func<T1, T2, bool>> exp);
        int ExecuteAffrows();
    }

    public interface IDelete<T1> where T1 : class
    {
        IDelete<T1> Where(Expression<Func<T1, bool>> exp);
        /// <summary>Raw SQL condition, added to the WHERE as is.</summary>
        IDelete<T1> Where(string sql, object parms = null);
        IDelete<T1> AsTable(string tableName);
        int ExecuteAffrows();
        Task<int> ExecuteAffrowsAsync(CancellationToken cancellationToken = default);
    }

    public interface IAdo
    {
        DataType DataType { get; }
        string ConnectionString { get; }
        /// <summary><paramref name="parms"/>: an anonymous object whose properties bind the @name placeholders.</summary>
        int ExecuteNonQuery(string cmdText, object parms = null);
        Task<int> ExecuteNonQueryAsync(CommandType cmdType, string cmdText, object parms = null, CancellationToken cancellationToken = default);
        /// <summary>SQL NULL gives null.</summary>
        object ExecuteScalar(string cmdText, object parms = null);
        bool ExecuteConnectTest(int commandTimeout = 0);
    }

    public interface ICodeFirst
    {
        void SyncStructure<TEntity>();
        /// <summary>CREATE TABLE if missing, then ADD COLUMN for each mapped column it lacks.</summary>
        void SyncStructure(Type entityType, string tableName = null, bool isForceSync = false);
    }

    /// <summary>
    /// Only three events are declared in this stub; FreeSql's IAop also offers others, such as
    /// CommandAfter and CurdBefore.
    /// </summary>
    public interface IAop
    {
        event EventHandler<Aop.AuditValueEventArgs> AuditValue;
        event EventHandler<Aop.ConfigEntityPropertyEventArgs> ConfigEntityProperty;
        event EventHandler<Aop.CommandBeforeEventArgs> CommandBefore;
    }

    public interface IBaseRepository<TEntity> where TEntity : class
    {
        ISelect<TEntity> Select { get; }
        ISelect<TEntity> Where(Expression<Func<TEntity, bool>> exp);
        TEntity Insert(TEntity entity);
        List<TEntity> Insert(IEnumerable<TEntity> entitys);
        int Update(TEntity entity);
    }
}

namespace FreeSql
{
    /// <summary>FreeSql.Aop: a class (not a namespace) so that <c>using FreeSql;</c> makes <c>Aop.AuditValueEventArgs</c> resolve, as the callers write it.</summary>
    public static class Aop
    {
        public enum AuditValueType { Update, Insert }

        /// <summary>Raised for each mapped column of an entity about to be inserted or updated; a new Value is written back.</summary>
        public class AuditValueEventArgs : EventArgs
        {
            public AuditValueEventArgs(AuditValueType type, Internal.Model.ColumnInfo column, PropertyInfo property, object value, object obj)
            { AuditValueType = type; Column = column; Property = property; _value = value; Object = obj; }
            object _value;
            public AuditValueType AuditValueType { get; }
            public Internal.Model.ColumnInfo Column { get; }
            public PropertyInfo Property { get; }
            public object Object { get; }
            public object Value { get => _value; set { _value = value; ValueIsChanged = true; } }
            public bool ValueIsChanged { get; private set; }
        }

        /// <summary>Raised by CodeFirst for each mapped column; the mapping rules it stands for (enum → int, byte[] → blob) are built in.</summary>
        public class ConfigEntityPropertyEventArgs : EventArgs
        {
            public ConfigEntityPropertyEventArgs(Type entityType, PropertyInfo property, DataAnnotations.ColumnAttribute modifyResult)
            { EntityType = entityType; Property = property; ModifyResult = modifyResult; }
            public Type EntityType { get; }
            public PropertyInfo Property { get; }
            public DataAnnotations.ColumnAttribute ModifyResult { get; }
        }

        public class CommandBeforeEventArgs : EventArgs
        {
            public CommandBeforeEventArgs(DbCommand command) => Command = command;
            public DbCommand Command { get; }
        }
    }
}

namespace FreeSql.Internal.Model
{
    public class ColumnInfo
    {
        public string CsName { get; set; }
        public Type CsType { get; set; }
        public DataAnnotations.ColumnAttribute Attribute { get; set; }
    }
}

namespace FreeSql.SqlServer
{
    /// <summary>Only named in <c>typeof(...)</c>; SQL Server itself is not supported here.</summary>
    public class SqlServerProvider<TMark> { }
}
