// Stand-in for FreeSql (not served here): IInsert / IUpdate / IDelete / repository on linq2db.
using System.Linq.Expressions;
using System.Reflection;
using LinqToDB;
using LinqToDB.Data;
using static System.Linq.Expressions.Expression;

namespace FreeSql.Internal.CommonProvider
{
    public class InsertProvider<T1> : IInsert<T1> where T1 : class
    {
        readonly FreeSqlOrm _orm;
        readonly List<T1> _items = new();
        string _table;
        public InsertProvider(FreeSqlOrm orm) => _orm = orm;

        public IInsert<T1> AppendData(T1 source) { if (source != null) _items.Add(source); return this; }
        public IInsert<T1> AppendData(IEnumerable<T1> source) { if (source != null) _items.AddRange(source.Where(x => x != null)); return this; }
        public IInsert<T1> AsTable(string tableName) { _table = tableName; return this; }

        /// <summary>Identity columns are left to the database.</summary>
        public int ExecuteAffrows() => Execute((db, x) => db.Insert(x, tableName: _table));
        /// <summary>The identity of the last row inserted.</summary>
        public long ExecuteIdentity() => Execute((db, x) => db.InsertWithInt64Identity(x, tableName: _table), true);
        /// <summary>
        /// FreeSql's bulk copy sends the rows through the provider's bulk-copy API; this stub runs
        /// ExecuteAffrows, one INSERT per row, inside one transaction when there are two or more
        /// rows.
        /// </summary>
        public void ExecuteSqlBulkCopy() => ExecuteAffrows();
        /// <summary>
        /// The inserts run synchronously before the completed task is returned, and the
        /// cancellation token is ignored, whereas FreeSql awaits the bulk copy.
        /// </summary>
        public Task ExecuteSqlBulkCopyAsync(CancellationToken cancellationToken = default) { ExecuteAffrows(); return Task.CompletedTask; }

        T Execute<T>(Func<DataConnection, T1, T> insert, bool last = false) where T : struct, IConvertible
        {
            if (_items.Count == 0) return default;
            using var db = _orm.Open();
            using var tr = _items.Count > 1 ? db.BeginTransaction() : null;
            long sum = 0;
            foreach (var x in _items)
            {
                _orm.Audit(x, Aop.AuditValueType.Insert);
                var r = System.Convert.ToInt64(insert(db, x));
                sum = last ? r : sum + r;
            }
            tr?.Commit();
            return (T)System.Convert.ChangeType(sum, typeof(T));
        }
    }

    public class UpdateProvider<T1> : IUpdate<T1> where T1 : class
    {
        readonly FreeSqlOrm _orm;
        readonly List<T1> _source = new();
        readonly List<LambdaExpression> _where = new();
        readonly List<(MemberInfo Member, Func<ParameterExpression, Expression> Value)> _set = new();
        List<string> _only, _ignore;
        public UpdateProvider(FreeSqlOrm orm) => _orm = orm;

        public IUpdate<T1> SetSource(T1 source) { if (source != null) _source.Add(source); return this; }
        public IUpdate<T1> SetSource(IEnumerable<T1> source) { if (source != null) _source.AddRange(source.Where(x => x != null)); return this; }
        public IUpdate<T1> UpdateColumns(Expression<Func<T1, object>> columns) { _only = ExprUtil.MemberNames(columns); return this; }
        public IUpdate<T1> IgnoreColumns(Expression<Func<T1, object>> columns) { _ignore = ExprUtil.MemberNames(columns); return this; }
        public IUpdate<T1> Where(Expression<Func<T1, bool>> exp) { if (exp != null) _where.Add(exp); return this; }

        /// <summary><c>Set(a => a.X, v)</c>; the member may arrive wrapped in Convert (float column, double value).</summary>
        public IUpdate<T1> Set<TMember>(Expression<Func<T1, TMember>> column, TMember value)
        {
            var m = (MemberExpression)ExprUtil.Unconvert(column.Body);
            var v = new Box { Value = ExprUtil.ChangeType(value, m.Type) };
            _set.Add((m.Member, _ => Convert(Field(Constant(v), nameof(Box.Value)), m.Type)));
            return this;
        }

        /// <summary><c>Set(a => a.X == expr)</c>: assigns expr (which may use the row) to X.</summary>
        public IUpdate<T1> Set<TMember>(Expression<Func<T1, TMember>> exp)
        {
            var (member, value) = Assignment(exp);
            _set.Add((member, a => ExprUtil.Conv(ExprUtil.Rep(value, e => e == exp.Parameters[0] ? a : null), ((PropertyInfo)member).PropertyType)));
            return this;
        }

