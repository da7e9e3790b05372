// Stand-in for FreeSql (not served here): ISelect / ISelectGrouping on linq2db queries.
using System.Linq.Expressions;
using System.Reflection;
using LinqToDB;
using LinqToDB.Data;
using static System.Linq.Expressions.Expression;

namespace FreeSql.Internal.CommonProvider
{
    /// <summary>
    /// Records the chain and builds a linq2db query per operation. FreeSql semantics kept: repeated OrderBy appends,
    /// First/Max/Sum on an empty set give default/0, DTO projections are auto-filled by name, a navigation named in
    /// InnerJoin/RightJoin becomes a correlated sub-query wherever the query's lambdas use it.
    /// </summary>
    public class SelectProvider<T1> : ISelect<T1> where T1 : class
    {
        internal readonly FreeSqlOrm Orm;
        readonly List<LambdaExpression> _where = new();
        readonly List<string> _rawWhere = new();
        readonly List<(LambdaExpression Key, bool Desc)> _order = new();
        readonly List<(PropertyInfo Nav, LambdaExpression On)> _joins = new();
        readonly List<PropertyInfo> _include = new();
        int? _skip, _take, _timeout;
        Func<Type, string, string> _asTable;
        string _sql; object _sqlParams;

        public SelectProvider(FreeSqlOrm orm) => Orm = orm;

        public ISelect<T1> Where(Expression<Func<T1, bool>> exp) { if (exp != null) _where.Add(exp); return this; }
        public ISelect<T1> WhereIf(bool condition, Expression<Func<T1, bool>> exp) => condition ? Where(exp) : this;
        /// <summary>
        /// The parms argument is ignored in this stub, so only the SQL text is kept and no
        /// parameter values are bound to it, unlike FreeSql, which binds parms as the parameters of
        /// that SQL.
        /// </summary>
        public ISelect<T1> WhereIf(bool condition, string sql, object parms = null) { if (condition && !string.IsNullOrWhiteSpace(sql)) _rawWhere.Add(sql); return this; }
        public ISelect<T1> OrderBy<TMember>(Expression<Func<T1, TMember>> column) { _order.Add((column, false)); return this; }
        public ISelect<T1> OrderByDescending<TMember>(Expression<Func<T1, TMember>> column) { _order.Add((column, true)); return this; }
        public ISelect<T1> OrderByIf<TMember>(bool condition, Expression<Func<T1, TMember>> column, bool descending = false) { if (condition) _order.Add((column, descending)); return this; }
        public ISelect<T1> Take(int limit) { _take = limit; return this; }
        public ISelect<T1> Limit(int limit) => Take(limit);
        public ISelect<T1> Skip(int offset) { _skip = offset; return this; }
        public ISelect<T1> AsTable(Func<Type, string, string> tableRule) { _asTable = tableRule; return this; }
        /// <summary>
        /// The entityType argument is ignored in this stub and the query keeps reading T1's table,
        /// unlike FreeSql, where AsType switches the query to the given entity type.
        /// </summary>
        public ISelect<T1> AsType(Type entityType) => this;
        public ISelect<T1> CommandTimeout(int timeout) { _timeout = timeout; return this; }
        public ISelect<T1> WithSql(string sql, object parms = null) { _sql = sql; _sqlParams = parms; return this; }

        public ISelect<T1> Include<TNavigate>(Expression<Func<T1, TNavigate>> navigateSelector) where TNavigate : class
        {
            if (ExprUtil.Unconvert(navigateSelector.Body) is MemberExpression { Member: PropertyInfo p }) _include.Add(p);
            return this;
        }

        public ISelect<T1> IncludeByPropertyNameIf(bool condition, string property)
        {
            if (condition && !string.IsNullOrEmpty(property) && EntityMeta.For(typeof(T1)).Props.TryGetValue(property, out var p)) _include.Add(p);
            return this;
        }

