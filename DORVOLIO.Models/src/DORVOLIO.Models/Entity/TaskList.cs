/*
 * Defines a queued task row that FreeSql persists and a BootstrapBlazor table shows with search,
 * filter and sort enabled. Each setter returns early when the value is unchanged, so the base
 * class's OnPropertyChanged fires only on a real change. Opt-in JSON serialization means only
 * properties marked JsonProperty are written. TaskList2 inherits every column and adds nothing.
 */
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System.ComponentModel;
namespace DORVOLIO.Models.Entity
{
    /// <summary>
    /// 任务队列
    /// </summary>
    [AutoGenerateClass(Searchable = true, Filterable = true, Sortable = true)]
    [JsonObject(MemberSerialization.OptIn)]
    public class TaskList : Dto.DataTableBase
    {
        private int id;
        private string code;
        private string task;
        private string contents;

        /// <summary>
        /// Newest entries show first, because the grid sorts by this identity column in descending
        /// order by default.
        /// </summary>
        [AutoGenerateColumn(DefaultSort = true, DefaultSortOrder = SortOrder.Desc, Order = 0)]
        [JsonProperty]
        [Column(IsIdentity = true), DisplayName("序号")] public int ID
        {
            get => id;
            set
            {
                if (id == value) return;
                id = value;
                OnPropertyChanged(nameof(ID));
            }
        }

        /// <summary>
        /// 使用状态
        /// </summary>
        [JsonProperty]
        [Column(StringLength = 128), DisplayName("状态")]
        public string Code
        {
            get => code;
            set
            {
                if (string.Equals(code, value)) return;
                code = value;
                OnPropertyChanged(nameof(Code));
            }
        }

        /// <summary>
        /// Unlike Code, which is capped at 128 characters, this column has StringLength -2 rather
        /// than a fixed size, and the grid cuts long text short with an ellipsis.
        /// </summary>
        [AutoGenerateColumn(TextEllipsis = true)]
        [JsonProperty]
        [Column(StringLength = -2), DisplayName("任务")]
        public string Task
        {
            get => task;
            set
            {
                if (string.Equals(task, value)) return;
                task = value;
                OnPropertyChanged(nameof(Task));
            }
        }

        [AutoGenerateColumn(TextEllipsis = true)]
        [JsonProperty]
        [Column(StringLength = -2), DisplayName("内容")]
        public string Contents
        {
            get => contents;
            set
            {
                if (string.Equals(contents, value)) return;
                contents = value;
                OnPropertyChanged(nameof(Contents));
            }
        }

        /// <summary>
        /// Starts as 无 rather than null, although the property still accepts null.
        /// </summary>
        private EnumsRes.打印队列格式? format = EnumsRes.打印队列格式.无;

        /// <summary>
        /// MapType int stores the enum as its integer value in a nullable column.
        /// </summary>
        [JsonProperty]
        [Column(IsNullable = true, MapType = typeof(int)), DisplayName("格式")] public EnumsRes.打印队列格式? Format
        {
            get => format;
            set
            {
                if (format == value) return;
                format = value;
                OnPropertyChanged(nameof(Format));
            }
        }
    }

    /// <summary>
    /// Adds no members, so it carries exactly TaskList's columns and serialization under its own
    /// type.
    /// </summary>
    [AutoGenerateClass(Searchable = true, Filterable = true, Sortable = true)]
    [JsonObject(MemberSerialization.OptIn)]
    public class TaskList2 : TaskList
    {
    }
}
