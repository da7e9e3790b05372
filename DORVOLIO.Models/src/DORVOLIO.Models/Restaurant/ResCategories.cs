using FreeSql.DataAnnotations;

namespace DORVOLIO.Models.Restaurant
{
    /// <summary>
    /// 餐厅类别 = Dto.CategoriesRes
    /// </summary>
    [Table(Name = "Categories", DisableSyncStructure = true)]
    public class ResCategories : Dto.CategoriesRes { }

    /// <summary>
    /// 类别名称 = Dto.CategoriesNameOnly
    /// </summary>
    [Table(Name = "Categories", DisableSyncStructure = true)]
    public class ResCategoriesDto : Dto.CategoriesNameOnly { }
}
