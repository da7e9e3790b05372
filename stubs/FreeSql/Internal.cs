// Stand-in for FreeSql's internal type-handler registry (FreeSql is not served here).
using System.Collections.Concurrent;

namespace FreeSql.Internal
{
    public static class Utils
    {
        /// <summary>CLR type → handler that stores it as one column.</summary>
        public static ConcurrentDictionary<Type, Model.ITypeHandler> TypeHandlers { get; } = new();
    }
}

namespace FreeSql.Internal.Model
{
    public interface ITypeHandler
    {
        Type Type { get; }
        object Serialize(object value);
        object Deserialize(object value, Type targetType);
    }

    public abstract class TypeHandler<T> : ITypeHandler
    {
        public abstract object Serialize(T value);
        public abstract T Deserialize(object value);
        Type ITypeHandler.Type => typeof(T);
        object ITypeHandler.Serialize(object value) => Serialize((T)value);
        object ITypeHandler.Deserialize(object value, Type targetType) => Deserialize(value);
    }
}

namespace FreeSql.Extensions.JsonMap
{
    /// <summary>Settings of the JSON text that [JsonMap] columns hold (Newtonsoft defaults, as FreeSql writes them).</summary>
    public static class JsonMapCore
    {
        public static Newtonsoft.Json.JsonSerializerSettings Settings { get; set; } = new();
    }
}
