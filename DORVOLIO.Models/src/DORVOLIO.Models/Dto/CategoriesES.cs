/*
 * Extends CategoriesLite with two more columns of the Categories table, CategoryNameES and
 * CategoryName2ES, each limited to 200 characters, hidden by default in generated grids and
 * serialized to JSON. Their setters notify only when the value changes, and their backing fields
 * start as null rather than empty.
 */
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using BootstrapBlazor.Components;

namespace DORVOLIO.Models.Dto;
[Table(Name = "Categories", DisableSyncStructure = true)]
public class CategoriesES : CategoriesLite
{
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