        internal static (MemberInfo, Expression) Assignment(LambdaExpression exp)
        {
            if (exp.Body is not BinaryExpression { NodeType: ExpressionType.Equal } eq || ExprUtil.Unconvert(eq.Left) is not MemberExpression m)
                throw new NotSupportedException("Set expects a => a.X == value: " + exp);
            var value = eq.Right;
            // a value that does not use the row is computed here, so linq2db passes it as a parameter (JsonMap objects too)
            if (!Uses(value, exp.Parameters))
                value = Convert(Field(Constant(new Box { Value = Lambda(Convert(value, typeof(object))).Compile().DynamicInvoke() }), nameof(Box.Value)), value.Type);
            return (m.Member, value);
        }

        static bool Uses(Expression e, IEnumerable<ParameterExpression> ps)
        {
            bool used = false;
            ExprUtil.Rep(e, x => { if (x is ParameterExpression p && ps.Contains(p)) used = true; return null; });
            return used;
        }

        public IUpdateJoin<T1, T2> Join<T2>(Expression<Func<T1, T2, bool>> on) where T2 : class => new UpdateJoinProvider<T1, T2>(_orm, on);

        public int ExecuteAffrows()
        {
            using var db = _orm.Open();
            if (_source.Count > 0)
            {
                using var tr = _source.Count > 1 ? db.BeginTransaction() : null;
                int n = 0;
                foreach (var x in _source)
                {
                    _orm.Audit(x, Aop.AuditValueType.Update);
                    n += db.Update(x, (_, c) => (_only == null || _only.Contains(c.MemberName)) && (_ignore == null || !_ignore.Contains(c.MemberName)));
                }
                tr?.Commit();
                return n;
            }
            if (_set.Count == 0) return 0;
            IQueryable<T1> q = db.GetTable<T1>();
            foreach (var w in _where) q = q.Where((Expression<Func<T1, bool>>)w);
            return q.Update(Setter(_set));
        }

        internal static Expression<Func<T1, T1>> Setter(IEnumerable<(MemberInfo Member, Func<ParameterExpression, Expression> Value)> sets)
        {
            var a = Parameter(typeof(T1), "a");
            return Lambda<Func<T1, T1>>(MemberInit(New(typeof(T1)), sets.Select(s => Bind(s.Member, s.Value(a)))), a);
        }

        /// <summary>
        /// Runs synchronously and ignores the cancellation token; FreeSql's async execution awaits
        /// the database call.
        /// </summary>
        public Task<int> ExecuteAffrowsAsync(CancellationToken cancellationToken = default) => Task.FromResult(ExecuteAffrows());
        /// <summary>
        /// This takes the same UPDATE path as ExecuteAffrows; no bulk copy is used here, unlike
        /// FreeSql.
        /// </summary>
        public int ExecuteSqlBulkCopy() => ExecuteAffrows();
    }

    sealed class Box { public object Value; }

    /// <summary>
    /// <c>Update&lt;T1&gt;().Join&lt;T2&gt;(on).Set((a,b) => a.X == expr).Where((a,b) => …)</c> as
    /// UPDATE T1 SET X = (SELECT expr FROM T2 b WHERE on AND where LIMIT 1) WHERE EXISTS (SELECT … FROM T2 b WHERE on AND where).
    /// </summary>
    public class UpdateJoinProvider<T1, T2> : IUpdateJoin<T1, T2> where T1 : class where T2 : class
    {
        readonly FreeSqlOrm _orm;
        readonly List<LambdaExpression> _cond = new();
        readonly List<LambdaExpression> _set = new();
        public UpdateJoinProvider(FreeSqlOrm orm, Expression<Func<T1, T2, bool>> on) { _orm = orm; _cond.Add(on); }

        public IUpdateJoin<T1, T2> Set(Expression<Func<T1, T2, bool>> exp) { _set.Add(exp); return this; }
        public IUpdateJoin<T1, T2> Where(Expression<Func<T1, T2, bool>> exp) { _cond.Add(exp); return this; }

