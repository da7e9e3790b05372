/*
 * Defines three FreeSql/JSON entities: Spec groups SpecChildList entries, and SpecList ties a
 * product ID to a Spec. Spec and SpecList each expose a childList navigation plus a derived childs
 * string. That string joins the children's names with commas and is computed lazily, then cached
 * in _childs. Assigning childList clears the cache and signals childs before childList, so the
 * next read rebuilds the text from the new list. Setters across all three types call
 * OnPropertyChanged only when the value actually differs.
 */
using DORVOLIO.Models.Dto;
using BootstrapBlazor.Components;
using FreeSql;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace DORVOLIO.Models.Entity
{  
    /// <summary>
    /// 型号分类
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class Spec : DataTableBase
    {
        /// <summary>
        /// Identity key, hidden and read-only in generated add and edit forms; the database assigns
        /// it on insert.
        /// </summary>
        int _id;
        [JsonProperty]
        [Column(IsIdentity = true)]
        [AutoGenerateColumn(Visible = false, IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true, Order = -1)]
        [DisplayName("ID")]
        public int SpecID { get => _id; set { if (_id != value) { _id = value; OnPropertyChanged(); } } }

        string _name;
        [JsonProperty]
        [Required(ErrorMessage = "{0}不能为空")]
        [DisplayName("型号分类")]
        public string Name
        {
            get { return _name; }
            set  
            {
                if (!string.Equals(_name, value, StringComparison.Ordinal))
                {
                    _name = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The children are loaded through FreeSql's Navigate on SpecID. Generated table columns
        /// skip this list and show the childs text instead.
        /// </summary>
        List<SpecChildList> _childList;

        [JsonProperty]
        [AutoGenerateColumn(Ignore = true)]
        [Navigate(nameof(SpecID))]
        public virtual List<SpecChildList> childList
        {
            get
            {
                return _childList;
            }
            set
            {
                // The comparison is by reference, so a new list object always counts as a change.
                // Editing the current list in place does not refresh childs until childList is
                // reassigned.
                if (!object.Equals(_childList, value))
                {
                    _childList = value;
                    // Clearing the cache before signalling childs makes any reader that reacts to
                    // that notification recompute from the new list.
                    _childs = null;
                    OnPropertyChanged(nameof(childs));
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Cache for the joined names; null means the text is not yet computed.
        /// </summary>
        string _childs;

        /// <summary>
        /// Serialized but not a database column. If JSON sets childs before childList, the
        /// childList setter then discards that text and it is rebuilt from the list.
        /// </summary>
        [JsonProperty]
        [DisplayName("型号")]
        [FreeSql.DataAnnotations.Column(IsIgnore = true)]
        [AutoGenerateColumn(IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true)]
        public string childs
        {
            get
            {
                // ??= computes the text once: for children named S, M and L it caches "S,M,L". A
                // null childList yields an empty string, which is cached too and not recomputed
                // until childList is reassigned.
                return _childs ??= childListToString(childList);
            }
            set
            {
                if (!string.Equals(_childs, value, StringComparison.Ordinal))
                {
                    _childs = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Joins names in list order with commas and no spaces. A null name contributes an empty
        /// segment, so children named null and L give ",L", and a null element in the list throws.
        /// </summary>
        public static string childListToString(List<SpecChildList> childList)
        {
            if (childList == null) return string.Empty;
            return string.Join(",", childList.Select(a => a.SpecChildName));
        }
    }

    /// <summary>
    /// 属性分类子类
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class SpecChildList : DataTableBase
    {
        int _SpecChildListID;
        [JsonProperty]
        [Column(IsIdentity = true)]
        [AutoGenerateColumn(Visible = false, IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true)]

        [DisplayName("ID")]
        public int SpecChildListID
        {
            get => _SpecChildListID;
            set
            {
                if (_SpecChildListID != value)
                {
                    _SpecChildListID = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// This is the nullable foreign key, so Required can reject a missing value; it is the
        /// property that Spec.childList's Navigate attribute names.
        /// </summary>
        int? _SpecID;
        [AutoGenerateColumn(Visible = false, IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true)]
        [JsonProperty]
        [Required(ErrorMessage = "{0}不能为空")]
        [DisplayName("分类ID")]
        public int? SpecID
        {
            get { return _SpecID; }
            set
            {
                if (_SpecID != value)
                {
                    _SpecID = value;
                    OnPropertyChanged();
                }
            }
        }

        string _SpecChildName;

        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty]
        [Required(ErrorMessage = "{0}不能为空")]
        [DisplayName("名称")]
        public string SpecChildName
        {
            get { return _SpecChildName; }
            set 
            {
                if (!string.Equals(_SpecChildName, value, StringComparison.Ordinal))
                {
                    _SpecChildName = value;
                    OnPropertyChanged();
                }
            }
        }
    }

    /// <summary>
    /// 产品与属性关系表
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class SpecList : DataTableBase
    {
        int _id;
        [JsonProperty]
        [Column(IsIdentity = true)]
        public int ID { get => _id; set { if (_id != value) { _id = value; OnPropertyChanged(); } } }

        int? _ProductID;
        /// <summary>
        /// 商品ID
        /// </summary>
        [JsonProperty]
        [Required(ErrorMessage = "{0}不能为空")]
        [DisplayName("商品ID")]
        public int? ProductID
        {
            get { return _ProductID; }
            set 
            {
                if (_ProductID != value)
                {
                    _ProductID = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Because this int is non-nullable, Required has nothing to reject: an unset value is 0,
        /// and 0 passes validation.
        /// </summary>
        int _SpecID;
        /// <summary>
        /// 属性分类ID
        /// </summary>
        [JsonProperty]
        [Required(ErrorMessage = "{0}不能为空")]
        [DisplayName("型号分类ID")]
        public int SpecID
        {
            get { return _SpecID; }
            set 
            {
                if (_SpecID != value)
                {
                    _SpecID = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Hidden from generated columns but, without IsIgnore, still a mapped column; nothing in
        /// this class fills it from spec.
        /// </summary>
        string _SpecName;
        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [DisplayName("型号分类")]
        public string SpecName { get => _SpecName; set { if (!string.Equals(_SpecName, value, StringComparison.Ordinal)) { _SpecName = value; OnPropertyChanged(); } } }

        /// <summary>
        /// Navigate on SpecID loads the Spec that this row refers to.
        /// </summary>
        Spec _spec;

        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [Navigate(nameof(SpecID))]
        public virtual Spec spec
        {
            get
            {
                return _spec;
            }
            set
            {
                if (!object.Equals(_spec, value))
                {
                    _spec = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Same caching pattern as Spec.childList: reassigning clears _childs and signals childs
        /// first.
        /// </summary>
        List<SpecChildList> _childList;

        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [Navigate(nameof(SpecID))]
        public virtual List<SpecChildList> childList
        {
            get
            {
                return _childList;
            }
            set
            {
                if (!object.Equals(_childList, value))
                {
                    _childList = value;
                    _childs = null;
                    OnPropertyChanged(nameof(childs));
                    OnPropertyChanged();
                }
            }
        }

        string _childs;

        [JsonProperty]
        [DisplayName("型号")]
        [FreeSql.DataAnnotations.Column(IsIgnore = true)]
        [AutoGenerateColumn(IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true)]
        public string childs
        {
            get
            {
                return _childs ??= childListToString(childList);
            }
            set
            {
                if (!string.Equals(_childs, value, StringComparison.Ordinal))
                {
                    _childs = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Same logic as Spec.childListToString; editing one does not change the other.
        /// </summary>
        public static string childListToString(List<SpecChildList> childList)
        {
            if(childList == null) return string.Empty;
            return string.Join(",", childList.Select(a => a.SpecChildName));
        }

    }
}
