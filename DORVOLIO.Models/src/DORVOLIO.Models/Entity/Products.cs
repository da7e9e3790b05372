/*
 * Describes one product record that FreeSql maps to a table and Newtonsoft.Json serializes. It
 * holds an identity key, a barcode and a user code that must each be unique, names, a purchase
 * price and up to eight selling prices, stock counts, carton sizes, purchase limits and numbered
 * option slots. Each public property wraps a private field declared in the lower region. String,
 * byte-array and a few nullable properties compare with object.Equals inline and then call
 * OnPropertyChanged, while most numeric ones hand off to SetProperty. Field initializers give the
 * values a new instance starts with, and several getters turn a stored null into 0, so what
 * callers and JSON see can differ from what is stored.
 */
using System;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System.ComponentModel;
using DORVOLIO.Models.Dto;
using System.Runtime.CompilerServices;
using System.ComponentModel.DataAnnotations;

namespace DORVOLIO.Models.Entity
{
    /// <summary>
    /// Both indexes are created as unique (third argument true), so the database refuses a second
    /// row with the same BarCode, or with the same UserCode, and the insert or update fails. With
    /// MemberSerialization.OptIn, Newtonsoft reads and writes only members marked JsonProperty.
    /// CategoryID and the Categories navigation carry no such mark and never appear in JSON, and
    /// neither do the private fields.
    /// </summary>
    [Index("uk_BarCode", nameof(BarCode), true)]
    [Index("uk_UserCode", nameof(UserCode), true)]
    [JsonObject(MemberSerialization.OptIn)]

    public class Products : DataTableBase
    {

        #region 属性
        /// <summary>
        /// IsIgnore keeps ibnumber out of the table mapping, but JsonProperty still serializes it.
        /// Its value therefore survives a JSON round trip and is lost on any database save and
        /// reload. Like the other string properties, assigning text equal to the current value
        /// returns early and raises no change notification, because string.Equals compares content.
        /// </summary>
        [JsonProperty]
        [Column(IsIgnore = true)]
        public string ibnumber { get => _ibnumber; set { if (object.Equals(_ibnumber, value)) return; _ibnumber = value; OnPropertyChanged(); } }
        /// <summary>
        /// 键
        /// </summary>
        [JsonProperty]
        [Column(IsIdentity = true)]
        public int ProductID { get => _ProductID; set { if (object.Equals(_ProductID, value)) return; _ProductID = value; OnPropertyChanged(); } }
        /// <summary>
        /// 条码
        /// </summary>
        [JsonProperty]
        [Column(StringLength = 128)]
        [DisplayName("条码")]
        public string BarCode { get => _BarCode; set { if (object.Equals(_BarCode, value)) return; _BarCode = value; OnPropertyChanged(); } }
        /// <summary>
        /// 编号
        /// </summary>
        [JsonProperty]
        [Column(StringLength = 128)]
        [DisplayName("编号")]
        public string UserCode { get => _UserCode; set { if (object.Equals(_UserCode, value)) return; _UserCode = value; OnPropertyChanged(); } }
        /// <summary>
        /// 基本信息(输入简称)
        /// </summary>
        [JsonProperty]
        [DisplayName("商品名称")]
        public string ProductName { get => _ProductName; set { if (object.Equals(_ProductName, value)) return; _ProductName = value; OnPropertyChanged(); } }
        /// <summary>
        /// 扩展信息(输入全称)
        /// </summary>
        [JsonProperty]
        public string ProductName2 { get => _ProductName2; set { if (object.Equals(_ProductName2, value)) return; _ProductName2 = value; OnPropertyChanged(); } }

