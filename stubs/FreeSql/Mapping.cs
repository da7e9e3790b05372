// Stand-in for FreeSql (not served here): FreeSql's table mapping rules, read at run time from its attributes and handed to linq2db.
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using LinqToDB.Metadata;
using Newtonsoft.Json;
using FA = FreeSql.DataAnnotations;
using L2 = LinqToDB.Mapping;

namespace FreeSql.Internal.CommonProvider
{
    internal sealed class ColMeta
    {
        public PropertyInfo Prop;
        public string Name;
        public bool IsPk, IsIdentity, IsJson;
        public FA.ColumnAttribute Attr;
        public Model.ITypeHandler Handler;
    }

    /// <summary>How FreeSql sees one class: table name, columns, primary key, navigations.</summary>
    internal sealed class EntityMeta
    {
        static readonly ConcurrentDictionary<Type, EntityMeta> Cache = new();
        public static EntityMeta For(Type t) => Cache.GetOrAdd(t, x => new EntityMeta(x));

        public Type Type;
        public string Table;
        public bool DisableSync;
        public List<ColMeta> Columns = new();
        public Dictionary<string, PropertyInfo> Props = new();            // most derived public property per name
        public Dictionary<string, L2.AssociationAttribute> Navs = new();  // [Navigate] members with usable keys
        public IEnumerable<ColMeta> Pk => Columns.Where(c => c.IsPk);
        public ColMeta Col(string name) => Columns.FirstOrDefault(c => c.Prop.Name == name) ?? Columns.FirstOrDefault(c => string.Equals(c.Prop.Name, name, StringComparison.OrdinalIgnoreCase));

        EntityMeta(Type t)
        {
            Type = t;
            var ta = t.GetCustomAttribute<FA.TableAttribute>(true);
            Table = string.IsNullOrEmpty(ta?.Name) ? t.Name : ta.Name;
            DisableSync = ta?.DisableSyncStructure == true;
            foreach (var g in t.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0).GroupBy(p => p.Name))
                Props[g.Key] = g.OrderByDescending(p => Depth(p.DeclaringType)).First();
            foreach (var p in Props.Values)
            {
                var ca = p.GetCustomAttribute<FA.ColumnAttribute>(true);
                if (ca?.IsIgnore == true || !p.CanRead || p.SetMethod?.IsPublic != true) continue;
                bool json = p.IsDefined(typeof(FA.JsonMapAttribute), true);
                Utils.TypeHandlers.TryGetValue(p.PropertyType, out var handler);
                if (json || handler != null || IsScalar(p.PropertyType))
                    Columns.Add(new ColMeta { Prop = p, Name = string.IsNullOrEmpty(ca?.Name) ? p.Name : ca.Name, Attr = ca, IsJson = json && handler == null, Handler = handler, IsIdentity = ca?.IsIdentity == true });
            }
            var pk = Columns.Where(c => c.Attr?.IsPrimary == true).ToList();
            if (pk.Count == 0) pk = Columns.Where(c => c.IsIdentity).ToList();
            if (pk.Count == 0) pk = Columns.Where(c => string.Equals(c.Prop.Name, "Id", StringComparison.OrdinalIgnoreCase)).Take(1).ToList();
            pk.ForEach(c => c.IsPk = true);
        }

        /// <summary>Associations are resolved on first use, since they need the target's primary key.</summary>
        public L2.AssociationAttribute Nav(PropertyInfo p)
        {
            lock (Navs)
            {
                if (Navs.TryGetValue(p.Name, out var a)) return a;
                var bind = p.GetCustomAttribute<FA.NavigateAttribute>(true)?.Bind;
                var item = ElementType(p.PropertyType);
                if (bind != null && item == null)
                {
                    var keys = For(p.PropertyType).Pk.Select(c => c.Prop.Name).ToList();
                    if (keys.Count > 0) a = new L2.AssociationAttribute { ThisKey = bind, OtherKey = string.Join(",", keys), CanBeNull = true };
                }
                else if (bind != null)
                {
                    var keys = Pk.Select(c => c.Prop.Name).ToList();
                    if (keys.Count > 0) a = new L2.AssociationAttribute { ThisKey = string.Join(",", keys), OtherKey = bind, CanBeNull = true };
                }
                return Navs[p.Name] = a;
            }
        }

        static int Depth(Type t) { int d = 0; for (; t != null; t = t.BaseType) d++; return d; }

        static Type ElementType(Type t) => t != typeof(string) && t.IsGenericType && typeof(System.Collections.IEnumerable).IsAssignableFrom(t) ? t.GetGenericArguments()[0] : null;

        public static bool IsScalar(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(DateTimeOffset)
                || t == typeof(TimeSpan) || t == typeof(Guid) || t == typeof(byte[]) || t == typeof(DateOnly) || t == typeof(TimeOnly);
        }

