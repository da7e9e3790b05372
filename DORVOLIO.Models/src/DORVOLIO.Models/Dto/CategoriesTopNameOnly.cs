/*
 * Maps the CategoriesParents table, the top level of the category tree, with its identity key, a
 * name, a hide flag and the child categories. OptIn serialization limits JSON to JsonProperty
 * members, which here are all four properties. Generated grids ignore the key and the child list,
 * leaving the name and the hide flag as columns.
 */
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System.ComponentModel;
using DORVOLIO.Models.Entity;
using System.Collections.Generic;
using DORVOLIO.Models.Dto;
using BootstrapBlazor.Components;

namespace DORVOLIO.Models.Dto;
[JsonObject(MemberSerialization.OptIn)]
[Table(Name = "CategoriesParents", DisableSyncStructure = true)]
public class CategoriesTopNameOnly : DataTableBase
{
    private int _CategoryParentID;

    [AutoGenerateColumn(Ignore = true)]
    [JsonProperty]
    [Column(IsIdentity = true)]
    public int CategoryParentID
    {
        get => _CategoryParentID;
        set
        {
            if (_CategoryParentID == value) return;
            _CategoryParentID = value;
            OnPropertyChanged(nameof(CategoryParentID));
        }
    }


    private string _CategoryParentName;
    /// <summary>
    /// 顶级分类
    /// </summary>
    [AutoGenerateColumn(Order = 1)]
    [Column(StringLength = 50)]
    [JsonProperty]
    [DisplayName("顶级分类")]
    public string CategoryParentName
    {
        get => _CategoryParentName;
        set
        {
            if (Equals(_CategoryParentName, value)) return;
            _CategoryParentName = value;
            OnPropertyChanged(nameof(CategoryParentName));
        }
    }
    private List<CategoriesLite>? _Categories = null;
    [AutoGenerateColumn(Ignore = true)]
    [Navigate(nameof(CategoryParentID))]
    [JsonProperty]
    public virtual List<CategoriesLite>? Categories
    {
        get => _Categories;
        set
        {
            // Equals compares list references, so a new list instance always raises the
            // notification, even when its contents are identical.
            if (Equals(_Categories, value))
                return;
            _Categories = value;
            OnPropertyChanged(nameof(Categories));
        }
    }

    private bool _Hide;
    [JsonProperty]
    [DisplayName("隐藏")]
    public bool Hide
    {
        get => _Hide;
        set
        {
            if (_Hide == value)
                return;
            _Hide = value;
            OnPropertyChanged(nameof(Hide));
        }
    }
}