        /// <summary>
        /// The field behind ProductName3 starts as the day the instance was built, formatted
        /// yyyy-MM-dd from the local DateTime.Now. A new product therefore already holds a
        /// ten-character date text rather than null, and that text is what gets saved if nobody
        /// sets it. After that it is plain string data, and nothing in this class refreshes it when
        /// other properties change.
        /// </summary>
        [DisplayName("编辑日期")]
        /// <summary>
        /// 可为空(扩展)
        /// </summary>
        [JsonProperty]
        public string ProductName3 { get => _ProductName3; set { if (object.Equals(_ProductName3, value)) return; _ProductName3 = value; OnPropertyChanged(); } }
        /// <summary>
        /// 可为空(扩展)
        /// </summary>
        [DisplayName("保质期")]
        [JsonProperty]
        public string ProductName4 { get => _ProductName4; set { if (object.Equals(_ProductName4, value)) return; _ProductName4 = value; OnPropertyChanged(); } }
        /// <summary>
        /// 可为空(扩展)
        /// </summary>
        [JsonProperty]
        public string ProductName5 { get => _ProductName5; set { if (object.Equals(_ProductName5, value)) return; _ProductName5 = value; OnPropertyChanged(); } }
        /// <summary>
        /// 可为空(扩展 进价)
        /// </summary>
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal? PricePurchase { get => _PricePurchase; set => SetProperty(ref _PricePurchase, value); }

        /// <summary>
        /// 不为空(扩展 出厂价?)
        /// </summary>
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal UnitPrice { get => _UnitPrice; set => SetProperty(ref _UnitPrice, value); }
        /// <summary>
        /// 可为空(扩展 售价())
        /// </summary>
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal? UnitPrice2 { get => _UnitPrice2; set => SetProperty(ref _UnitPrice2, value); }
        /// <summary>
        /// 可为空(扩展 售价())
        /// </summary>
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal? UnitPrice3 { get => _UnitPrice3; set => SetProperty(ref _UnitPrice3, value); }
        /// <summary>
        /// 可为空(扩展 售价())
        /// </summary>
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal? UnitPrice4 { get => _UnitPrice4; set => SetProperty(ref _UnitPrice4, value); }
        /// <summary>
        /// 可为空(扩展 售价())
        /// </summary>
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal? UnitPrice5 { get => _UnitPrice5; set => SetProperty(ref _UnitPrice5, value); }
        /// <summary>
        /// 可为空(扩展 售价())
        /// </summary>
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal? UnitPrice6 { get => _UnitPrice6; set => SetProperty(ref _UnitPrice6, value); }
        /// <summary>
        /// 可为空(扩展 售价())
        /// </summary>
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal? UnitPrice7 { get => _UnitPrice7; set => SetProperty(ref _UnitPrice7, value); }
        /// <summary>
        /// 可为空(扩展 售价())
        /// </summary>
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal? UnitPrice8 { get => _UnitPrice8; set => SetProperty(ref _UnitPrice8, value); }
        /// <summary>
        /// 可为空(扩展 平均售价(算出来)) 
        /// </summary>
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal? UnitPriceAVG { get => _UnitPriceAVG; set => SetProperty(ref _UnitPriceAVG, value); }
        /// <summary>
        /// 可为空(扩展 最后售价(算出来))
        /// </summary>
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal? UnitPriceLast { get => _UnitPriceLast; set => SetProperty(ref _UnitPriceLast, value); }

        /// <summary>
        /// 可为空(扩展 税)
        /// </summary>
        [JsonProperty]
        public float? Tax { get => _Tax ?? 0; set => SetProperty(ref this._Tax, value); }
        /// <summary>
        /// 默认 1
        /// </summary>
        [JsonProperty]
        public int? SupplierID { get => _SupplierID; set => SetProperty(ref this._SupplierID, value); }
        /// <summary>
        /// 默认 1
        /// </summary>
        public int? CategoryID { get => _CategoryID; set => SetProperty(ref this._CategoryID, value); }
        /// <summary>
        /// 默认 1
        /// </summary>
        [JsonProperty]
        public int QuantityPerUnit { get => _QuantityPerUnit; set => SetProperty(ref this._QuantityPerUnit, value); }
        /// <summary>
        /// 可以为空
        /// </summary>
        [JsonProperty]
        public int QuantityPerUnit2nd { get => _QuantityPerUnit2nd; set => SetProperty(ref this._QuantityPerUnit2nd, value); }
        /// <summary>
        /// The getter returns 0 whenever the backing field is null, so callers and JSON output
        /// never see null here. For example, assigning null and reading back gives 0, while the
        /// field itself still holds null. Tax, Discount, Option1 and UnitPriceTaxExcluded follow
        /// the same pattern; Tax falls back to 0 only after an explicit null, since its field
        /// starts at 0.21.
        /// </summary>
        [JsonProperty]
        public double? UnitsInStock { get => _UnitsInStock ?? 0; set => SetProperty(ref this._UnitsInStock, value); }
        /// <summary>
        /// Same null-to-0 getter as UnitsInStock: the field starts at 0, and even a null assignment
        /// reads back as 0.
        /// </summary>
        [JsonProperty]
        public double? UnitsOnOrder { get => _UnitsOnOrder ?? 0; set => SetProperty(ref this._UnitsOnOrder, value); }
        /// <summary>
        /// Same null-to-0 getter as the two counts above. The class never derives one stock figure
        /// from another; each is set independently.
        /// </summary>
        [JsonProperty]
        public double? UnitsOnPurchase { get => _UnitsOnPurchase ?? 0; set => SetProperty(ref this._UnitsOnPurchase, value); }