        public ISelect<T1> InnerJoin(Expression<Func<T1, bool>> exp) => Join(exp);
        /// <summary>Kept as an inner join: rows without a match are dropped (the callers filter on the left table anyway).</summary>
        public ISelect<T1> RightJoin(Expression<Func<T1, bool>> exp) => Join(exp);

        ISelect<T1> Join(LambdaExpression on)
        {
            PropertyInfo nav = null;
            ExprUtil.Rep(on.Body, e =>
            {
                if (nav == null && e is MemberExpression { Member: PropertyInfo p } m && m.Expression == on.Parameters[0]
                    && !EntityMeta.IsScalar(p.PropertyType) && _joins.All(j => j.Nav.Name != p.Name)) nav = p;
                return null;
            });
            _joins.Add((nav ?? throw new NotSupportedException("join without a navigation: " + on), on));
            return this;
        }

        // ---- query building

        internal IQueryable<T1> Build(DataConnection db, bool ordered = true)
        {
            if (_timeout != null) db.CommandTimeout = _timeout.Value;
            var q = _sql != null ? db.FromSql<T1>(new RawSqlString(_sql), FreeSqlOrm.Params(_sqlParams)) : (IQueryable<T1>)Table(db, typeof(T1));
            foreach (var p in _include.Distinct())
                if (EntityMeta.For(typeof(T1)).Nav(p) != null)
                {
                    var a = Parameter(typeof(T1), "a");
                    q = (IQueryable<T1>)LoadWithMethod.MakeGenericMethod(typeof(T1), p.PropertyType).Invoke(null, [q, Lambda(Property(a, p), a)]);
                }
            foreach (var j in _joins)
            {
                var a = Parameter(typeof(T1), "a");
                var n = Parameter(j.Nav.PropertyType, "n");
                q = Where(q, Lambda(Call(typeof(Queryable), "Any", [n.Type], TableExpr(db, n.Type), Lambda(JoinCond(j, a, n, db), n)), a));
            }
            foreach (var raw in _rawWhere)
            {
                var a = Parameter(typeof(T1), "a");
                q = Where(q, Lambda(Call(typeof(Sql).GetMethod(nameof(Sql.Expr), [typeof(RawSqlString), typeof(object[])]).MakeGenericMethod(typeof(bool)),
                    Constant(new RawSqlString(raw)), NewArrayInit(typeof(object))), a));
            }
            foreach (var w in _where) q = Where(q, Rewrite(w, db));
            if (ordered)
            {
                for (int i = 0; i < _order.Count; i++)
                {
                    var k = Rewrite(_order[i].Key, db);
                    var name = (i == 0 ? "OrderBy" : "ThenBy") + (_order[i].Desc ? "Descending" : "");
                    q = q.Provider.CreateQuery<T1>(Call(typeof(Queryable), name, [typeof(T1), k.ReturnType], q.Expression, Quote(k)));
                }
                if (_skip != null) q = q.Skip(_skip.Value);
                if (_take != null) q = q.Take(_take.Value);
            }
            return q;
        }

        static readonly MethodInfo LoadWithMethod = typeof(LinqExtensions).GetMethods()
            .Single(m => m.Name == nameof(LinqExtensions.LoadWith) && m.GetParameters().Length == 2 && m.GetParameters()[1].ParameterType.GetGenericArguments()[0].GetGenericArguments()[1].IsGenericParameter);
        static readonly MethodInfo GetTableMethod = typeof(DataExtensions).GetMethod(nameof(DataExtensions.GetTable), 1, [typeof(IDataContext)]);
        static readonly MethodInfo TableNameMethod = typeof(LinqExtensions).GetMethod(nameof(LinqExtensions.TableName));

        static IQueryable<T> Where<T>(IQueryable<T> q, LambdaExpression pred) =>
            q.Provider.CreateQuery<T>(Call(typeof(Queryable), "Where", [typeof(T)], q.Expression, Quote(pred)));

