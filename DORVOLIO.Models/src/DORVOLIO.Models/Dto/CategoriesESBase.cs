/*
 * Extends CategoriesBase with the two ES name columns, shown in generated grids at orders 2 and
 * 31, plus the products that belong to the category. The product list is a FreeSql one-to-many
 * navigation that the grid skips but JSON keeps.
 */
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System.ComponentModel;
using BootstrapBlazor.Components;

namespace DORVOLIO.Models.Dto;
[Table(Name = "Categories", DisableSyncStructure = true)]
public class CategoriesESBase : CategoriesBase
{
    private string categoryNameES;

    [AutoGenerateColumn(Order = 2)]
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

    [AutoGenerateColumn(Order = 31)]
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

    private List<ProductsBaseRes>? productsBaseRes;

    [AutoGenerateColumn(Ignore = true)]
    [JsonProperty]
    [Navigate(nameof(CategoryID))]
    public virtual List<ProductsBaseRes>? ProductsBaseRes
    {
        get => productsBaseRes;
        set
        {
            // Equals on lists compares references, so assigning a new list with the same items
            // still raises the notification.
            if (!Equals(productsBaseRes, value))
            {
                productsBaseRes = value;
                OnPropertyChanged(nameof(ProductsBaseRes));
            }
        }
    }

}