        /// <summary>
        /// Labelled 状态 for display, this starts at 0. Its getter returns the field unchanged, so
        /// unlike the stock counts above, a null assignment reads back as null and is serialized as
        /// null.
        /// </summary>
        [JsonProperty]
        [DisplayName("状态")]
        public int? MarketingNO { get => _MarketingNO; set => SetProperty(ref this._MarketingNO, value); }
        /// <summary>
        /// 默认 0
        /// </summary>
        [JsonProperty]
        public bool? Discontinued { get => _Discontinued; set => SetProperty(ref this._Discontinued, value); }

        /// <summary>
        /// 默认 0 折扣
        /// </summary>
        [JsonProperty]
        public int? Discount { get => _Discount ?? 0; set => SetProperty(ref this._Discount, value); }
        /// <summary>
        /// 可以为空
        /// </summary>
        [JsonProperty]
        public DateTime? DtoStartDate { get => _DtoStartDate; set => SetProperty(ref this._DtoStartDate, value); }
        /// <summary>
        /// 可以为空
        /// </summary>
        [JsonProperty]
        public DateTime? DtoExipDate { get => _DtoExipDate; set => SetProperty(ref this._DtoExipDate, value); }
        /// <summary>
        /// 可以为空
        /// </summary>
        [JsonProperty]
        [Column(StringLength = -1)]
        public string Remark { get => _Remark; set { if (object.Equals(_Remark, value)) return; _Remark = value; OnPropertyChanged(); } }
        /// <summary>
        /// 可以为空
        /// </summary>
        [JsonProperty]
        public double? ReorderLevel { get => _ReorderLevel; set { if (object.Equals(_ReorderLevel, value)) return; _ReorderLevel = value; OnPropertyChanged(); } }
        /// <summary>
        /// 可以为空
        /// </summary>
        [JsonProperty]
        [Column(StringLength = 100)]
        [DisplayName("存放位置")]
        public string StorageLocation { get => _StorageLocation; set { if (object.Equals(_StorageLocation, value)) return; _StorageLocation = value; OnPropertyChanged(); } }
        /// <summary>
        /// 可以为空
        /// </summary>
        [JsonProperty]
        [Column(StringLength = 128)]
        public string timestamp { get => _timestamp; set { if (object.Equals(_timestamp, value)) return; _timestamp = value; OnPropertyChanged(); } }
        /// <summary>
        /// 可以为空
        /// </summary>
        [JsonProperty]
        [Column(StringLength = -1)]
        public string Picture { get => _Picture; set { if (object.Equals(_Picture, value)) return; _Picture = value; OnPropertyChanged(); } }
        /// <summary>
        /// 可以为空
        /// </summary>
        [JsonProperty]
        [Column(StringLength = -2)]
        public string fjson { get => _fjson; set { if (object.Equals(_fjson, value)) return; _fjson = value; OnPropertyChanged(); } }
        /// <summary>
        /// 可以为空
        /// </summary>
        [JsonProperty]
        [Column(StringLength = -2)]
        public string fjson2 { get => _fjson2; set { if (object.Equals(_fjson2, value)) return; _fjson2 = value; OnPropertyChanged(); } }
        /// <summary>
        /// 可以为空
        /// </summary>
        [JsonProperty]
        public bool? hide { get => _hide; set { if (object.Equals(_hide, value)) return; _hide = value; OnPropertyChanged(); } }
        /// <summary>
        /// 可以为空
        /// </summary>
        [JsonProperty]
        public string Leng2ProductName { get => _Leng2ProductName; set { if (object.Equals(_Leng2ProductName, value)) return; _Leng2ProductName = value; OnPropertyChanged(); } }
        /// <summary>
        /// 可以为空
        /// </summary>
        [JsonProperty]
        [DisplayName("产地")]
        public string Leng3ProductName { get => _Leng3ProductName; set { if (object.Equals(_Leng3ProductName, value)) return; _Leng3ProductName = value; OnPropertyChanged(); } }
        /// <summary>
        /// 可以为空
        /// </summary>
        [JsonProperty]
        [DisplayName("品质标签")]
        public string Leng4ProductName { get => _Leng4ProductName; set { if (object.Equals(_Leng4ProductName, value)) return; _Leng4ProductName = value; OnPropertyChanged(); } }
        /// <summary>
        /// 可以为空
        /// </summary>
        [JsonProperty]
        [DisplayName("重量标签")]
        public string Leng5ProductName { get => _Leng5ProductName; set { if (object.Equals(_Leng5ProductName, value)) return; _Leng5ProductName = value; OnPropertyChanged(); } }
        /// <summary>
        /// Each of the four Leng*Remark columns is capped at 500 characters by the mapping, while
        /// Remark above uses a non-positive length that FreeSql treats as unbounded text. The
        /// Chinese DisplayName labels are only metadata and change no behaviour in this class.
        /// </summary>
        [JsonProperty]
        [Column(StringLength = 500)]
        [DisplayName("备注2")]
        public string Leng2Remark { get => _Leng2Remark; set { if (object.Equals(_Leng2Remark, value)) return; _Leng2Remark = value; OnPropertyChanged(); } }
        /// <summary>
        /// Although labelled as an internal note, it is marked JsonProperty like the others, so it
        /// is written to every JSON form of the product.
        /// </summary>
        [JsonProperty]
        [Column(StringLength = 500)]
        [DisplayName("内部备注")]
        public string Leng3Remark { get => _Leng3Remark; set { if (object.Equals(_Leng3Remark, value)) return; _Leng3Remark = value; OnPropertyChanged(); } }
        /// <summary>
        /// Labelled as the image sync state, but it is stored as free text of up to 500 characters.
        /// Nothing here parses it or ties it to Image or Picture.
        /// </summary>
        [JsonProperty]
        [Column(StringLength = 500)]
        [DisplayName("图片同步状态")]
        public string Leng4Remark { get => _Leng4Remark; set { if (object.Equals(_Leng4Remark, value)) return; _Leng4Remark = value; OnPropertyChanged(); } }
        /// <summary>
        /// Labelled as a promotion or activity, this is free text like the other remarks. The class
        /// does not link it to Discount, DtoStartDate or DtoExipDate.
        /// </summary>
        [JsonProperty]
        [Column(StringLength = 500)]
        [DisplayName("活动")]
        public string Leng5Remark { get => _Leng5Remark; set { if (object.Equals(_Leng5Remark, value)) return; _Leng5Remark = value; OnPropertyChanged(); } }
        /// <summary>
        /// UUid
        /// </summary>
        [JsonProperty]
        [Column(StringLength = 128)]
        public string BigProductID { get => _BigProductID; set { if (object.Equals(_BigProductID, value)) return; _BigProductID = value; OnPropertyChanged(); } }
        /// <summary>
        /// Stored as up to 300 characters of free text. The class neither splits it nor checks it
        /// against Color or OptionS2.
        /// </summary>
        [JsonProperty]
        [Column(StringLength = 300)]
        public string colorsize { get => _colorsize; set { if (object.Equals(_colorsize, value)) return; _colorsize = value; OnPropertyChanged(); } }
        /// <summary>
        /// decimal(19,4) allows 15 integer digits and 4 fractional digits, so a value such as 12.5
        /// is stored as 12.5000. Like PricePurchase, it starts null, and the getter passes null
        /// through.
        /// </summary>
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal? PriceFactory { get => _PriceFactory; set => SetProperty(ref _PriceFactory, value); }

