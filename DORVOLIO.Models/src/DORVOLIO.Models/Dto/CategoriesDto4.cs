using FreeSql.DataAnnotations;
using BootstrapBlazor.Components;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORVOLIO.Models.Dto;
[AutoGenerateClass(Filterable = true, Sortable = true, TextWrap = true)]
[Table(Name = "Categories", DisableSyncStructure = true)]
public class CategoriesDto4 : DataTableBase
{
    private int categoryID;

    [AutoGenerateColumn(Ignore = true)]
    [JsonProperty]
    [Column(IsIdentity = true)]
    [DisplayName("ID")]
    public int CategoryID
    {
        get => categoryID;
        set
        {
            if (categoryID == value) return;
            categoryID = value;
            OnPropertyChanged(nameof(CategoryID));
        }
    }

    private string categoryName = string.Empty;
    

    [AutoGenerateColumn(IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true, Order = 3)]
    [JsonProperty]
    [Column(IsIgnore = true)]
    [DisplayName("图片")]
    public string? PhotoUrl
    {
        // Slashes become dashes, so "A/B" gives "Category/A-B.jpg". IsIgnore means no column backs
        // this value.
        get => "Category/" + CategoryName?.Replace("/", "-") + ".jpg";
        set
        {
            if (!Equals(PhotoUrl, value))
            {
                OnPropertyChanged(nameof(PhotoUrl));
            }
        }
    }
    [AutoGenerateColumn(Order = 1)]
    [Required(ErrorMessage = "{0}不能为空")]
    [JsonProperty]
    [Column(StringLength = 200)]
    [DisplayName("类别")]
    public string CategoryName
    {
        get => categoryName;
        set
        {
            if (!Equals(categoryName, value))
            {
                categoryName = value;
                OnPropertyChanged(nameof(PhotoUrl));
                OnPropertyChanged(nameof(CategoryName));
            }
        }
    }


    private int categoryParentID;

    [AutoGenerateColumn(Visible = false)]
    [JsonProperty]
    [DisplayName("顶级分类ID")]
    public int CategoryParentID
    {
        get => categoryParentID;
        set
        {
            if (categoryParentID == value) return;
            categoryParentID = value;
            // Only this property is notified, because no derived value in this class depends on
            // the parent ID.
            OnPropertyChanged(nameof(CategoryParentID));
        }
    }
}
