using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DORVOLIO.Models.Dto
{
  /// <summary>
  /// Childs is never initialised here, so it stays null until assigned; readers must handle a group
  /// without a list.
  /// </summary>
  public class CategoriesTreeDto
  {
    /// <summary>
    /// 分组名称
    /// </summary>
    public string CategoryName2 { get; set; }
    /// <summary>
    /// 子层
    /// </summary>
    public List<CategoriesDto> Childs { get; set; }

  }
  public class CategoriesDto
  {
    /// <summary>
    /// ID
    /// </summary>
    public int CategoryID { get; set; }
    /// <summary>
    /// 分类名
    /// </summary>
    public string CategoryName { get; set; }
    /// <summary>
    /// 图片
    /// </summary>
    public string? Image { get; set; }
  }
}
