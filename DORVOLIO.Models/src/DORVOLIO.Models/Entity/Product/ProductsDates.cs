/*
 * Defines FreeSql-mapped entities for per-product data: a group that collects dated entries for a
 * product, the dated entries themselves, product pictures, and promotion line items. Each setter
 * stores a value only when it differs from the current one and then calls OnPropertyChanged, so
 * bound views refresh only on real changes. Products are reached through navigations keyed on
 * ProductID. The unmapped ProductName is derived from whichever navigation is loaded, so the
 * navigation setters also announce ProductName. Three of the classes use Newtonsoft opt-in
 * serialization, so only their members marked JsonProperty travel in JSON, while BootstrapBlazor
 * AutoGenerateColumn attributes hide or drop members from generated tables.
 */
using static DORVOLIO.Enums;
using DORVOLIO.Models.Dto;
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORVOLIO.Models.Entity
{
    /// <summary>
    /// 商品属性
    /// </summary>
    public class ProductsDatesGroup : DataTableBase
    {
        private int _id;
        [Column(IsPrimary = true, IsIdentity = true)]
        public int ID
        {
            get => _id;
            set
            {
                if (_id == value)
                {
                    return;
                }

                _id = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Nullable foreign key read by the ProductsNamePrices navigation. It is hidden from
        /// generated table columns but still serialized.
        /// </summary>
        private int? _productID;
        /// <summary>
        /// 商品ID
        /// </summary>
        [AutoGenerateColumn(Visible = false)]
        [JsonProperty]
        public int? ProductID
        {
            get => _productID;
            set
            {
                if (_productID == value)
                {
                    return;
                }

                _productID = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty]
        [Column(IsIgnore = true)]
        [DisplayName("名称")]
        public string ProductName
        {
            // Not mapped to a column. The name is read from the ProductsNamePrices navigation, and
            // an unloaded navigation yields an empty string rather than null.
            get => ProductsNamePrices?.ProductName ?? "";
            set
            {
                // The incoming value is compared with the derived name but never stored. An
                // assignment therefore only raises a change notification, and the next read still
                // returns the navigation's name.
                if (string.Equals(ProductName, value, System.StringComparison.Ordinal))
                {
                    return;
                }


                this.OnPropertyChanged();
            }
        }


        /// <summary>
        /// Child rows whose GroupID equals this group's ID, loaded through the Navigate attribute.
        /// Replacing the list raises a notification; changing it in place does not, because
        /// List&lt;T&gt; equality is by reference.
        /// </summary>
        private List<ProductsDates> _Details;

        /// <summary>
        /// 明细
        /// </summary>
        [JsonProperty]
        [Navigate(nameof(ProductsDates.GroupID))]

        public virtual List<ProductsDates> Details
        {
            get => _Details;
            set
            {
                if (Equals(_Details, value))
                {
                    return;
                }

                _Details = value;
                this.OnPropertyChanged();
            }
        }

        private ProductsNamePrice _ProductsNamePrices;
        /// <summary>
        /// 商品名称
        /// </summary>
        [AutoGenerateColumn(Visible = false)]
        [Navigate(nameof(ProductID))]
        public virtual ProductsNamePrice ProductsNamePrices
        {
            get => _ProductsNamePrices;
            set
            {
                if (Equals(_ProductsNamePrices, value))
                {
                    return;
                }

                _ProductsNamePrices = value;
                // ProductName is announced before this property because it is computed from this
                // navigation. Without that notification, bound views would keep showing the old
                // name.
                this.OnPropertyChanged(nameof(ProductName));
                this.OnPropertyChanged();
            }
        }

    }

    /// <summary>
    /// Opt-in serialization means only members marked JsonProperty are written or read. GroupID and
    /// both product navigations stay out of JSON, while the derived ProductName is included.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ProductsDates : DataTableBase
    {
        private int _id;
        /// <summary>
        /// Left out of generated tables entirely. It is still serialized, and as an identity column
        /// its value is assigned by the database.
        /// </summary>
        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [Column(IsIdentity = true)]
        public int ID
        {
            get => _id;
            set
            {
                if (_id == value)
                {
                    return;
                }

                _id = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Batch key matched by ProductsDatesGroup.Details. It has no JsonProperty under opt-in
        /// serialization, so a value sent in JSON is dropped and the property stays 0 unless it is
        /// set in code before saving.
        /// </summary>
        private int _groupID;
        /// <summary>
        /// 组ID,如，新增修改产生的批次
        /// </summary>
        public int GroupID
        {
            get => _groupID;
            set
            {
                if (_groupID == value)
                {
                    return;
                }

                _groupID = value;
                this.OnPropertyChanged();
            }
        }
        private int? _productID;
        /// <summary>
        /// 商品ID
        /// </summary>
        [AutoGenerateColumn(Visible = false)]
        [JsonProperty]
        public int? ProductID
        {
            get => _productID;
            set
            {
                if (_productID == value)
                {
                    return;
                }

                _productID = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty]
        [Column(IsIgnore = true)]
        [DisplayName("名称")]
        public string ProductName
        {
            // Uses the priced navigation first, then the name-only one, then an empty string. For
            // example, with ProductsNamePrices null and ProductsLites.ProductName "Milk", it
            // returns "Milk". A non-null ProductsNamePrices whose name is null also falls through
            // to ProductsLites.
            get => ProductsNamePrices?.ProductName ?? ProductsLites?.ProductName ?? "";
            set
            {
                // As in ProductsDatesGroup, the assigned value is discarded. A notification is
                // raised only when it differs from the derived name.
                if (string.Equals(ProductName, value, System.StringComparison.Ordinal))
                {
                    return;
                }


                this.OnPropertyChanged();
            }
        }


        private DateTime? _Date;
        /// <summary>
        /// 日期
        /// </summary>
        [JsonProperty]
        [DisplayName("日期")]
        public DateTime? Date
        {
            get => _Date;
            set
            {
                // Nullable.Equals treats two nulls as equal and otherwise compares the dates.
                // Reassigning the same date, or null over null, raises nothing.
                if (Nullable.Equals(_Date, value))
                {
                    return;
                }

                _Date = value;
                this.OnPropertyChanged();
            }
        }


        /// <summary>
        /// New instances start as 商品日期类型.过期日 rather than null. A JSON payload that omits Type keeps
        /// that default, while an explicit null still clears it.
        /// </summary>
        private Enums.商品日期类型? _Type = 商品日期类型.过期日;

        /// <summary>
        /// 日期类型
        /// </summary>
        [JsonProperty]
        [DisplayName("类型")]
        public Enums.商品日期类型? Type
        {
            get => _Type;
            set
            {
                if (Nullable.Equals(_Type, value))
                {
                    return;
                }

                _Type = value;
                this.OnPropertyChanged();
            }
        }

        private string _LastOperation;
        /// <summary>
        /// 操作
        /// </summary>
        [JsonProperty]
        [DisplayName("操作")]
        public string LastOperation
        {
            get => _LastOperation;
            set
            {
                if (string.Equals(_LastOperation, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _LastOperation = value;
                this.OnPropertyChanged();
            }
        }
        /// <summary>
        /// Both navigations in this class key on the same ProductID, giving two shapes of one
        /// product. Either may be loaded, and ProductName uses whichever is available, preferring
        /// ProductsNamePrices.
        /// </summary>
        private ProductsNameOnly _ProductsLites;
        /// <summary>
        /// 商品
        /// </summary>
        [AutoGenerateColumn(Visible = false)]
        [Navigate(nameof(ProductID))]
        public virtual ProductsNameOnly ProductsLites
        {
            get => _ProductsLites;
            set
            {
                if (Equals(_ProductsLites, value))
                {
                    return;
                }

                _ProductsLites = value;
                // ProductName is announced first because assigning this fallback source can change
                // the derived name.
                this.OnPropertyChanged(nameof(ProductName));
                this.OnPropertyChanged();
            }
        }
        private ProductsNamePrice _ProductsNamePrices;
        /// <summary>
        /// 商品名称
        /// </summary>
        [AutoGenerateColumn(Visible = false)]
        [Navigate(nameof(ProductID))]
        public virtual ProductsNamePrice ProductsNamePrices
        {
            get => _ProductsNamePrices;
            set
            {
                if (Equals(_ProductsNamePrices, value))
                {
                    return;
                }

                _ProductsNamePrices = value;
                // Same order as ProductsLites: the derived name is announced first, then this
                // navigation.
                this.OnPropertyChanged(nameof(ProductName));
                this.OnPropertyChanged();
            }
        }

    }

    /// <summary>
    /// Picture row for a product, serialized opt-in like ProductsDates. Synced and timestamp carry
    /// JsonProperty but are ignored by FreeSql, so they live only in memory and in JSON and are
    /// never written to the table.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ProductsPics : DataTableBase
    {
        private int _id;
        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [Column(IsIdentity = true)]
        public int ID
        {
            get => _id;
            set
            {
                if (_id == value)
                {
                    return;
                }

                _id = value;
                this.OnPropertyChanged();
            }
        }
        private int? _productID;
        /// <summary>
        /// 商品ID
        /// </summary>
        [AutoGenerateColumn(Visible = false)]
        [JsonProperty]
        public int? ProductID
        {
            get => _productID;
            set
            {
                if (_productID == value)
                {
                    return;
                }

                _productID = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty]
        [Column(IsIgnore = true)]
        [DisplayName("名称")]
        public string ProductName
        {
            // Same fallback order as ProductsDates.ProductName: the priced navigation, then the
            // name-only navigation, then an empty string.
            get => ProductsNamePrices?.ProductName ?? ProductsLites?.ProductName ?? "";
            set
            {
                // The value is discarded here as well; assigning only raises a notification when
                // it differs from the derived name.
                if (string.Equals(ProductName, value, System.StringComparison.Ordinal))
                {
                    return;
                }


                this.OnPropertyChanged();
            }
        }


        private string _Pic;
        /// <summary>
        /// 图片
        /// </summary>
        [JsonProperty]
        [DisplayName("图片")]
        public string Pic
        {
            get => _Pic;
            set
            {
                if (string.Equals(_Pic, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _Pic = value;
                this.OnPropertyChanged();
            }
        }
        /// <summary>
        /// Not persisted, so it is false on every row freshly loaded from the database; only JSON
        /// round-trips carry a true value.
        /// </summary>
        private bool _synced;
        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [Column(IsIgnore = true)]
        public bool Synced
        {
            get => _synced;
            set
            {
                if (_synced == value)
                {
                    return;
                }

                _synced = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// IsIgnore keeps this out of the table, so the value exists only on the object and in its
        /// JSON.
        /// </summary>
        private string _timestamp;

        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [Column(StringLength = 128, IsIgnore = true)]
        public string timestamp
        {
            get => _timestamp;
            set
            {
                if (string.Equals(_timestamp, value, global::System.StringComparison.Ordinal))
                {
                    return;
                }

                _timestamp = value;
                this.OnPropertyChanged();
            }
        }

        private ProductsNameOnly _ProductsLites;
        /// <summary>
        /// 商品
        /// </summary>
        [AutoGenerateColumn(Visible = false)]
        [Navigate(nameof(ProductID))]
        public virtual ProductsNameOnly ProductsLites
        {
            get => _ProductsLites;
            set
            {
                if (Equals(_ProductsLites, value))
                {
                    return;
                }

                _ProductsLites = value;
                // Both navigations announce ProductName before themselves, so the derived name
                // refreshes whichever source is assigned.
                this.OnPropertyChanged(nameof(ProductName));
                this.OnPropertyChanged();
            }
        }
        private ProductsNamePrice _ProductsNamePrices;
        /// <summary>
        /// 商品名称
        /// </summary>
        [AutoGenerateColumn(Visible = false)]
        [Navigate(nameof(ProductID))]
        public virtual ProductsNamePrice ProductsNamePrices
        {
            get => _ProductsNamePrices;
            set
            {
                if (Equals(_ProductsNamePrices, value))
                {
                    return;
                }

                _ProductsNamePrices = value;
                this.OnPropertyChanged(nameof(ProductName));
                this.OnPropertyChanged();
            }
        }

    }


    /// <summary>
    /// Links a product to a promotion with its discount terms, serialized opt-in. The promotion
    /// navigation travels in JSON but ProductsNamePrices does not, so the derived ProductName is
    /// what carries the product's name across.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PromotionProducts : DataTableBase
    {

        #region

        private int _id;
        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [Column(IsIdentity = true)]
        public int ID
        {
            get => _id;
            set
            {
                if (_id == value)
                {
                    return;
                }

                _id = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Required makes null fail DataAnnotations validation. The message is formatted from the
        /// display name, so "{0}不能为空" becomes "商品ID不能为空". The setter itself accepts null.
        /// </summary>
        private int? _productID;
        /// <summary>
        /// 商品ID
        /// </summary>
        [AutoGenerateColumn(Visible = false)]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty]
        [DisplayName("商品ID")]
        public int? ProductID
        {
            get => _productID;
            set
            {
                if (_productID == value)
                {
                    return;
                }

                _productID = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty]
        [Column(IsIgnore = true)]
        [DisplayName("名称")]
        public string ProductName
        {
            // Only ProductsNamePrices supplies the name here, with no name-only fallback, so an
            // unloaded navigation reads as an empty string.
            get => ProductsNamePrices?.ProductName ?? "";
            set
            {
                if (string.Equals(ProductName, value, System.StringComparison.Ordinal))
                {
                    return;
                }


                this.OnPropertyChanged();
            }
        }


        /// <summary>
        /// Range allows 0 through 100 inclusive, but the setter stores any int. A value such as 150
        /// is kept until DataAnnotations validation rejects it with the 折扣范围 message.
        /// </summary>
        private int _discountEspecial;
        /// <summary>
        /// 特别折扣M
        /// </summary>
        [JsonProperty]
        [Range(typeof(int), "0", "100", ErrorMessage = "折扣范围 (0-100).")]
        [DisplayName("特别折扣M")]
        public int DiscountEspecial
        {
            get => _discountEspecial;
            set
            {
                if (_discountEspecial == value)
                {
                    return;
                }

                _discountEspecial = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Mapped as decimal(19,4): up to 15 digits before the point and 4 after.
        /// </summary>
        private decimal? _priceEspecial;
        /// <summary>
        /// 特价T
        /// </summary>
        [Column(DbType = "decimal(19,4)")]
        [JsonProperty]
        [DisplayName("特价M")]
        public decimal? PriceEspecial
        {
            get => _priceEspecial;
            set
            {
                // Two nulls compare equal, and amounts that differ only in scale, such as 2.5 and
                // 2.50, also compare equal, so neither raises a notification.
                if (decimal.Equals(_priceEspecial, value))
                {
                    return;
                }

                _priceEspecial = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Holds only the raw ID of the target product. Unlike ProductID it has no navigation and
        /// is not required, so null is accepted by validation.
        /// </summary>
        private int? _productIDTarget;
        /// <summary>
        /// 买商品A数量X,送商品B数量Y:条件B商品ID
        /// </summary>
        [JsonProperty]
        [DisplayName("买商品A数量X,送商品B数量Y:条件B商品ID")]
        public int? ProductIDTarget
        {
            get => _productIDTarget;
            set
            {
                if (Nullable.Equals(_productIDTarget, value))
                {
                    return;
                }

                _productIDTarget = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Foreign key read by the promotion navigation. Null fails the Required check with the
        /// message "活动ID不能为空".
        /// </summary>
        private int? _promotionID;
        /// <summary>
        /// 活动ID
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty]
        [DisplayName("活动ID")]
        public int? PromotionID
        {
            get => _promotionID;
            set
            {
                if (_promotionID == value)
                {
                    return;
                }

                _promotionID = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Stored independently of the promotion navigation. Assigning promotion does not update
        /// this name, so the two can differ.
        /// </summary>
        private string _promotionName;
        /// <summary>
        /// 活动名称
        /// </summary>
        [JsonProperty]
        [DisplayName("活动名称")]
        public string PromotionName
        {
            get => _promotionName;
            set
            {
                if (string.Equals(_promotionName, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _promotionName = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Marked JsonProperty, so whatever Promotions object is loaded is serialized inside each
        /// row.
        /// </summary>
        private Promotions _promotion;
        /// <summary>
        /// 推广活动
        /// </summary>
        [JsonProperty]
        [Navigate(nameof(PromotionID))]
        [DisplayName("推广活动")]
        public virtual Promotions promotion
        {
            get => _promotion;
            set
            {
                if (Equals(_promotion, value))
                {
                    return;
                }

                _promotion = value;
                this.OnPropertyChanged();
            }
        }

        private ProductsNamePrice _ProductsNamePrices;
        /// <summary>
        /// 商品
        /// </summary>
        [AutoGenerateColumn(Visible = false)]
        [Navigate(nameof(ProductID))]
        [DisplayName("商品")]
        public virtual ProductsNamePrice ProductsNamePrices
        {
            get => _ProductsNamePrices;
            set
            {
                if (Equals(_ProductsNamePrices, value))
                {
                    return;
                }

                _ProductsNamePrices = value;
                this.OnPropertyChanged(nameof(ProductName));
                this.OnPropertyChanged();
            }
        }

        #endregion
    }

}
