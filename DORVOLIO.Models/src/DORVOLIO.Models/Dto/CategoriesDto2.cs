/*
 * Maps rows of the existing Categories table, with FreeSql schema sync turned off, to an object
 * with the identity key, the category name, the top-level category name and an extra ibnumber
 * value that is serialized to JSON but has no database column. Every setter compares the new value
 * with the stored one and calls OnPropertyChanged only when they differ, so assigning the same
 * value again raises nothing.
 */
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using BootstrapBlazor.Components;

namespace DORVOLIO.Models.Dto;

[Table(Name = "Categories", DisableSyncStructure = true)]
public class CategoriesDto2 : DataTableBase
{
    private string ibNumber;

    /// <summary>
    /// IsIgnore keeps this out of SQL and Ignore keeps it out of generated grid columns, so it only
    /// travels through JSON.
    /// </summary>
    [AutoGenerateColumn(Ignore = true)]
    [JsonProperty]
    [Column(IsIgnore = true)]
    public string ibnumber
    {
        get => ibNumber;
        set
        {
            if (!Equals(ibNumber, value))
            {
                ibNumber = value;
                OnPropertyChanged(nameof(ibnumber));
            }
        }
    }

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
                OnPropertyChanged(nameof(CategoryName));
            }
        }
    }

    private string categoryName2 = string.Empty;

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
}
