/*
 * Defines a promotion record that FreeSql maps to a table and Newtonsoft serializes in opt-in
 * mode, so only members marked [JsonProperty] reach JSON. Every property is backed by a private
 * field, and its setter compares the old and new values and calls OnPropertyChanged only when they
 * differ, so assigning the same value again stays silent. The kind of promotion is chosen by four
 * independent boolean flags. Its thresholds live in ReducesSource/ReducesTarget (decimals) and
 * QuantitySource/QuantityTarget (doubles), and nothing in this class links a flag to its
 * parameters. Per-product rows come through the promotionProducts navigation, while ibnumber,
 * Synced and timestamp are serialized but kept out of the database.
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

namespace DORVOLIO.Models.Entity
{
    /// <summary>
    /// 促销表
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class Promotions : DataTableBase
    {
        /// <summary>
        /// Identity column: the database assigns the value on insert, so a new instance holds 0
        /// until something assigns it.
        /// </summary>
        int promotion_ID;
        [JsonProperty]
        [Column(IsIdentity = true)]
        public int PromotionID { get { return promotion_ID; } set { if (promotion_ID != value) { promotion_ID = value; OnPropertyChanged(); } } }

        #region [序列化费用] 

        /// <summary>
        /// IsIgnore keeps this value out of the table, so it travels only through JSON. The ordinal
        /// comparison means that values differing only in letter case still count as a change.
        /// </summary>
        string _ibnumber;
        /// <summary>
        /// 8096条款
        /// </summary>
        [JsonProperty]
        [FreeSql.DataAnnotations.Column(IsIgnore = true)]
        public string ibnumber
        {
            get { return _ibnumber; }
            set
            {
                if (!string.Equals(_ibnumber, value, StringComparison.Ordinal))
                {
                    _ibnumber = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Validation limits the name to 50 characters and rejects null, empty or whitespace-only
        /// text; the {0} in each message is replaced by the DisplayName text.
        /// </summary>
        string _name;
        /// <summary>
        /// 促销名称
        /// </summary>
        [JsonProperty]
        [StringLength(50, ErrorMessage = "{0}输入过长，不能超过50位")]
        [Required(ErrorMessage = "{0}不能为空")]
        [DisplayName("活动名称")]
        public string name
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

        string _description;
        /// <summary>
        /// 简介
        /// </summary>
        [JsonProperty]
        [DisplayName("简介")]
        public string description
        {
            get { return _description; }
            set
            {
                if (!string.Equals(_description, value, StringComparison.Ordinal))
                {
                    _description = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The lifted != treats null and 0 as different, so changing 0 to null notifies, while
        /// assigning null over null does not.
        /// </summary>
        int? _minPrice;
        [JsonProperty]
        [DisplayName("最低消费")]
        public int? minPrice
        {
            get { return _minPrice; }
            set
            {
                if (_minPrice != value)
                {
                    _minPrice = value;
                    OnPropertyChanged();
                }
            }
        }

        int? _sellCount;
        [JsonProperty]
        [DisplayName("月售")]
        public int? sellCount
        {
            get { return _sellCount; }
            set
            {
                if (_sellCount != value)
                {
                    _sellCount = value; OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// StartDate and ExipDate are separate nullable values with no ordering checked here.
        /// DateTime equality compares ticks only, so the same instant with a different Kind counts
        /// as equal and does not notify.
        /// </summary>
        DateTime? _StartDate;
        /// <summary>
        /// 生效日期
        /// </summary>
        [JsonProperty]
        [DisplayName("开始日期")]
        public DateTime? StartDate
        {
            get { return _StartDate; }
            set
            {
                if (_StartDate != value)
                {
                    _StartDate = value;
                    OnPropertyChanged();
                }
            }
        }

        DateTime? _ExipDate;
        /// <summary>
        /// 过期日期
        /// </summary>
        [JsonProperty]
        [DisplayName("结束日期")]
        public DateTime? ExipDate
        {
            get { return _ExipDate; }
            set
            {
                if (_ExipDate != value)
                {
                    _ExipDate = value;
                    OnPropertyChanged();
                }
            }
        }


        
        /// <summary>
        /// This is the first of four plain bool flags; nothing here makes them mutually exclusive,
        /// so several can be true at once. The AutoGenerateColumn attribute makes each flag
        /// sortable and filterable in BootstrapBlazor generated tables.
        /// </summary>
        bool _BuyFiveGetDiscount;
        /// <summary>
        /// 对哪些品牌打折？打几折？是单品打折
        /// </summary>
        [AutoGenerateColumn(Sortable = true, Filterable = true)]
        [JsonProperty]
        [DisplayName("1.买商品A数量X,直接折扣M.")]
        public bool BuyFiveGetDiscount
        {
            get { return _BuyFiveGetDiscount; }
            set
            {
                if (_BuyFiveGetDiscount != value)
                {
                    _BuyFiveGetDiscount = value;
                    OnPropertyChanged();
                }
            }
        }



     
        bool _BuyFiveGetPriceEspecial;
        /// <summary>
        /// 任意2个A类商品，只售40元.
        /// </summary>
        [AutoGenerateColumn(Sortable = true, Filterable = true)]
        [JsonProperty]
        [DisplayName("2.买商品A数量X,直接特价M.")]
        public bool BuyFiveGetPriceEspecial
        {
            get { return _BuyFiveGetPriceEspecial; }
            set
            {
                if (_BuyFiveGetPriceEspecial != value)
                {
                    _BuyFiveGetPriceEspecial = value;
                    OnPropertyChanged();
                }
            }
        }

        bool _AmountMReducesN;
        /// <summary>
        /// 购物满100减30.    .满M元减少N元
        /// </summary>
        [AutoGenerateColumn(Sortable = true, Filterable = true)]
        [JsonProperty]
        [DisplayName(" 3.买商品A数量X,满M元减少N元.")]
        public bool AmountMReducesN
        {
            get { return _AmountMReducesN; }
            set
            {
                if (_AmountMReducesN != value)
                {
                    _AmountMReducesN = value;
                    OnPropertyChanged();
                }
            }
        }



        /// <summary>
        /// This is the fourth flag; its quantities come from QuantitySource and QuantityTarget
        /// below, not from fields of its own.
        /// </summary>
        bool _BuyFiveGetOneFree;
        /// <summary>
        /// 购物车如果包含A类商品5个，那么就自动新增一个B类商品为1个.
        /// </summary>
        [AutoGenerateColumn(Sortable = true, Filterable = true)]
        [JsonProperty]
        [DisplayName("4.买商品A数量X,送商品B数量Y")]
        public bool BuyFiveGetOneFree
        {
            get { return _BuyFiveGetOneFree; }
            set
            {
                if (_BuyFiveGetOneFree != value)
                {
                    _BuyFiveGetOneFree = value; OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Stored as decimal(19,4), so the column keeps at most four fractional digits, for example
        /// 100.5000. ReducesTarget uses the same column type.
        /// </summary>
        decimal? _ReducesSource;
        /// <summary>
        /// 数量满M元
        /// </summary>
        [JsonProperty]
        [FreeSql.DataAnnotations.Column(DbType = "decimal(19,4)")]

        [DisplayName("满M元减少N元:条件M")]
        public decimal? ReducesSource
        {
            get { return _ReducesSource; }
            set
            {
                if (_ReducesSource != value)
                {
                    _ReducesSource = value;
                    OnPropertyChanged();
                }
            }
        }

        decimal? _ReducesTarget;
        /// <summary>
        /// 减少N元
        /// </summary>
        [JsonProperty]
        [FreeSql.DataAnnotations.Column(DbType = "decimal(19,4)")]
        [DisplayName("满M元减少N元:条件N")]
        public decimal? ReducesTarget
        {
            get { return _ReducesTarget; }
            set
            {
                if (_ReducesTarget != value)
                {
                    _ReducesTarget = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// This is a non-nullable double that defaults to 0. Because NaN != NaN is true, assigning
        /// NaN notifies on every assignment, even when NaN is already stored.
        /// </summary>
        double _QuantitySource;
        /// <summary>
        /// 数量X
        /// </summary>
        [JsonProperty]
        [DisplayName("买X送Y:条件X")]
        public double QuantitySource
        {
            get { return _QuantitySource; }
            set
            {
                if (_QuantitySource != value)
                {
                    _QuantitySource = value;
                    OnPropertyChanged();
                }
            }
        }

        double _QuantityTarget;
        /// <summary>
        /// 数量Y
        /// </summary>
        [JsonProperty]
        [DisplayName("条件Y")]
        public double QuantityTarget
        {
            get { return _QuantityTarget; }
            set
            {
                if (_QuantityTarget != value)
                {
                    _QuantityTarget = value;
                    OnPropertyChanged();
                }
            }
        }
        #endregion

        #region [导航属性] 
      
        /// <summary>
        /// The setter uses object.Equals, which for List&lt;T&gt; is reference equality. Assigning
        /// a new list with identical items still notifies, while Add or Remove on the current list
        /// never reaches this setter. FreeSql's Navigate attribute links the items through
        /// PromotionID.
        /// </summary>
        List<PromotionProducts> _promotionProducts;

        /// <summary>
        ///当前促销具有哪些规则[四个折扣具体条件]
        /// </summary>
        [JsonProperty] 
        [FreeSql.DataAnnotations.Navigate(nameof(PromotionID))]
        public virtual List<PromotionProducts> promotionProducts
        {
            get => _promotionProducts;
            set
            {
                if (!object.Equals(_promotionProducts, value))
                {
                    _promotionProducts = value;
                    OnPropertyChanged();
                }
            }
        }

      /// <summary>
      /// Unlike the other setters, this one passes the change to SetProperty after its own ordinal
      /// check, so SetProperty is reached only with a differing value. Generated table columns
      /// ignore it, but it is still serialized and mapped.
      /// </summary>
      string _pic;
        /// <summary>
        /// 促销海报
        /// </summary>
        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        public string PIC
        {
            get{return _pic;}set
            {
                if (!string.Equals(_pic, value, StringComparison.Ordinal))
                    SetProperty(ref _pic, value);
            }
        }
        #endregion
        #region [服务端同步字段]
  
        /// <summary>
        /// Both sync fields are serialized and hidden from generated tables, but IsIgnore keeps
        /// them out of the database. They therefore exist only on in-memory and JSON copies of a
        /// promotion.
        /// </summary>
        bool _Synced;
        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [FreeSql.DataAnnotations.Column(IsIgnore = true)]
        public bool Synced
        {
            get { return _Synced; }
            set
            {
                if (_Synced != value)
                {
                    _Synced = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The StringLength of 128 would size a column, but IsIgnore means no column is created for
        /// it; the value is compared ordinally like the other strings.
        /// </summary>
        string _timestamp;
        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [FreeSql.DataAnnotations.Column(StringLength = 128, IsIgnore = true)]
        public string timestamp
        {
            get { return _timestamp; }
            set
            {
                if (!string.Equals(_timestamp, value, StringComparison.Ordinal))
                {
                    _timestamp = value;
                    OnPropertyChanged();
                }
            }
        }
        #endregion
    }
}