        /// <summary>The table of <paramref name="t"/>, renamed by AsTable when it says so.</summary>
        internal IQueryable Table(DataConnection db, Type t)
        {
            var table = GetTableMethod.MakeGenericMethod(t).Invoke(null, [db]);
            var name = EntityMeta.For(t).Table;
            var renamed = _asTable?.Invoke(t, name);
            if (!string.IsNullOrEmpty(renamed) && renamed != name) table = TableNameMethod.MakeGenericMethod(t).Invoke(null, [table, renamed]);
            return (IQueryable)table;
        }

        Expression TableExpr(DataConnection db, Type t) => Table(db, t).Expression;

        /// <summary>The join condition of <paramref name="j"/> with a.Nav → <paramref name="n"/>, other joined navigations rewritten.</summary>
        Expression JoinCond((PropertyInfo Nav, LambdaExpression On) j, ParameterExpression a, ParameterExpression n, DataConnection db)
        {
            var body = ExprUtil.Rep(j.On.Body, e => e == j.On.Parameters[0] ? a : null);
            body = ExprUtil.Rep(body, e => e is MemberExpression m && m.Expression == a && m.Member.Name == j.Nav.Name ? n : null);
            return RewriteNav(body, a, db);
        }

        /// <summary>a.Nav.X of a joined navigation → (SELECT n.X FROM nav n WHERE join-condition LIMIT 1).</summary>
        Expression RewriteNav(Expression body, ParameterExpression a, DataConnection db) => _joins.Count == 0 ? body : ExprUtil.Rep(body, e =>
        {
            if (e is not MemberExpression { Expression: MemberExpression inner } m || inner.Expression != a) return null;
            var j = _joins.FirstOrDefault(x => x.Nav.Name == inner.Member.Name);
            if (j.Nav == null) return null;
            var n = Parameter(j.Nav.PropertyType, "n");
            var filtered = Call(typeof(Queryable), "Where", [n.Type], TableExpr(db, n.Type), Lambda(JoinCond(j, a, n, db), n));
            var picked = Call(typeof(Queryable), "Select", [n.Type, m.Type], filtered, Lambda(MakeMemberAccess(n, m.Member), n));
            return Call(typeof(Queryable), "FirstOrDefault", [m.Type], picked);
        });

        internal LambdaExpression Rewrite(LambdaExpression l, DataConnection db) =>
            _joins.Count == 0 ? l : Lambda(RewriteNav(l.Body, l.Parameters[0], db), l.Parameters);

        /// <summary>
        /// FreeSql's DTO auto-mapping: <c>new Dto { … }</c> (Dto ≠ T1, not anonymous) also fills every unbound settable
        /// property from the same-named column of T1, else of a joined or included navigation.
        /// </summary>
        Expression AutoMap(Expression body, ParameterExpression a)
        {
            var dto = body.Type;
            if (dto == typeof(T1) || EntityMeta.IsAnonymous(dto)) return body;
            var mi = body as MemberInitExpression ?? (body is NewExpression { Arguments.Count: 0 } ne && dto.IsClass && dto != typeof(string) ? MemberInit(ne) : null);
            if (mi == null) return body;
            var bound = mi.Bindings.Select(b => b.Member.Name).ToHashSet();
            var sources = new List<(Expression Src, EntityMeta Meta)> { (a, EntityMeta.For(typeof(T1))) };
            foreach (var p in _joins.Select(j => j.Nav).Concat(_include).Distinct().Where(p => p.PropertyType.IsClass))
                sources.Add((Property(a, p), EntityMeta.For(p.PropertyType)));
            var extra = new List<MemberBinding>();
            foreach (var p in EntityMeta.For(dto).Props.Values.Where(p => !bound.Contains(p.Name) && p.SetMethod?.IsPublic == true && EntityMeta.IsScalar(p.PropertyType)))
                foreach (var (src, meta) in sources)
                    if (meta.Col(p.Name) is { } c && !c.IsJson && c.Handler == null && Compatible(c.Prop.PropertyType, p.PropertyType))
                    {
                        extra.Add(Bind(p, ExprUtil.Conv(Property(src, c.Prop), p.PropertyType)));
                        break;
                    }
            return extra.Count == 0 && body is MemberInitExpression ? body : MemberInit(mi.NewExpression, mi.Bindings.Concat(extra));
        }