        /// <summary>
        /// Same column type as PriceFactory. It stays null until set and reaches JSON as null,
        /// because this getter does no substitution.
        /// </summary>
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal? PriceTransport { get => _PriceTransport; set => SetProperty(ref _PriceTransport, value); }

        /// <summary>
        /// Has no Column attribute, so it takes FreeSql's default mapping for a nullable double. It
        /// starts null and is not computed from the Units* counts in this class.
        /// </summary>
        [JsonProperty]
        public double? QuantityTotal { get => _QuantityTotal; set => SetProperty(ref _QuantityTotal, value); }

        /// <summary>
        /// 外箱长
        /// </summary>
        [JsonProperty]
        public double? height { get => _height; set => SetProperty(ref this._height, value); }

        /// <summary>
        /// 外箱宽
        /// </summary>
        [JsonProperty]
        public double? width { get => _width; set => SetProperty(ref this._width, value); }
        /// <summary>
        /// 外箱高
        /// </summary>
        [JsonProperty]
        public double? length { get => _length; set => SetProperty(ref this._length, value); }
        /// <summary>
        /// 外箱重
        /// </summary>
        [JsonProperty]
        public double? weight { get => _weight; set => SetProperty(ref this._weight, value); }

        /// <summary>
        /// 可以为空
        /// </summary>
        [JsonProperty]
        public double? MaxBultos2nd { get => _MaxBultos2nd; set => SetProperty(ref this._MaxBultos2nd, value); }

