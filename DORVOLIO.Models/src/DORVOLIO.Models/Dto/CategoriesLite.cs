/*
 * Extends CategoriesBase into a Categories row that also carries JSON-only helper values, seller
 * and supplier IDs, a parent-category key with its loaded parent record, and a JSON-mapped
 * extra-data object. PIC and Synced are serialized but kept out of both SQL and the grid. The
 * parent name is read through the CategoriesParents navigation, so it only has a value once that
 * record is loaded. Setting the navigation also notifies the name.
 */
using FreeSql.DataAnnotations;
using BootstrapBlazor.Components;
using System.ComponentModel;
using Newtonsoft.Json;
using DORVOLIO.Models.Entity;

namespace DORVOLIO.Models.Dto;

[Table(Name = "Categories", DisableSyncStructure = true)]
public class CategoriesLite : CategoriesBase
{
    private string? pic;

    [AutoGenerateColumn(Ignore = true)]
    [JsonProperty]
    [Column(IsIgnore = true)]
    public string? PIC
    {
        get => pic;
        set
        {
            if (Equals(pic, value)) return;
            SetProperty(ref pic, value);
        }
    }

    private bool synced;

    [AutoGenerateColumn(Ignore = true)]
    [JsonProperty]
    [Column(IsIgnore = true)]
    public bool Synced
    {
        get => synced;
        set
        {
            if (synced == value) return;
            synced = value;
            OnPropertyChanged(nameof(Synced));
        }
    }

    private int? sellerID;

    [AutoGenerateColumn(Ignore = true)]
    [JsonProperty]
    [DisplayName("店铺ID")]
    public int? SellerID
    {
        get => sellerID;
        set
        {
            if (Equals(sellerID, value)) return;
            sellerID = value;
            OnPropertyChanged(nameof(SellerID));
        }
    }

    private CategoriesFjson? _fJson;

    /// <summary>
    /// JsonMap stores the whole CategoriesFjson object as serialized JSON in a single column.
    /// </summary>
    [AutoGenerateColumn(Visible = false)]
    [JsonMap]
    [JsonProperty]
    [Column(StringLength = -2)]
    public CategoriesFjson? fjson
    {
        get
        {
            try
            {
                // The object is created lazily on first read and cached, so readers never get null
                // even when nothing was assigned.
                _fJson ??= new CategoriesFjson();
                return _fJson;
            }
            catch (Exception)
            {
                return new CategoriesFjson();
            }
        }
        set
        {
            if (Equals(_fJson, value)) return;
            // A null assignment is replaced by a fresh instance, which keeps the never-null rule.
            // Assigning null while the field is already null returns early, and the getter fills
            // the field on the next read.
            _fJson = value ?? new CategoriesFjson();
            OnPropertyChanged(nameof(fjson));
        }
    }

    private int? _SupplierID = 1;
    [AutoGenerateColumn(Ignore = true)]
    [JsonProperty]
    [DisplayName("供应商ID")]
    public int? SupplierID
    {
        // Defaults to 1 both through the initializer and on read: setting null stores null, but
        // SupplierID still reads as 1.
        get => _SupplierID ?? 1;
        set
        {
            if (_SupplierID == value) return;
            _SupplierID = value;
            OnPropertyChanged(nameof(SupplierID));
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
            OnPropertyChanged(nameof(CategoryParentID));
        }
    }

    [AutoGenerateColumn(Ignore = true)]
    [JsonProperty]
    [Column(IsIgnore = true)]
    [DisplayName("顶级分类")]
    public string? CategoryParentName => CategoriesParents?.CategoryParentName;

    private CategoriesParents? categoriesParents;

    [AutoGenerateColumn(Ignore = true)]
    [Navigate(nameof(CategoryParentID))]
    public virtual CategoriesParents? CategoriesParents
    {
        get => categoriesParents;
        set
        {
            if (!Equals(categoriesParents, value))
            {
                categoriesParents = value;
                OnPropertyChanged(nameof(CategoryParentName));
                OnPropertyChanged(nameof(CategoriesParents));
            }
        }
    }
}
