/*
 * Maps the Categories table using only members inherited from CategoriesBase.
 */
using FreeSql.DataAnnotations;
using BootstrapBlazor.Components;
using Newtonsoft.Json;

namespace DORVOLIO.Models.Dto;
[Table(Name = "Categories", DisableSyncStructure = true)]
public class CategoriesLite2 : CategoriesBase
{
}