        /// <summary>
        /// Option1 reads null as 0 and starts at 0. Option2 to Option8 below start null and return
        /// null unchanged, so code that treats all option slots alike must allow for this
        /// difference.
        /// </summary>
        [JsonProperty]
        public int? Option1 { get => _Option1 ?? 0; set => SetProperty(ref this._Option1, value); }
        /// <summary>
        /// Starts null and is returned unchanged. No rule in this class links it to QuantityPerUnit
        /// or QuantityPerUnit2nd, which both start at 1.
        /// </summary>
        [JsonProperty]
        public int? UnboxLevel { get => _UnboxLevel; set => SetProperty(ref _UnboxLevel, value); }

        /// <summary>
        /// object.Equals on arrays compares references. Assigning a new array with identical bytes
        /// still raises a notification, and changing bytes inside the held array raises none.
        /// Newtonsoft writes a byte array as a Base64 string, so large images make the JSON much
        /// larger.
        /// </summary>
        [JsonProperty]
        public byte[] Image { get => _Image; set { if (object.Equals(_Image, value)) return; _Image = value; OnPropertyChanged(); } }
        /// <summary>
        /// The field starts at 0, but the getter does not replace null. After an explicit null
        /// assignment, Views reads and serializes as null.
        /// </summary>
        [JsonProperty]
        public int? Views { get => _Views; set => SetProperty(ref this._Views, value); }
        /// <summary>
        /// 小程序uuid
        /// </summary>
        [JsonProperty]
        [Column(StringLength = 450)]
        public Guid? UUID { get => _UUID; set => SetProperty(ref _UUID, value); }
        /// <summary>
        /// Starts null, and no navigation property is declared for it, unlike CategoryID. Only the
        /// raw number is stored and serialized.
        /// </summary>
        [JsonProperty]
        public int? SellerID { get => _SellerID; set => SetProperty(ref _SellerID, value); }
        /// <summary>
        /// Capped at 128 characters, this is a separate column from colorsize. Setting one does not
        /// change the other.
        /// </summary>
        [JsonProperty]
        [Column(StringLength = 128)]
        public string Color { get => _Color; set { if (object.Equals(_Color, value)) return; _Color = value; OnPropertyChanged(); } }
        /// <summary>
        /// 单人限购
        /// </summary>
        [JsonProperty]
        public int? limit { get => _limit; set => SetProperty(ref _limit, value); }
        /// <summary>
        /// 总限量
        /// </summary>
        [JsonProperty]
        public int? limitQty { get => _limitQty; set => SetProperty(ref _limitQty, value); }
        /// <summary>
        /// SKU-父商品ID
        /// </summary>
        [JsonProperty]
        [Column(StringLength = 128)]
        public string Parent { get => _Parent; set => SetProperty(ref _Parent, value); }

