/*
 * Maps a top-level category row for FreeSql, a BootstrapBlazor table and Newtonsoft JSON at once.
 * [Table] fixes the table name to the class name, AutoGenerateColumn attributes shape the
 * generated columns, and OptIn serialization writes only [JsonProperty] members. Each setter
 * returns early when the value is unchanged and otherwise raises a change notification. PIC,
 * Synced and PhotoUrl carry Column(IsIgnore), so they travel in JSON but are not stored as
 * columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DORVOLIO.Models.Dto;
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DORVOLIO.Models.Entity;

[JsonObject(MemberSerialization.OptIn)]
[Table(Name = nameof(CategoriesParents))]
public class CategoriesParents : DataTableBase
{
    private int _categoryParentID;
    private string _categoryParentName;
    private string _sort;
    private bool _hide;
    private string _itemClass;
    private string _pic;
    private bool _synced;
    private List<CategoriesLite> _categories;

    /// <summary>
    ///     代号 主键
    /// </summary>
    [AutoGenerateColumn(Ignore = true)]
    [JsonProperty]
    [Column(IsIdentity = true)]
    public int CategoryParentID
    {
        get => _categoryParentID;
        set
        {
            if (_categoryParentID == value) return;
            _categoryParentID = value;
            // PhotoUrl is computed from this ID, so its notification is raised too; without it a
            // bound view would keep showing the old image path.
            OnPropertyChanged(nameof(PhotoUrl));
            OnPropertyChanged();
        }
    }

    /// <summary>
    ///     名称
    /// </summary>
    [AutoGenerateColumn(Order = 1)]
    [JsonProperty]
    [Column(StringLength = 50)]
    [DisplayName("顶级分类")]
    public string CategoryParentName
    {
        get => _categoryParentName;
        set
        {
            // Ordinal comparison treats a case-only change as a change, and treats null and an
            // empty string as different, so both raise a notification.
            if (string.Equals(_categoryParentName, value, StringComparison.Ordinal)) return;
            _categoryParentName = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    ///     排序
    /// </summary>
    [JsonProperty]
    [DisplayName("排序")]
    public string Sort
    {
        get => _sort;
        set
        {
            if (string.Equals(_sort, value, StringComparison.Ordinal)) return;
            _sort = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    ///     隐藏
    /// </summary>
    [AutoGenerateColumn(ComponentType = typeof(Switch))]
    [JsonProperty]
    [DisplayName("隐藏")]
    public bool Hide
    {
        get => _hide;
        set
        {
            if (_hide == value) return;
            _hide = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    ///     主CSS
    /// </summary>
    [AutoGenerateColumn(Visible = false)]
    [JsonProperty]
    [DisplayName("主CSS")]
    public string ItemClass
    {
        get => _itemClass;
        set
        {
            if (string.Equals(_itemClass, value, StringComparison.Ordinal)) return;
            _itemClass = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    ///     顶级图片
    /// </summary>
    [AutoGenerateColumn(Ignore = true)]
    [JsonProperty]
    [Column(IsIgnore = true)]
    public string PIC
    {
        get => _pic;
        set
        {
            if (string.Equals(_pic, value, StringComparison.Ordinal)) return;
            SetProperty(ref _pic, value);
        }
    }

    /// <summary>
    ///     Synced Bool
    /// </summary>
    [AutoGenerateColumn(Ignore = true)]
    [JsonProperty]
    [Column(IsIgnore = true)]
    public bool Synced
    {
        get => _synced;
        set
        {
            if (_synced == value) return;
            _synced = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Links this list to CategoriesLite rows through their CategoryParentID, matched against this
    /// row's key.
    /// </summary>
    [AutoGenerateColumn(Ignore = true)]
    [JsonProperty]
    [Navigate(nameof(CategoriesLite.CategoryParentID))]
    public virtual List<CategoriesLite> Categories
    {
        get => _categories;
        set
        {
            // List does not override Equals, so this is a reference check: assigning a new list
            // with the same items still notifies, while changing the current list in place does
            // not.
            if (Equals(_categories, value)) return;
            _categories = value;
            OnPropertyChanged();
        }
    }

    [AutoGenerateColumn(IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true, Order = 1)]
    [JsonProperty]
    [Column(IsIgnore = true)]
    [DisplayName("顶级图片")]
    public string PhotoUrl
    {
        // Derived entirely from the ID, e.g. ID 7 gives "CategoryParent/7.jpg"; nothing is stored
        // for it.
        get => $"CategoryParent/{CategoryParentID}.jpg";
        set
        {
            // The assigned value is discarded; a differing string only raises a notification, and
            // the getter still returns the ID-based path.
            if (string.Equals(PhotoUrl, value, StringComparison.Ordinal)) return;
            OnPropertyChanged(nameof(PhotoUrl));
        }
    }
}