        public int ExecuteAffrows()
        {
            if (_set.Count == 0) return 0;
            using var db = _orm.Open();
            var table2 = ((IQueryable)db.GetTable<T2>()).Expression;
            // (a, b) => cond1 && cond2 …, over one pair of parameters
            Expression Body(LambdaExpression l, ParameterExpression a, ParameterExpression b) =>
                ExprUtil.Rep(l.Body, e => e == l.Parameters[0] ? a : e == l.Parameters[1] ? b : null);
            Expression Filtered(ParameterExpression a)
            {
                var b = Parameter(typeof(T2), "b");
                return Call(typeof(Queryable), "Where", [typeof(T2)], table2, Lambda(_cond.Select(c => Body(c, a, b)).Aggregate(AndAlso), b));
            }
            var sets = _set.Select(s =>
            {
                var (member, _) = UpdateProvider<T1>.Assignment(Lambda(s.Body, s.Parameters));
                var right = ((BinaryExpression)s.Body).Right;
                return (member, (Func<ParameterExpression, Expression>)(a =>
                {
                    var b = Parameter(typeof(T2), "b");
                    var value = ExprUtil.Rep(right, e => e == s.Parameters[0] ? a : e == s.Parameters[1] ? b : null);
                    var picked = Call(typeof(Queryable), "Select", [typeof(T2), value.Type], Filtered(a), Lambda(value, b));
                    return ExprUtil.Conv(Call(typeof(Queryable), "FirstOrDefault", [value.Type], picked), ((PropertyInfo)member).PropertyType);
                }));
            }).ToList();
            var pa = Parameter(typeof(T1), "a");
            var q = db.GetTable<T1>().Where(Lambda<Func<T1, bool>>(Call(typeof(Queryable), "Any", [typeof(T2)], Filtered(pa)), pa));
            return q.Update(UpdateProvider<T1>.Setter(sets));
        }
    }

    public class DeleteProvider<T1> : IDelete<T1> where T1 : class
    {
        readonly FreeSqlOrm _orm;
        readonly SelectProvider<T1> _from;
        readonly List<LambdaExpression> _where = new();
        readonly List<string> _raw = new();
        string _table;
        public DeleteProvider(FreeSqlOrm orm, SelectProvider<T1> from = null) { _orm = orm; _from = from; }

        public IDelete<T1> Where(Expression<Func<T1, bool>> exp) { if (exp != null) _where.Add(exp); return this; }
        public IDelete<T1> Where(string sql, object parms = null) { if (!string.IsNullOrWhiteSpace(sql)) _raw.Add(sql); return this; }
        public IDelete<T1> AsTable(string tableName) { _table = tableName; return this; }

        /// <summary>As FreeSql: without any condition nothing is deleted. After ToDelete(): the rows the select returns, by primary key.</summary>
        public int ExecuteAffrows()
        {
            using var db = _orm.Open();
            if (_from != null)
            {
                var rows = _from.Build(db).ToList();
                using var tr = db.BeginTransaction();
                var n = rows.Sum(x => db.Delete(x, tableName: _table));
                tr.Commit();
                return n;
            }
            if (_where.Count == 0 && _raw.Count == 0) return 0;
            IQueryable<T1> q = _table == null ? db.GetTable<T1>() : db.GetTable<T1>().TableName(_table);
            foreach (var raw in _raw) q = q.Where(a => Sql.Expr<bool>(raw));
            foreach (var w in _where) q = q.Where((Expression<Func<T1, bool>>)w);
            return q.Delete();
        }

        /// <summary>
        /// Synchronous underneath, with the token ignored, unlike FreeSql's awaited delete.
        /// </summary>
        public Task<int> ExecuteAffrowsAsync(CancellationToken cancellationToken = default) => Task.FromResult(ExecuteAffrows());
    }

    internal class Repository<TEntity> : IBaseRepository<TEntity> where TEntity : class
    {
        readonly IFreeSql _fsql;
        public Repository(IFreeSql fsql) => _fsql = fsql;

        public ISelect<TEntity> Select => _fsql.Select<TEntity>();
        public ISelect<TEntity> Where(Expression<Func<TEntity, bool>> exp) => Select.Where(exp);
        public int Update(TEntity entity) => _fsql.Update<TEntity>().SetSource(entity).ExecuteAffrows();

        /// <summary>Inserts and writes the new identity back to the entity.</summary>
        public TEntity Insert(TEntity entity)
        {
            var id = EntityMeta.For(typeof(TEntity)).Columns.FirstOrDefault(c => c.IsIdentity);
            if (id == null) _fsql.Insert(entity).ExecuteAffrows();
            else id.Prop.SetValue(entity, ExprUtil.ChangeType(_fsql.Insert(entity).ExecuteIdentity(), id.Prop.PropertyType));
            return entity;
        }

        /// <summary>
        /// Inserts one entity at a time, each on its own connection and with no shared transaction,
        /// whereas FreeSql's repository sends the list as one batch insert.
        /// </summary>
        public List<TEntity> Insert(IEnumerable<TEntity> entitys) => entitys.Select(Insert).ToList();
    }
}