        /// <summary>
        /// 累加数
        /// </summary>
        [JsonProperty]
        public float? Step { get => _Step; set => SetProperty(ref this._Step, value); }
        /// <summary>
        /// Option2 starts null and returns null unchanged, unlike Option1. A freshly built product
        /// therefore reports 0 for Option1 and null for Option2 through Option8.
        /// </summary>
        [JsonProperty]
        public int? Option2 { get => _Option2; set => SetProperty(ref _Option2, value); }
        /// <summary>
        /// Same shape as Option2: nullable, starts null, and is passed through SetProperty with no
        /// substitution.
        /// </summary>
        [JsonProperty]
        public int? Option3 { get => _Option3; set => SetProperty(ref _Option3, value); }
        [JsonProperty]
        public int? Option4 { get => _Option4; set => SetProperty(ref _Option4, value); }
        /// <summary>
        /// Same shape as Option2. Each Option slot here is an independent column, and the class
        /// attaches no meaning to any of them.
        /// </summary>
        [JsonProperty]
        public int? Option5 { get => _Option5; set => SetProperty(ref _Option5, value); }
        [JsonProperty]
        public int? Option6 { get => _Option6; set => SetProperty(ref _Option6, value); }
        [JsonProperty]
        public int? Option7 { get => _Option7; set => SetProperty(ref _Option7, value); }
        /// <summary>
        /// The last of the nullable integer option slots. Like Option2 to Option7, it starts null
        /// and serializes as null until set.
        /// </summary>
        [JsonProperty]
        public int? Option8 { get => _Option8; set => SetProperty(ref _Option8, value); }
        /// <summary>
        /// OptionS1 uses the inline equality check, so assigning the same text raises no
        /// notification. OptionS2 below is documented as a comma-separated list of models entered
        /// in the app, but this class stores it as one string and never splits or validates it.
        /// </summary>
        [JsonProperty]
        public string OptionS1 { get => _OptionS1; set { if (object.Equals(_OptionS1, value)) return; _OptionS1 = value; OnPropertyChanged(); } }
        /// <summary>
        /// app版手动输入多个型号逗号分隔 
        /// </summary>
        [JsonProperty]
        [DisplayName("APP多规格(逗号分隔)")]
        public string OptionS2 { get => _OptionS2; set { if (object.Equals(_OptionS2, value)) return; _OptionS2 = value; OnPropertyChanged(); } }

        /// <summary>
        /// 不含税价
        /// </summary>
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal? UnitPriceTaxExcluded { get => unitPriceTaxExcluded ?? 0; set => SetProperty(ref unitPriceTaxExcluded, value); }

        /// <summary>
        /// Navigate(nameof(CategoryID)) tells FreeSql to load this object through the CategoryID
        /// foreign key, which starts at 1, so a new product points at category 1 unless changed.
        /// The property has no JsonProperty and is therefore never serialized. Its setter compares
        /// by reference unless CategoriesNameOnly overrides Equals.
        /// </summary>
        [FreeSql.DataAnnotations.Navigate(nameof(CategoryID))]
        public virtual CategoriesNameOnly Categories { get => _Categories; set { if (object.Equals(_Categories, value)) return; _Categories = value; OnPropertyChanged(); } }


        #endregion

