using FreeSql.DataAnnotations;
using BootstrapBlazor.Components;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace DORVOLIO.Models.Dto;

[AutoGenerateClass(Filterable = true, Sortable = true, TextWrap = true)]
[Table(Name = "Categories", DisableSyncStructure = true)]
public class CategoriesDto3 : DataTableBase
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


    [AutoGenerateColumn(Order = 4)]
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
                // PhotoUrl is derived from CategoryName, so its notification is raised here too.
                // Without it, a view bound to PhotoUrl would keep showing the old image path.
                OnPropertyChanged(nameof(PhotoUrl));
                OnPropertyChanged(nameof(CategoryName));
            }
        }
    }

    [AutoGenerateColumn(IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true, Order = 3)]
    [JsonProperty]
    [Column(IsIgnore = true)]
    [DisplayName("图片")]
    public string? PhotoUrl
    {
        // Slashes become dashes so the name stays one path segment: "Tea/Coffee" gives
        // "Category/Tea-Coffee.jpg". A null name concatenates as empty, giving "Category/.jpg".
        get => "Category/" + CategoryName?.Replace("/", "-") + ".jpg";
        // The setter stores nothing. It only notifies when the assigned value differs from the
        // computed path, and the next read still returns the derived value.
        set
        {
            if (!Equals(PhotoUrl, value))
            {
                OnPropertyChanged(nameof(PhotoUrl));
            }
        }
    }

    private string categoryName2 = string.Empty;

    [AutoGenerateColumn(Order = 2)]

    [JsonProperty]
    [Column(StringLength = 200)]
    [DisplayName("顶级分类")]
    public string CategoryName2
    {
        get => categoryName2;
        set
        {
            if (!Equals(categoryName2, value))
            {
                categoryName2 = value;
                OnPropertyChanged(nameof(CategoryName2));
            }
        }
    }


    [AutoGenerateColumn(IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true, Order = 1, Visible = false)]
    [JsonProperty]
    [Column(IsIgnore = true)]
    [DisplayName("顶级图片")]
    public string TopPhotoUrl
    {
        // Built from the parent ID alone: CategoryParentID 7 gives "CategoryParent/7.jpg", and an
        // unset ID of 0 gives "CategoryParent/0.jpg".
        get => $"CategoryParent/{CategoryParentID}.jpg";
        set
        {
            if (!Equals(TopPhotoUrl, value))
            {
                OnPropertyChanged(nameof(TopPhotoUrl));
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
            // TopPhotoUrl depends on this ID, so its notification is raised first.
            OnPropertyChanged(nameof(TopPhotoUrl));
            OnPropertyChanged(nameof(CategoryParentID));
        }
    }

    private string categoryNameES;

    [AutoGenerateColumn(Visible = false)]
    [JsonProperty]
    [Column(StringLength = 200)]
    [DisplayName("类别ES")]
    public string CategoryNameES
    {
        get => categoryNameES;
        set
        {
            if (!Equals(categoryNameES, value))
            {
                categoryNameES = value;
                OnPropertyChanged(nameof(CategoryNameES));
            }
        }
    }

    private string categoryName2ES;

    [AutoGenerateColumn(Visible = false)]
    [JsonProperty]
    [Column(StringLength = 200)]
    [DisplayName("顶级分类ES")]
    public string CategoryName2ES
    {
        get => categoryName2ES;
        set
        {
            if (!Equals(categoryName2ES, value))
            {
                categoryName2ES = value;
                OnPropertyChanged(nameof(CategoryName2ES));
            }
        }
    }
}