        static bool Compatible(Type from, Type to)
        {
            from = Nullable.GetUnderlyingType(from) ?? from; to = Nullable.GetUnderlyingType(to) ?? to;
            static bool Num(Type t) => t.IsPrimitive && t != typeof(bool) && t != typeof(char) || t == typeof(decimal);
            return from == to || Num(from) && Num(to);
        }

        internal IQueryable<TR> Project<TR>(DataConnection db, IQueryable<T1> q, Expression<Func<T1, TR>> select)
        {
            var body = AutoMap(select.Body, select.Parameters[0]);
            var l = Rewrite(Lambda(body, select.Parameters), db);
            return q.Provider.CreateQuery<TR>(Call(typeof(Queryable), "Select", [typeof(T1), typeof(TR)], q.Expression, Quote(l)));
        }

        // ---- execution

        T Run<T>(Func<DataConnection, T> f) { using var db = Orm.Open(); return f(db); }

        public long Count() => Run(db => Build(db, false).LongCount());
        public T1 First() => Run(db => Build(db).FirstOrDefault());
        public TReturn First<TReturn>(Expression<Func<T1, TReturn>> select) => Run(db => Project(db, Build(db), select).FirstOrDefault());
        public T1 ToOne() => First();
        /// <summary>
        /// Runs the query synchronously and ignores cancellationToken, returning an already
        /// completed task, unlike FreeSql, whose async methods run the query asynchronously.
        /// </summary>
        public Task<T1> ToOneAsync(CancellationToken cancellationToken = default) => Task.FromResult(First());
        /// <summary>
        /// The includeNestedMembers flag is ignored in this stub, unlike FreeSql, which uses it to
        /// decide whether nested navigation members of the result are filled as well as the first
        /// level.
        /// </summary>
        public List<T1> ToList(bool includeNestedMembers = false) => Run(db => Build(db).ToList());
        public List<TReturn> ToList<TReturn>(Expression<Func<T1, TReturn>> select) => Run(db => Project(db, Build(db), select).ToList());
        /// <summary>
        /// Both arguments are ignored here: the list is built synchronously through ToList and
        /// wrapped in a completed task, unlike FreeSql, which runs the query asynchronously and
        /// honours the token.
        /// </summary>
        public Task<List<T1>> ToListAsync(bool includeNestedMembers = false, CancellationToken cancellationToken = default) => Task.FromResult(ToList());
        public IDelete<T1> ToDelete() => new DeleteProvider<T1>(Orm, this);

        public decimal Sum<TMember>(Expression<Func<T1, TMember>> column) => Run(db =>
        {
            var q = Build(db, false);
            var l = Rewrite(column, db);
            var sel = Lambda(Convert(l.Body, typeof(decimal?)), l.Parameters);
            return q.Provider.Execute<decimal?>(Call(typeof(Queryable), "Sum", [typeof(T1)], q.Expression, Quote(sel))) ?? 0m;
        });

        public TMember Max<TMember>(Expression<Func<T1, TMember>> column) => Run(db =>
        {
            var q = Build(db, false);
            var l = Rewrite(column, db);
            var t = typeof(TMember);
            var sel = t.IsValueType && Nullable.GetUnderlyingType(t) == null ? Lambda(Convert(l.Body, typeof(Nullable<>).MakeGenericType(t)), l.Parameters) : l;
            var r = q.Provider.Execute(Call(typeof(Queryable), "Max", [typeof(T1), sel.ReturnType], q.Expression, Quote(sel)));
            return r == null ? default : (TMember)r;
        });