        #region 变量
        /// <summary>
        /// ibnumber
        /// </summary>
        private string _ibnumber = null;
        /// <summary>
        /// ProductID
        /// </summary>
        private int _ProductID = 0;
        /// <summary>
        /// BarCode
        /// </summary>
        private string _BarCode = null;
        /// <summary>
        /// UserCode
        /// </summary>
        private string _UserCode = null;
        /// <summary>
        /// ProductName
        /// </summary>
        private string _ProductName = null;
        /// <summary>
        /// ProductName2
        /// </summary>
        private string _ProductName2 = null;
        /// <summary>
        /// ProductName3
        /// </summary>
        private string _ProductName3 = DateTime.Now.ToString("yyyy-MM-dd");//可为空(扩展)
        /// <summary>
        /// ProductName4
        /// </summary>
        private string _ProductName4 = null;
        /// <summary>
        /// ProductName5
        /// </summary>
        private string _ProductName5 = null;
        /// <summary>
        /// PricePurchase
        /// </summary>
        private decimal? _PricePurchase = null;
        /// <summary>
        /// UnitPrice
        /// </summary>
        private decimal _UnitPrice = 0;
        /// <summary>
        /// UnitPrice2
        /// </summary>
        private decimal? _UnitPrice2 = null;
        /// <summary>
        /// UnitPrice3
        /// </summary>
        private decimal? _UnitPrice3 = null;
        /// <summary>
        /// UnitPrice4
        /// </summary>
        private decimal? _UnitPrice4 = null;
        /// <summary>
        /// UnitPrice5
        /// </summary>
        private decimal? _UnitPrice5 = null;
        /// <summary>
        /// UnitPrice6
        /// </summary>
        private decimal? _UnitPrice6 = null;
        /// <summary>
        /// UnitPrice7
        /// </summary>
        private decimal? _UnitPrice7 = null;
        /// <summary>
        /// UnitPrice8
        /// </summary>
        private decimal? _UnitPrice8 = null;
        /// <summary>
        /// UnitPriceAVG
        /// </summary>
        private decimal? _UnitPriceAVG = null;
        /// <summary>
        /// UnitPriceLast
        /// </summary>
        private decimal? _UnitPriceLast = null;

        /// <summary>
        /// Tax
        /// </summary>
        private float? _Tax = 0.21f;//可为空(扩展) 税
        /// <summary>
        /// SupplierID
        /// </summary>
        private int? _SupplierID = 1;//默认 1
        /// <summary>
        /// CategoryID
        /// </summary>
        private int? _CategoryID = 1;//默认1
        /// <summary>
        /// QuantityPerUnit
        /// </summary>
        private int _QuantityPerUnit = 1;
        /// <summary>
        /// QuantityPerUnit2nd
        /// </summary>
        private int _QuantityPerUnit2nd = 1;
        /// <summary>
        /// UnitsInStock
        /// </summary>
        private double? _UnitsInStock = 0;
        /// <summary>
        /// UnitsOnOrder
        /// </summary>
        private double? _UnitsOnOrder = 0;
        /// <summary>
        /// UnitsOnPurchase
        /// </summary>
        private double? _UnitsOnPurchase = 0;
        /// <summary>
        /// MarketingNO
        /// </summary>
        private int? _MarketingNO = 0;
        /// <summary>
        /// Discontinued
        /// </summary>
        private bool? _Discontinued = false;

        /// <summary>
        /// Discount
        /// </summary>
        private int? _Discount = 0;//折扣
        /// <summary>
        /// DtoStartDate
        /// </summary>
        private DateTime? _DtoStartDate = null;
        /// <summary>
        /// DtoExipDate
        /// </summary>
        private DateTime? _DtoExipDate = null;
        /// <summary>
        /// Remark
        /// </summary>
        private string _Remark = null;
        /// <summary>
        /// ReorderLevel
        /// </summary>
        private double? _ReorderLevel = null;
        /// <summary>
        /// StorageLocation
        /// </summary>
        private string _StorageLocation = null;
        /// <summary>
        /// timestamp
        /// </summary>
        private string _timestamp = null;
        /// <summary>
        /// Picture
        /// </summary>
        private string _Picture = null;
        /// <summary>
        /// fjson
        /// </summary>
        private string _fjson = null;
        /// <summary>
        /// fjson2
        /// </summary>
        private string _fjson2 = null;
        /// <summary>
        /// hide
        /// </summary>
        private bool? _hide = null;
        /// <summary>
        /// Leng2ProductName
        /// </summary>
        private string _Leng2ProductName = null;
        /// <summary>
        /// Leng3ProductName
        /// </summary>
        private string _Leng3ProductName = null;
        /// <summary>
        /// Leng4ProductName
        /// </summary>
        private string _Leng4ProductName = null;
        /// <summary>
        /// Leng5ProductName
        /// </summary>
        private string _Leng5ProductName = null;
        /// <summary>
        /// Leng2Remark
        /// </summary>
        private string _Leng2Remark = null;
        /// <summary>
        /// Leng3Remark
        /// </summary>
        private string _Leng3Remark = null;
        /// <summary>
        /// Leng4Remark
        /// </summary>
        private string _Leng4Remark = null;
        /// <summary>
        /// Leng5Remark
        /// </summary>
        private string _Leng5Remark = null;
        /// <summary>
        /// BigProductID
        /// </summary>
        private string _BigProductID = null;
        /// <summary>
        /// colorsize
        /// </summary>
        private string _colorsize = null;
        /// <summary>
        /// PriceFactory
        /// </summary>
        private decimal? _PriceFactory = null;
        /// <summary>
        /// PriceTransport
        /// </summary>
        private decimal? _PriceTransport = null;
        /// <summary>
        /// QuantityTotal
        /// </summary>
        private double? _QuantityTotal = null;

