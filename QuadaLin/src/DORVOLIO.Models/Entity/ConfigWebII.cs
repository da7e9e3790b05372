using System.ComponentModel;
using DORVOLIO;
using static DORVOLIO.EnumsRes;
using Newtonsoft.Json;

using BootstrapBlazor.Components;

#if NETSTANDARD
using FreeSql.DataAnnotations;
#else
using FreeSql.DataAnnotations;
#endif

namespace DORVOLIO.Models.Entity
{
    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "configWeb", DisableSyncStructure = true)]
    [AutoGenerateClass(Searchable = true, Filterable = true, Sortable = true, ShowTips = true)]
    public class ConfigWebII
    {
        [AutoGenerateColumn(Visible = false)]
        [JsonProperty]
        [Column(IsIdentity = true)]
        public int ID { get; set; }
        [JsonProperty]
        [AutoGenerateColumn(Visible = false, IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true)]
        [DisplayName("Key")]
        [Column(StringLength = 128)]
        public string keyname { get; set; }
        [JsonProperty]
        [AutoGenerateColumn(DefaultSort = true, DefaultSortOrder = BootstrapBlazor.Components.SortOrder.Asc)]
        [DisplayName("名称")]
        [Column(StringLength = 128)]
        public string Descr { get; set; }
        [JsonProperty]
        [DisplayName("设置值")]
        [Column(StringLength = 3000)]
        public string? kevalue { get; set; }
        [JsonProperty]
        [DisplayName("类型")]
        public KeyType KeyType { get; set; }
       
        private bool? _bitOnly = false;

        [JsonProperty]
        [DisplayName("数字")]
        public bool? bitOnly
        {
            get
            {
                return _bitOnly ?? false;
            }
            set
            {
                _bitOnly = value;
            }
        }
        [JsonProperty]
        [AutoGenerateColumn(Width = 100)]
        [DisplayName("分组")]
        [Column(StringLength = 128)]
        public string keyGroup { get; set; } = "";

    }


    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "configWeb", DisableSyncStructure = true)]
    public class ConfigWebIII
    {

        [JsonProperty]
        [Column(IsIdentity = true)]
        public int ID { get; set; }
        [JsonProperty]
        [DisplayName("Key")]
        [Column(StringLength = 128)]
        public string keyname { get; set; }
        [JsonProperty]
        [DisplayName("名称")]
        [Column(StringLength = 128)]
        public string Descr { get; set; }
        [JsonProperty]
        [DisplayName("设置值")]
        [Column(StringLength = 3000)]
        public string? kevalue { get; set; }
        [JsonProperty]
        [DisplayName("类型")]
        public KeyType KeyType { get; set; }
        private bool? _bitOnly = false;

        [JsonProperty]
        [DisplayName("数字")]
        public bool? bitOnly
        {
            get
            {
                return _bitOnly ?? false;
            }
            set
            {
                _bitOnly = value;
            }
        }
        [JsonProperty]
        [DisplayName("分组")]
        [Column(StringLength = 128)]
        public string keyGroup { get; set; } = "";
    }

    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "configWeb", DisableSyncStructure = true)]
    [AutoGenerateClass(Searchable = true, Filterable = true, Sortable = true, ShowTips = true)]
    public class ConfigWebIIMetadata
    {
        [AutoGenerateColumn(Visible = false, IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true)]
        public int ID { get; set; }
        [AutoGenerateColumn(Visible = false, IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true)]
        [DisplayName("Key")]
        public string keyname { get; set; }
        [AutoGenerateColumn(DefaultSort = true, DefaultSortOrder = BootstrapBlazor.Components.SortOrder.Asc)]
        [DisplayName("名称")]
        public string Descr { get; set; }
        [DisplayName("设置值")]
        public string? kevalue { get; set; }
        [DisplayName("类型")]
        public KeyType KeyType { get; set; }
        private bool? _bitOnly = false;
        [DisplayName("数字")]
        public bool? bitOnly
        {
            get
            {
                return _bitOnly ?? false;
            }
            set
            {
                _bitOnly = value;
            }
        }
        [AutoGenerateColumn(Width = 100)]
        [DisplayName("分组")]
        public string keyGroup { get; set; } = "";

    }
}
