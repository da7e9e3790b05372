/*
 * Maps a minimal view of the Categories table: the name, the top-level name and the identity key.
 * OptIn serialization means only members marked JsonProperty reach JSON. Each setter returns early
 * on an unchanged value before calling OnPropertyChanged.
 */
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORVOLIO.Models.Dto;
[JsonObject(MemberSerialization.OptIn)]
[Table(Name = "Categories", DisableSyncStructure = true)]
public class CategoriesNameOnly : DataTableBase
{
    /// <summary>
    /// Starts as null. Required rejects both null and empty strings by default, so a new instance
    /// is invalid until a name is set.
    /// </summary>
    private string _CategoryName;
    /// <summary>
    /// 类别
    /// </summary>
    [Required(ErrorMessage = "{0}不能为空")]
    [Column(StringLength = 50)]
    [JsonProperty]
    [DisplayName("类别")]
    public string CategoryName
    {
        get => _CategoryName;
        set
        {
            if (Equals(_CategoryName, value)) return;
            _CategoryName = value;
            OnPropertyChanged(nameof(CategoryName));
        }
    }
    private string _CategoryName2;
    /// <summary>
    /// 顶级分类
    /// </summary>
    [Column(StringLength = 200)]
    [JsonProperty]
    [DisplayName("顶级分类")]
    public string CategoryName2
    {
        get => _CategoryName2;
        set
        {
            if (Equals(_CategoryName2, value)) return;
            _CategoryName2 = value;
            OnPropertyChanged(nameof(CategoryName2));
        }

    }

    private int _CategoryID;
    [Column(IsIdentity = true)]
    [JsonProperty]
    [DisplayName("ID")]
    public int CategoryID
    {
        get => _CategoryID;
        set
        {
            if (_CategoryID == value) return;
            _CategoryID = value;
            OnPropertyChanged(nameof(CategoryID));
        }
    }
}
