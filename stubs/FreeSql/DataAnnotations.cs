// Stand-in for FreeSql.DataAnnotations (FreeSql is not served here): the mapping attributes the models set.
namespace FreeSql.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class TableAttribute : Attribute
    {
        public string Name { get; set; }
        public bool DisableSyncStructure { get; set; }
    }

    /// <summary>
    /// FreeSql's own ColumnAttribute has further settings, such as OldName, CanInsert and
    /// CanUpdate. This stub keeps only the ones listed here.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ColumnAttribute : Attribute
    {
        public string Name { get; set; }
        public string DbType { get; set; }
        public bool IsPrimary { get; set; }
        public bool IsIdentity { get; set; }
        public bool IsNullable { get; set; }
        public bool IsIgnore { get; set; }
        public int StringLength { get; set; }
        public short Position { get; set; }
        public string InsertValueSql { get; set; }
        public Type MapType { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class NavigateAttribute : Attribute
    {
        public NavigateAttribute(string bind) => Bind = bind;
        public string Bind { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class JsonMapAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class IndexAttribute : Attribute
    {
        public IndexAttribute(string name, string fields, bool isUnique = false) { Name = name; Fields = fields; IsUnique = isUnique; }
        public string Name { get; }
        public string Fields { get; }
        public bool IsUnique { get; }
    }
}