        public static bool IsAnonymous(Type t) => t.IsDefined(typeof(CompilerGeneratedAttribute), false) && t.Name.Contains("AnonymousType");
    }

    /// <summary>linq2db metadata from the FreeSql attributes: every class maps by FreeSql's rules (no table-per-hierarchy).</summary>
    internal sealed class FreeSqlMetadataReader : IMetadataReader
    {
        readonly ConcurrentDictionary<(Type, string), L2.MappingAttribute[]> _cache = new();
        static bool Skip(Type t) => !t.IsClass || t.IsArray || t == typeof(string) || EntityMeta.IsAnonymous(t) || (t.Namespace ?? "").StartsWith("System");

        public L2.MappingAttribute[] GetAttributes(Type type)
        {
            if (Skip(type)) return [];
            var m = EntityMeta.For(type);
            return m.Columns.Count == 0 ? [] : [new L2.TableAttribute(m.Table) { IsColumnAttributeRequired = true }];
        }

        public L2.MappingAttribute[] GetAttributes(Type type, MemberInfo member)
        {
            if (Skip(type) || member is not PropertyInfo p) return [];
            return _cache.GetOrAdd((type, p.Name + "|" + p.DeclaringType?.FullName), _ => Build(EntityMeta.For(type), p));
        }

        static L2.MappingAttribute[] Build(EntityMeta m, PropertyInfo p)
        {
            if (!m.Props.TryGetValue(p.Name, out var own) || own.DeclaringType != p.DeclaringType) return [new L2.NotColumnAttribute()];
            var c = m.Columns.FirstOrDefault(x => x.Prop == own);
            if (c == null)
                return m.Nav(own) is { } a ? [a] : [new L2.NotColumnAttribute()];
            var col = new L2.ColumnAttribute(c.Name) { IsPrimaryKey = c.IsPk, IsIdentity = c.IsIdentity, CanBeNull = !own.PropertyType.IsValueType || Nullable.GetUnderlyingType(own.PropertyType) != null };
            if (c.Attr?.StringLength > 0) col.Length = c.Attr.StringLength;
            if (c.IsPk) col.PrimaryKeyOrder = m.Columns.IndexOf(c);
            if (!c.IsJson && c.Handler == null) return [col];
            col.DataType = LinqToDB.DataType.NText;
            var conv = (LinqToDB.Mapping.IValueConverter)Activator.CreateInstance((c.IsJson ? typeof(JsonConv<>) : typeof(HandlerConv<>)).MakeGenericType(own.PropertyType));
            return [col, new L2.ValueConverterAttribute { ValueConverter = conv }];
        }

        public MemberInfo[] GetDynamicColumns(Type type) => [];
        public string GetObjectID() => "FreeSqlAttributes";
    }

    /// <summary>[JsonMap]: Newtonsoft JSON text with JsonMapCore.Settings; null is SQL NULL.</summary>
    internal sealed class JsonConv<T> : L2.ValueConverter<T, string>
    {
        public JsonConv() : base(v => v == null ? null : JsonConvert.SerializeObject(v, Extensions.JsonMap.JsonMapCore.Settings),
                                 s => string.IsNullOrEmpty(s) ? default(T) : JsonConvert.DeserializeObject<T>(s, Extensions.JsonMap.JsonMapCore.Settings), true) { }
    }

    /// <summary>A type registered in Utils.TypeHandlers, stored as the text its handler gives.</summary>
    internal sealed class HandlerConv<T> : L2.ValueConverter<T, string>
    {
        public HandlerConv() : base(v => Ser(v), s => Des(s), true) { }
        static string Ser(T v) => v == null ? null : Utils.TypeHandlers[typeof(T)].Serialize(v)?.ToString();
        static T Des(string s) => s == null ? default : (T)Utils.TypeHandlers[typeof(T)].Deserialize(s, typeof(T));
    }

    internal static class ExprUtil
    {
        sealed class Replacer(Func<Expression, Expression> f) : ExpressionVisitor
        {
            public override Expression Visit(Expression e) => e == null ? null : f(e) ?? base.Visit(e);
        }
        /// <summary>Rewrites a tree: where <paramref name="f"/> returns non-null, that node is replaced (and not visited further).</summary>
        public static Expression Rep(Expression e, Func<Expression, Expression> f) => new Replacer(f).Visit(e);

        public static Expression Unconvert(Expression e)
        {
            while (e is UnaryExpression { NodeType: ExpressionType.Convert or ExpressionType.ConvertChecked or ExpressionType.Quote } u) e = u.Operand;
            return e;
        }

        /// <summary>Converts for assignment; nullable → non-nullable coalesces to the default.</summary>
        public static Expression Conv(Expression e, Type to)
        {
            if (e.Type == to) return e;
            var u = Nullable.GetUnderlyingType(e.Type);
            if (u != null && to.IsValueType && Nullable.GetUnderlyingType(to) == null)
                e = Expression.Coalesce(e, Expression.Default(u));
            return e.Type == to ? e : Expression.Convert(e, to);
        }

        /// <summary>Member names of <c>a => a.X</c>, <c>a => new { a.X, a.Y }</c>.</summary>
        public static List<string> MemberNames(LambdaExpression l) => Unconvert(l.Body) switch
        {
            MemberExpression m => [m.Member.Name],
            NewExpression n => n.Arguments.Select(x => Unconvert(x)).OfType<MemberExpression>().Select(x => x.Member.Name).ToList(),
            MemberInitExpression mi => mi.Bindings.Select(b => b.Member.Name).ToList(),
            _ => throw new NotSupportedException("columns: " + l)
        };

        public static object ChangeType(object v, Type to)
        {
            if (v == null || to.IsInstanceOfType(v)) return v;
            var u = Nullable.GetUnderlyingType(to) ?? to;
            return u.IsEnum ? Enum.ToObject(u, v) : Convert.ChangeType(v, u);
        }
    }
}