        public ISelectGrouping<TKey, T1> GroupBy<TKey>(Expression<Func<T1, TKey>> exp) => new SelectGroupingProvider<TKey, T1>(this, exp);
    }

    public class SelectGroupingProvider<TKey, T1> : ISelectGrouping<TKey, T1> where T1 : class
    {
        readonly SelectProvider<T1> _select;
        readonly Expression<Func<T1, TKey>> _key;
        readonly List<LambdaExpression> _having = new();
        readonly List<(LambdaExpression Key, bool Desc)> _order = new();
        int? _take;

        public SelectGroupingProvider(SelectProvider<T1> select, Expression<Func<T1, TKey>> key) { _select = select; _key = key; }

        public ISelectGrouping<TKey, T1> Having(Expression<Func<ISelectGroupingAggregate<TKey, T1>, bool>> exp) { _having.Add(exp); return this; }
        public ISelectGrouping<TKey, T1> OrderBy<TMember>(Expression<Func<ISelectGroupingAggregate<TKey, T1>, TMember>> column) { _order.Add((column, false)); return this; }
        public ISelectGrouping<TKey, T1> OrderByDescending<TMember>(Expression<Func<ISelectGroupingAggregate<TKey, T1>, TMember>> column) { _order.Add((column, true)); return this; }
        public ISelectGrouping<TKey, T1> Limit(int limit) { _take = limit; return this; }

        /// <summary>No DTO auto-mapping for groupings (as in FreeSql).</summary>
        public List<TReturn> ToList<TReturn>(Expression<Func<ISelectGroupingAggregate<TKey, T1>, TReturn>> select)
        {
            using var db = _select.Orm.Open();
            var q = _select.Build(db, false);
            var g = q.Provider.CreateQuery<IGrouping<TKey, T1>>(Call(typeof(Queryable), "GroupBy", [typeof(T1), typeof(TKey)], q.Expression, Quote(_select.Rewrite(_key, db))));
            foreach (var h in _having)
                g = g.Provider.CreateQuery<IGrouping<TKey, T1>>(Call(typeof(Queryable), "Where", [g.ElementType], g.Expression, Quote(ToGrouping(h))));
            for (int i = 0; i < _order.Count; i++)
            {
                var k = ToGrouping(_order[i].Key);
                var name = (i == 0 ? "OrderBy" : "ThenBy") + (_order[i].Desc ? "Descending" : "");
                g = g.Provider.CreateQuery<IGrouping<TKey, T1>>(Call(typeof(Queryable), name, [g.ElementType, k.ReturnType], g.Expression, Quote(k)));
            }
            if (_take != null) g = g.Take(_take.Value);
            var sel = ToGrouping(select);
            return g.Provider.CreateQuery<TReturn>(Call(typeof(Queryable), "Select", [g.ElementType, typeof(TReturn)], g.Expression, Quote(sel))).ToList();
        }

        /// <summary>FreeSql's aggregate parameter → an IGrouping: a.Key → g.Key, a.Count() → g.Count().</summary>
        static LambdaExpression ToGrouping(LambdaExpression l)
        {
            var p = l.Parameters[0];
            var g = Parameter(typeof(IGrouping<TKey, T1>), "g");
            // Only a.Key and a.Count() are translated in this stub; any other use of the aggregate
            // parameter, such as a.Sum, a.Avg, a.Max, a.Min or a.Value, which FreeSql accepts in
            // Having, OrderBy and the final select, throws NotSupportedException here.
            var body = ExprUtil.Rep(l.Body, e => e switch
            {
                MemberExpression m when m.Expression == p && m.Member.Name == "Key" => Property(g, "Key"),
                MethodCallExpression c when c.Object == p && c.Method.Name == "Count" => Call(typeof(Enumerable), "Count", [typeof(T1)], g),
                ParameterExpression x when x == p => throw new NotSupportedException("grouping member: " + l),
                _ => null
            });
            return Lambda(body, g);
        }
    }
}
