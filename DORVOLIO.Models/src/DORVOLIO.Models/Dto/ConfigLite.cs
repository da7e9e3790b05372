/*
 * Two FreeSql entity classes over the same Config table of user accounts, both built on
 * DataTableBase so their setters raise PropertyChanged when a value changes. ConfigLite carries
 * the full account: login name and password, boolean permission flags, nullable record-permission
 * enums whose getters fall back to 无授权, reserved code fields and a JSON-mapped AdvancedPermissions
 * object. ConfigNameRes is a narrower view with only identity, login, admin and disabled columns,
 * plus a Password property that is not mapped to the database. DisableSyncStructure on both tells
 * FreeSql not to alter the table to match either class, so the two can share one schema.
 */
using static DORVOLIO.Enums;
using DORVOLIO.Models.Entity;
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace DORVOLIO.Models.Dto
{
	/// <summary>
	/// OptIn means Json.NET serializes only members marked with JsonProperty. The Index attribute
	/// declares a unique index named uk_Username on Username.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	[Table(Name = "Config", DisableSyncStructure = true)]
  [Index("uk_Username", "Username", true)]
	public class ConfigLite : DataTableBase
	{
    /// <summary>
    /// Backing fields for the properties below. The initializers set the defaults a new instance
    /// starts with: Username is an empty string, the three record enums are 无授权 and user_hide is
    /// false. The other flags start false and the other strings start null.
    /// </summary>
    private int _EmployeeID;
    private string? _Username = "";
    private string? _UserPW;
    private bool _EditCustomer;
    private bool _EditProduct;
    private bool Authority_Vouchers_;
    private bool OrderList_;
    private bool ReportDay_;
    private bool ReportMonth_;
    private bool ReportHide_;
    private bool CustomerPay_;
    private bool DelDB_;
    private bool ConfigK_;
    private string? Language_;
    private string? _fjson;
    private string? _fjson2;
    private EnumsProductionRecord? productionRecord = EnumsProductionRecord.无授权;
    private EnumsFeePaymentRecord? feePaymentRecord = EnumsFeePaymentRecord.无授权;
    private EnumsSalesRecord? salesRecord = EnumsSalesRecord.无授权;
    private bool? user_hide = false;
    private bool _webaut;
    private string? pic;
    private bool Synced_;
    private bool Authority1_;
    private bool Authority2_;
    private bool Authority3_;
    private bool Authority4_;
    private string? code1;
    private string? code2;
    private string? code3;
    private AdvancedPermissions? permissions;

		/// <summary>
		/// 自增ID
		/// </summary>
		[AutoGenerateColumn(Order = 0, Visible = false)]
		[JsonProperty()]
		[Column(IsIdentity = true)]
		[DisplayName("ID")]
		public int EmployeeID { get { return _EmployeeID; } set { if (_EmployeeID !=value){_EmployeeID = value;OnPropertyChanged(nameof(this.UidPublic));OnPropertyChanged(nameof(this.EmployeeID));}}}
		/// <summary>
		/// Stored in the column named UserID, which is the same column ConfigNameRes exposes as its
		/// UserID property. The setter also raises a change for UidPublic because that label is
		/// built from this value.
		/// </summary>
		[AutoGenerateColumn(Order = 1)]
		[JsonProperty()]
		[Column(StringLength = 50, Name = "UserID")]
		[DisplayName("用户名")]
		public string? Username { get { return _Username; } set { if (_Username != value) { _Username = value; OnPropertyChanged(nameof(this.UidPublic)); OnPropertyChanged(nameof(this.Username)); } } }
		[AutoGenerateColumn(Ignore = true)]
		[JsonProperty()]
		[Column(StringLength = 50)]
		[DisplayName("密码")]
		public string? UserPW { get { return _UserPW; } set { if (_UserPW != value) { _UserPW = value; OnPropertyChanged(nameof(this.UserPW)); } } }
		
		/// <summary>
		/// Computed display label with no backing field. For example, EmployeeID 7 with Username
		/// "amy" gives "[7]amy", and a null Username gives "[7]". Bound views learn about updates
		/// through the notifications raised by the EmployeeID and Username setters.
		/// </summary>
		[AutoGenerateColumn(Ignore = true)]
		[JsonProperty()]
		[DisplayName("用户")]
		public string? UidPublic => $"[{this.EmployeeID}]{this.Username}";

    /// <summary>
    /// 销售/商品/客户
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [JsonProperty()]
    [DisplayName("销售/商品/客户")]
    public bool EditCustomer { get { return _EditCustomer; } set { if (_EditCustomer != value) { _EditCustomer = value; OnPropertyChanged(nameof(this.EditCustomer)); } } }
    /// <summary>
    /// 进货/成本/店长
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [JsonProperty()]
    [DisplayName("进货/成本/店长")]
    public bool EditProduct { get { return _EditProduct; } set { if (_EditProduct != value) { _EditProduct = value; OnPropertyChanged(nameof(this.EditProduct)); } } }

    /// <summary>
    /// 代金券管理
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [JsonProperty()]
    [DisplayName("代金券管理")]
    public bool Authority_Vouchers { get { return Authority_Vouchers_; } set { if (Authority_Vouchers_ != value) { Authority_Vouchers_ = value; OnPropertyChanged(nameof(this.Authority_Vouchers)); } } }

    /// <summary>
    /// 查看记录
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [JsonProperty()]
    [DisplayName("查看记录")]
    public bool OrderList { get { return OrderList_; } set { if (OrderList_ != value) { OrderList_ = value; OnPropertyChanged(nameof(this.OrderList)); } } }

    /// <summary>
    /// 日报表
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [JsonProperty()]
    [DisplayName("日报表")]
    public bool ReportDay { get { return ReportDay_; } set { if (ReportDay_ != value) { ReportDay_ = value; OnPropertyChanged(nameof(this.ReportDay)); } } }

    /// <summary>
    /// 月报表
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [JsonProperty()]
    [DisplayName("月报表")]
    public bool ReportMonth { get { return ReportMonth_; } set { if (ReportMonth_ != value) { ReportMonth_ = value; OnPropertyChanged(nameof(this.ReportMonth)); } } }

    /// <summary>
    /// 内部
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [JsonProperty()]
    [DisplayName("内部/打折")]
    public bool ReportHide { get { return ReportHide_; } set { if (ReportHide_ != value) { ReportHide_ = value; OnPropertyChanged(nameof(this.ReportHide)); } } }

    /// <summary>
    /// 欠款管理
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [JsonProperty()]
    [DisplayName("欠款管理")]
    public bool CustomerPay { get { return CustomerPay_; } set { if (CustomerPay_ != value) { CustomerPay_ = value; OnPropertyChanged(nameof(this.CustomerPay)); } } }

    /// <summary>
    /// 删除子表
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [JsonProperty()]
    [DisplayName("编辑单据")]
    public bool DelDB { get { return DelDB_; } set { if (DelDB_ != value) { DelDB_ = value; OnPropertyChanged(nameof(this.DelDB)); } } }

    /// <summary>
    /// 配置
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [DisplayName("配置/管理")]
    [JsonProperty()]
    [Column(Name = "Config")]
    public bool ConfigK { get { return ConfigK_; } set { if (ConfigK_ != value) { ConfigK_ = value; OnPropertyChanged(nameof(this.ConfigK)); } } }

    /// <summary>
    /// Limited to 50 characters in the database.
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [DisplayName("语言")]
    [JsonProperty()]
    [Column(StringLength = 50)]
    public string? Language { get { return Language_; } set { if (Language_ != value) { Language_ = value; OnPropertyChanged(nameof(this.Language)); } } }

    /// <summary>
    /// StringLength -2 tells FreeSql to use a large text column type instead of a length-limited
    /// one.
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
		[DisplayName("json")]
		[JsonProperty()]
		[Column(StringLength = -2)]
		public string? fjson { get { return _fjson; } set { if (_fjson != value) { _fjson = value; OnPropertyChanged(nameof(this.fjson)); } } }

    /// <summary>
    /// Second free-form JSON text column, with the same large text mapping as fjson.
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
		[DisplayName("json2")]
		[JsonProperty()]
		[Column(StringLength = -2)]
		public string? fjson2 { get { return _fjson2; } set { if (_fjson2 != value) { _fjson2 = value; OnPropertyChanged(nameof(this.fjson2)); } } }

    /// <summary>
    /// The getter never returns null, because a null backing value reads as 无授权. Assigning null to
    /// a field holding 无授权 still counts as a change: it stores null and raises PropertyChanged,
    /// while reads keep returning 无授权. SetProperty gets the property name through CallerMemberName.
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [DisplayName("生产销售登记表")]
    [JsonProperty()]
    public EnumsProductionRecord? ProductionRecord { get { return productionRecord ?? EnumsProductionRecord.无授权; } set { if (productionRecord != value) { this.SetProperty(ref productionRecord, value); } } }

    /// <summary>
    /// Same null fallback and change rules as ProductionRecord, here for EnumsFeePaymentRecord.
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [DisplayName("费用支付记录表")]
    [JsonProperty()]
    public EnumsFeePaymentRecord? FeePaymentRecord { get { return feePaymentRecord ?? EnumsFeePaymentRecord.无授权; } set { if (feePaymentRecord != value) { this.SetProperty(ref feePaymentRecord, value); } } }

    /// <summary>
    /// Same pattern again, for EnumsSalesRecord.
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [DisplayName("销售登记表")]
    [JsonProperty()]
    public EnumsSalesRecord? SalesRecord { get { return salesRecord ?? EnumsSalesRecord.无授权; } set { if (salesRecord != value) { this.SetProperty(ref salesRecord, value); } } }
    
    /// <summary>
    /// The guard compares against the coalesced getter. Assigning false while the backing field is
    /// null is therefore treated as no change and leaves it null. With no AutoGenerateColumn
    /// attribute, this flag uses the table's default column settings.
    /// </summary>
    [JsonProperty()]
    [DisplayName("隐藏")]
    public bool User_hide { get { return user_hide ?? false; } set { if (User_hide != value) { this.SetProperty(ref user_hide, value); } } }
    /// <summary>
    /// Goes through SetProperty, which repeats the equality check before it stores the value and
    /// notifies.
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [DisplayName("网络登录授权")]
    [JsonProperty()]
    public bool webaut { get { return _webaut; } set { if (_webaut != value) { this.SetProperty(ref _webaut, value); } } }

    /// <summary>
    /// 图片
    /// </summary>
    [AutoGenerateColumn(Order = 1, Ignore = true)]
    [JsonProperty()]
    [Column(IsIgnore = true)]
    [DisplayName("图片")]
    public string? PIC { get { return pic; } set { if (pic != value) { this.SetProperty(ref pic, value, force: true); } } }
    /// <summary>
    /// 已同步
    /// </summary>
    [DisplayName("同步")]
    [AutoGenerateColumn(Ignore = true)]
    [Column(IsIgnore = true)]
    [JsonProperty()]
    public bool Synced { get { return Synced_; } set { if (Synced_ != value) { Synced_ = value; OnPropertyChanged(nameof(this.Synced)); } } }
    /// <summary>
    /// 授权1
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [DisplayName("授权1")]
    [JsonProperty()]
    public bool Authority1 { get { return Authority1_; } set { if (Authority1_ != value) { Authority1_ = value; OnPropertyChanged(nameof(this.Authority1)); } } }
    /// <summary>
    /// 授权2
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [DisplayName("重刷价格")]
    [JsonProperty()]
    public bool Authority2 { get { return Authority2_; } set { if (Authority2_ != value) { Authority2_ = value; OnPropertyChanged(nameof(this.Authority2)); } } }
    /// <summary>
    /// 授权3
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [DisplayName("盘点A")]
    [JsonProperty()]
    public bool Authority3 { get { return Authority3_; } set { if (Authority3_ != value) { Authority3_ = value; OnPropertyChanged(nameof(this.Authority3)); } } }
    /// <summary>
    /// 授权4
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [DisplayName("盘点B")]
    [JsonProperty()]
    public bool Authority4 { get { return Authority4_; } set { if (Authority4_ != value) { Authority4_ = value; OnPropertyChanged(nameof(this.Authority4)); } } }


    /// <summary>
    /// 预留1
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [DisplayName("预留1")]
    [JsonProperty()]
    [Column(StringLength = 200)]
    public string? Code1 { get { return code1; } set { if (code1 != value) { code1 = value; OnPropertyChanged(nameof(this.Code1)); } } }
    /// <summary>
    /// 预留2
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [DisplayName("预留2")]
    [JsonProperty()]
    [Column(StringLength = 200)]
    public string? Code2 { get { return code2; } set { if (code2 != value) { code2 = value; OnPropertyChanged(nameof(this.Code2)); } } }
    /// <summary>
    /// 预留3
    /// </summary>
    [AutoGenerateColumn(Order = 1, Visible = false)]
    [JsonProperty()]
    [DisplayName("预留3")]
    [Column(StringLength = 200)]
    public string? Code3 { get { return code3; } set { if (code3 != value) { code3 = value; OnPropertyChanged(nameof(this.Code3)); } } }

    /// <summary>
    /// JsonMap stores the whole object as JSON text in one large text column (StringLength -2)
    /// instead of in separate columns.
    /// </summary>
    [AutoGenerateColumn(Visible = false)]
    [DisplayName("高级权限")]
    [Column(StringLength = -2)]
    [JsonMap]
    [JsonProperty()]
    public AdvancedPermissions? Permissions
    {
      // The first read creates an empty AdvancedPermissions and keeps it, so callers can reach
      // nested settings without null checks. This lazy creation raises no PropertyChanged.
      get
      {
        try
        {
          permissions =  permissions ?? new AdvancedPermissions();
          return permissions;
        }
        catch (Exception)
        {
          // Returns a new instance that is not stored, so edits made to it are lost unless it is
          // assigned back.
          return new AdvancedPermissions();
        }
      }
      // object.Equals is used, so unless AdvancedPermissions overrides Equals this compares
      // references. Null is replaced with a new empty instance. Assigning null over an existing
      // object therefore raises a change, and the property still reads as non-null.
      set { if (!Equals(permissions, value)) { permissions = value ?? new AdvancedPermissions(); OnPropertyChanged(nameof(this.Permissions)); } }
    }
  }

  /// <summary>
  /// Maps onto the same Config table as ConfigLite but exposes only five stored columns, with
  /// Position fixing their column order.
  /// </summary>
  [Table(Name ="Config",DisableSyncStructure =true)]
  public class ConfigNameRes : DataTableBase
  {
    /// <summary>
    /// _Username backs the UserID property. _Password backs a value that is never stored.
    /// </summary>
    private int _EmployeeID;
    private string? _Username;
    private string? _Password;
    private string? _UserPW;
    private bool ConfigK_;
    private bool _User_hide;

    /// <summary>
    /// Read-only in both add and edit forms, so the identity value assigned by the database cannot
    /// be edited there.
    /// </summary>
    [AutoGenerateColumn(Order = -1, Visible = false, IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true)]
    [JsonProperty()]
    [Column(IsIdentity = true, Position = 1)]
    [DisplayName("ID")]
    public int EmployeeID { get { return _EmployeeID; } set { if (_EmployeeID != value) { _EmployeeID = value; OnPropertyChanged(nameof(this.EmployeeID)); } } }
    /// <summary>
    /// With no Name override, this property maps to column UserID, the column that ConfigLite reads
    /// as Username.
    /// </summary>
    [JsonProperty()]
    [Column(StringLength = 50, Position = 2)]
    [DisplayName("用户名")]
    public string? UserID { get { return _Username; } set { if (_Username != value) { _Username = value; OnPropertyChanged(nameof(this.UserID)); } } }
    /// <summary>
    /// 登录密码
    /// </summary>
    [AutoGenerateColumn(Visible = false, ComponentType = typeof(BootstrapPassword))]
    [JsonProperty()]
    [Column(IsIgnore = true)]
    [DisplayName("密码")]
    public string? Password { get { return _Password; } set { if (_Password != value) { _Password = value; OnPropertyChanged(nameof(this.Password)); } } }
    /// <summary>
    /// UserPW is the stored password column and is hidden from generated forms. Password is not
    /// mapped and is shown through BootstrapPassword. Nothing in this class copies a value between
    /// the two.
    /// </summary>
    [AutoGenerateColumn(Ignore = true)]
    [JsonProperty()]
    [Column(StringLength = 50, Position = 3)]
    [DisplayName("密码")]
    public string? UserPW { get { return _UserPW; } set { if (_UserPW != value) { _UserPW = value; OnPropertyChanged(nameof(this.UserPW)); } } }

    /// <summary>
    /// Maps to the Config column, the same flag that ConfigLite exposes as ConfigK under the label
    /// 配置/管理. Here it is labeled 管理员.
    /// </summary>
    [JsonProperty()]
    [Column(Name = "Config", Position = 4)]
    [DisplayName("管理员")]
    public bool ConfigK { get { return ConfigK_; } set { if (ConfigK_ != value) { ConfigK_ = value; OnPropertyChanged(nameof(this.ConfigK)); } } }

    /// <summary>
    /// Same User_hide column as in ConfigLite, but backed by a plain bool, so there is no null
    /// fallback here.
    /// </summary>
    [JsonProperty()]
    [Column(Position = 5)]
    [DisplayName("禁用")]
    public bool User_hide { get { return _User_hide; } set { if (_User_hide != value) { _User_hide = value; OnPropertyChanged(nameof(this.User_hide)); } } }
  }
}
