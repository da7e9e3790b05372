/*
 * Defines the category record behind the Categories table, used for both database mapping and JSON
 * output. Each setter skips unchanged values and otherwise calls OnPropertyChanged. PhotoUrl is
 * not stored: it is worked out from CategoryName, so the CategoryName setter also reports a
 * PhotoUrl change. The class-level attributes make CategoryName unique and leave the table's
 * structure unsynced by FreeSql.
 */
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

// The final true marks the index unique, so two rows cannot share a CategoryName.
[Index("uk_CategoryName", nameof(CategoryName), true)]
[JsonObject(MemberSerialization.OptIn)]
[Table(Name = "Categories", DisableSyncStructure = true)]
#nullable disable

public class CategoriesBase : DORVOLIO.Models.Dto.DataTableBase
{
    private int _CategoryID;
    /// <summary> ID </summary>
    [AutoGenerateColumn(Visible = false, IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true)]
    [JsonProperty]
    [Column(IsIdentity = true)]
    [DisplayName("ID")]
    public int CategoryID { get => _CategoryID; set { if (_CategoryID == value) return; _CategoryID = value;OnPropertyChanged(nameof(CategoryID)); } }

    /// <summary> 图片 </summary>
    [AutoGenerateColumn(Order = 3, IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true)]
    [JsonProperty]
    [Column(IsIgnore = true)]
    [DisplayName("图片")]
    public string PhotoUrl
    {
        // Derived from CategoryName rather than a field: "Drinks/Hot" gives
        // "Category/Drinks-Hot.jpg". Slashes are replaced so the name stays one path segment, and
        // a null name yields "Category/.jpg".
        get
        {
            return "Category/" + CategoryName?.Replace("/", "-") + ".jpg";
        }
        // The assigned value is not kept; the getter always recomputes from CategoryName.
        set
        {
            if (Equals(PhotoUrl, value)) return;
            OnPropertyChanged(nameof(PhotoUrl));
        }
    }

    /// <summary>
    /// The setter notifies PhotoUrl before CategoryName, because PhotoUrl is computed from this
    /// value and would otherwise go stale in bound views.
    /// </summary>
    private string _CategoryName;
    /// <summary> 类别 </summary>
    [AutoGenerateColumn(Order = 1)]
    [Required(ErrorMessage = "{0}不能为空")]
    [JsonProperty]
    [Column(StringLength = 200)]
    [DisplayName("类别")]
    public string CategoryName { get => _CategoryName; set { if (Equals(_CategoryName, value)) return; _CategoryName = value; OnPropertyChanged(nameof(PhotoUrl)); OnPropertyChanged(nameof(CategoryName)); } }
    private string _CategoryName2;
    /// <summary> 顶级分类 </summary>
    [AutoGenerateColumn(Order = 30)]
    [JsonProperty]
    [Column(StringLength = 200)]
    [DisplayName("顶级分类")]
    public string CategoryName2 { get => _CategoryName2; set { if (Equals(_CategoryName2, value)) return; _CategoryName2 = value;OnPropertyChanged(nameof(CategoryName2)); } }
    /// <summary>
    /// A StringLength of -1 asks FreeSql for an unbounded text column instead of a sized one.
    /// </summary>
    private string _Description;
    /// <summary> 描述 </summary>
    [AutoGenerateColumn(Ignore = true)]
    [JsonProperty]
    [Column(StringLength = -1)]
    [DisplayName("描述")]
    public string Description { get => _Description; set { if (Equals(_Description, value)) return; _Description = value;OnPropertyChanged(nameof(Description)); } }
    private string _Reserve_function;
    /// <summary> 预留功能 </summary>
    [JsonProperty]
    [Column(StringLength = 200)]
    [DisplayName("预留功能")]
    public string Reserve_function { get => _Reserve_function; set { if (Equals(_Reserve_function, value)) return; _Reserve_function = value;OnPropertyChanged(nameof(Reserve_function)); } }
    /// <summary>
    /// Although it is labelled for ordering, the value is a string, so sorting on it compares text:
    /// "10" sorts before "9".
    /// </summary>
    private string _type1;
    /// <summary> 排序 </summary>
    [JsonProperty]
    [Column(StringLength = -2)]
    [DisplayName("排序")]
    public string type1 { get => _type1; set { if (Equals(_type1, value)) return; _type1 = value;OnPropertyChanged(nameof(type1)); } }
}