        /// <summary>
        /// height
        /// </summary>
        private double? _height = 0;//可为空(扩展)
        /// <summary>
        /// width
        /// </summary>
        private double? _width = 0;//可为空(扩展)
        /// <summary>
        /// length
        /// </summary>
        private double? _length = 0;//可为空(扩展)
        /// <summary>
        /// weight
        /// </summary>
        private double? _weight = 0;//可为空(扩展)
        /// <summary>
        /// MaxBultos2nd
        /// </summary>
        private double? _MaxBultos2nd = null;

        /// <summary>
        /// Option1
        /// </summary>
        private int? _Option1 = 0;
        /// <summary>
        /// UnboxLevel
        /// </summary>
        private int? _UnboxLevel = null;
        /// <summary>
        /// Image
        /// </summary>
        private byte[] _Image = null;

        /// <summary>
        /// 访问数
        /// </summary>
        private int? _Views = 0;

        /// <summary>
        /// UUID
        /// </summary>
        private Guid? _UUID = null;
        /// <summary>
        /// SellerID
        /// </summary>
        private int? _SellerID = null;

        /// <summary>
        /// Color
        /// </summary>
        private string _Color = null;
        /// <summary>
        /// limit
        /// </summary>
        private int? _limit = null;
        /// <summary>
        /// limitQty
        /// </summary>
        private int? _limitQty = null;
        /// <summary>
        /// Parent
        /// </summary>
        private string _Parent = null;

        /// <summary>
        /// 累加数
        /// </summary>
        private float? _Step = 1;//累加数
        /// <summary>
        /// Option2
        /// </summary>
        private int? _Option2 = null;
        /// <summary>
        /// Option3
        /// </summary>
        private int? _Option3 = null;
        /// <summary>
        /// Option4
        /// </summary>
        private int? _Option4 = null;
        /// <summary>
        /// Option5
        /// </summary>
        private int? _Option5 = null;
        /// <summary>
        /// Option6
        /// </summary>
        private int? _Option6 = null;
        /// <summary>
        /// Option7
        /// </summary>
        private int? _Option7 = null;
        /// <summary>
        /// Option8
        /// </summary>
        private int? _Option8 = null;
        /// <summary>
        /// OptionS1
        /// </summary>
        private string _OptionS1 = null;
        /// <summary>
        /// OptionS2
        /// 可为空app版手动输入多个型号
        /// </summary>
        private string _OptionS2 = null;
        /// <summary>
        /// Stays null until a caller assigns it or FreeSql fills the navigation during loading;
        /// changing CategoryID does not clear or reload it here.
        /// </summary>
        private CategoriesNameOnly _Categories = null;
        /// <summary>
        /// Has no initializer, so it starts null, yet the public getter reports 0 for null. The
        /// class never computes it from UnitPrice and Tax; whatever is assigned is what gets
        /// stored.
        /// </summary>
        private decimal? unitPriceTaxExcluded;
        #endregion


    }
}
