/*
 * Holds one employee account row: login name and password, a set of boolean permission switches,
 * nullable record counters, free-form JSON text, a picture, three code strings and an
 * AdvancedPermissions object. Every property setter compares the incoming value with its backing
 * field, returns if they are equal, and otherwise stores it and raises OnPropertyChanged with the
 * property's name. Newtonsoft serialization is opt-in, so only members marked JsonProperty are
 * written. FreeSql column attributes set the storage lengths and names, and AutoGenerateColumn
 * tells BootstrapBlazor how each column appears in generated tables.
 */
using System;
using System.ComponentModel;
using DORVOLIO.Models.Dto;
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DORVOLIO.Models.Entity
{
	/// <summary>
	/// 账号权限
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class Config : DataTableBase
	{
		/// <summary>
		/// Backing fields are private and only the setters below assign them after construction, so
		/// every change passes through the equality check and the change notification.
		/// </summary>
		private int _EmployeeID;
		private string _UserID;
		private string _UserPW;
		private bool _EditProduct;
		private bool _EditCustomer;
		private bool _Authority_Vouchers;
		private bool _OrderList;
		private bool _ReportDay;
		private bool _ReportMonth;
		private bool _ReportHide;
		private bool _CustomerPay;
		private bool _DelDB;
		private bool _ConfigK;

		private string _Language;
		private bool _User_hide;
		/// <summary>
		/// The three record counters and SellerID start at 0 rather than null, and their getters
		/// turn a later null back into 0.
		/// </summary>
		private int? _ProductionRecord = 0;
		private int? _FeePaymentRecord = 0;
		private int? _SalesRecord = 0;
		private string _fjson;
		private string _fjson2;
		private byte[] _Picture;
		private bool _webaut;
		private int? _SellerID = 0;
		private bool _Authority1;
		private bool _Authority2;
		private bool _Authority3;
		private bool _Authority4;
		private string _Code1;
		private string _Code2;
		private string _Code3;
		private AdvancedPermissions _Permissions;


		/// <summary>
		/// 雇员ID 
		/// </summary>
		[JsonProperty]
		[AutoGenerateColumn(Visible = false, Order = 0)]
		[Column(IsIdentity = true)]
		[DisplayName("ID")]
		public int EmployeeID
		{
			// As an identity column, this value is assigned by the database on insert, and the
			// generated table hides it.
			get => _EmployeeID;
			set
			{
				// Returning before the store keeps OnPropertyChanged from firing when a value is
				// re-assigned unchanged; the name is passed as a literal, so it must be kept in
				// step with the property name by hand.
				if (_EmployeeID == value) return;
				_EmployeeID = value;
				OnPropertyChanged("EmployeeID");
			}
		}


		/// <summary>
		/// 帐号 
		/// </summary>
		[JsonProperty]
		[Column(StringLength = 50)]
		public string UserID
		{
			get => _UserID;
			set
			{
				// Ordinal comparison is case-sensitive, so "Admin" to "admin" raises a change; two
				// nulls count as equal, but null and "" do not.
				if (string.Equals(_UserID, value, StringComparison.Ordinal)) return;
				_UserID = value;
				OnPropertyChanged("UserID");
			}
		}


		/// <summary>
		/// 密码 
		/// </summary>
		[JsonProperty]
		[Column(StringLength = 50)]
		public string UserPW
		{
			get => _UserPW;
			set
			{
				if (string.Equals(_UserPW, value, StringComparison.Ordinal)) return;
				_UserPW = value;
				OnPropertyChanged("UserPW");
			}
		}


		/// <summary>
		/// 是否允许编辑产品 
		/// </summary>
		[JsonProperty]
		[AutoGenerateColumn(Sortable = true, Filterable = true, ComponentType = typeof(Switch))]
		public bool EditProduct
		{
			// Like the other bool flags with a Switch component, this one shows as a toggle in the
			// generated table and can be sorted and filtered; a new account starts with it false.
			get => _EditProduct;
			set
			{
				if (_EditProduct == value) return;
				_EditProduct = value;
				OnPropertyChanged("EditProduct");
			}
		}


		/// <summary>
		/// 是否允许编辑客户
		/// </summary>
		[JsonProperty]
		[AutoGenerateColumn(Sortable = true, Filterable = true, ComponentType = typeof(Switch))]
		public bool EditCustomer
		{
			get => _EditCustomer;
			set
			{
				if (_EditCustomer == value) return;
				_EditCustomer = value;
				OnPropertyChanged("EditCustomer");
			}
		}


		/// <summary>
		/// 是否允许查看出入库列表
		/// </summary>
		[JsonProperty]
		[AutoGenerateColumn(Sortable = true, Filterable = true, ComponentType = typeof(Switch))]
		public bool Authority_Vouchers
		{
			get => _Authority_Vouchers;
			set
			{
				if (_Authority_Vouchers == value) return;
				_Authority_Vouchers = value;
				OnPropertyChanged("Authority_Vouchers");
			}
		}


		/// <summary>
		/// 是够允许查看订单列表
		/// </summary>
		[JsonProperty]
		[AutoGenerateColumn(Sortable = true, Filterable = true, ComponentType = typeof(Switch))]
		public bool OrderList
		{
			get => _OrderList;
			set
			{
				if (_OrderList == value) return;
				_OrderList = value;
				OnPropertyChanged("OrderList");
			}
		}


		/// <summary>
		/// 是否允许查看日业绩 
		/// </summary>
		[JsonProperty]
		[AutoGenerateColumn(Sortable = true, Filterable = true, ComponentType = typeof(Switch))]
		public bool ReportDay
		{
			get { return _ReportDay; }
			set
			{
				if (_ReportDay == value) return;
				_ReportDay = value;
				OnPropertyChanged("ReportDay");
			}
		}


		/// <summary>
		/// 是否允许查看月业绩 
		/// </summary>
		[JsonProperty]
		[AutoGenerateColumn(Sortable = true, Filterable = true, ComponentType = typeof(Switch))]
		public bool ReportMonth
		{
			get { return _ReportMonth; }
			set
			{
				if (_ReportMonth == value) return;
				_ReportMonth = value;
				OnPropertyChanged("ReportMonth");
			}
		}


		/// <summary>
		/// 是否允许查看隐私报表 
		/// </summary>
		[JsonProperty]
		[AutoGenerateColumn(Sortable = true, Filterable = true, ComponentType = typeof(Switch))]
		public bool ReportHide
		{
			get { return _ReportHide; }
			set
			{
				if (_ReportHide == value) return;
				_ReportHide = value;
				OnPropertyChanged("ReportHide");
			}
		}


		/// <summary>
		/// 是否允许查看客户收款明细表 
		/// </summary>
		[JsonProperty]
		[AutoGenerateColumn(Sortable = true, Filterable = true, ComponentType = typeof(Switch))]
		public bool CustomerPay
		{
			get { return _CustomerPay; }
			set
			{
				if (_CustomerPay == value) return;
				_CustomerPay = value;
				OnPropertyChanged("CustomerPay");
			}
		}


		/// <summary>
		/// 是否允许删除单据/订单 
		/// </summary>
		[JsonProperty]
		[AutoGenerateColumn(Sortable = true, Filterable = true, ComponentType = typeof(Switch))]
		public bool DelDB
		{
			get => _DelDB;
			set
			{
				if (_DelDB == value) return;
				_DelDB = value;
				OnPropertyChanged("DelDB");
			}
		}


		/// <summary>
		/// 是否允许系统设置 
		/// </summary>
		[JsonProperty]
		[AutoGenerateColumn(Sortable = true, Filterable = true, ComponentType = typeof(Switch))]
		[Column(Name = "Config")]
		public bool ConfigK
		{
			// The C# name ConfigK maps to the database column "Config", so queries written in SQL
			// must use the column name.
			get => _ConfigK;
			set
			{
				if (_ConfigK == value) return;
				_ConfigK = value;
				OnPropertyChanged("ConfigK");
			}
		}


		[JsonProperty]
		[Column(StringLength = 50)]
		public string Language
		{
			get => _Language;
			set
			{
				if (string.Equals(_Language, value, StringComparison.Ordinal)) return;
				_Language = value;
				OnPropertyChanged("Language");
			}
		}


		[JsonProperty]
		[AutoGenerateColumn(Sortable = true, Filterable = true, ComponentType = typeof(Switch))]
		public bool User_hide
		{
			get => _User_hide;
			set
			{
				if (_User_hide == value) return;
				_User_hide = value;
				OnPropertyChanged("User_hide");
			}
		}


		[JsonProperty]
		public int? ProductionRecord
		{
			// The property type allows null but the getter never returns it: setting null when the
			// field holds 0 stores null and notifies, yet reads still give 0; setting 0 back
			// afterwards notifies again with no visible change.
			get { return _ProductionRecord.GetValueOrDefault(); }
			set
			{
				if (_ProductionRecord == value) return;
				_ProductionRecord = value;
				OnPropertyChanged("ProductionRecord");
			}
		}


		[JsonProperty]
		public int? FeePaymentRecord
		{
			get { return _FeePaymentRecord.GetValueOrDefault(); }
			set
			{
				if (_FeePaymentRecord == value) return;
				_FeePaymentRecord = value;
				OnPropertyChanged("FeePaymentRecord");
			}
		}


		[JsonProperty]
		public int? SalesRecord
		{
			get { return _SalesRecord.GetValueOrDefault(); }
			set
			{
				if (_SalesRecord == value) return;
				_SalesRecord = value;
				OnPropertyChanged("SalesRecord");
			}
		}


		/// <summary>
		/// A negative StringLength asks FreeSql for a large text column instead of a sized varchar;
		/// fjson2 is mapped the same way.
		/// </summary>
		[JsonProperty]
		[Column(StringLength = -2)]
		public string? fjson
		{
			get => _fjson;
			set
			{
				if (string.Equals(_fjson, value, StringComparison.Ordinal)) return;
				_fjson = value;
				OnPropertyChanged("fjson");
			}
		}


		[JsonProperty]
		[Column(StringLength = -2)]
		public string? fjson2
		{
			get => _fjson2;
			set
			{
				if (string.Equals(_fjson2, value, StringComparison.Ordinal)) return;
				_fjson2 = value;
				OnPropertyChanged("fjson2");
			}
		}


		[JsonProperty]
		public byte[] Picture
		{
			get => _Picture;
			set
			{
				// For a byte array, Equals compares references, so assigning a new array with
				// identical bytes still counts as a change and raises the notification.
				if (Equals(_Picture, value)) return;
				_Picture = value;
				OnPropertyChanged("Picture");
			}
		}


		[JsonProperty]
		[AutoGenerateColumn(Sortable = true, Filterable = true, ComponentType = typeof(Switch))]
		public bool webaut
		{
			get => _webaut;
			set
			{
				if (_webaut == value) return;
				_webaut = value;
				OnPropertyChanged("webaut");
			}
		}


		/// <summary>
		/// 下单默认业务员ID 
		/// </summary>
		[JsonProperty]
		public int? SellerID
		{
			// Reads 0 when the stored value is null, like the record counters above.
			get => _SellerID.GetValueOrDefault();
			set
			{
				if (_SellerID == value) return;
				_SellerID = value;
				OnPropertyChanged("SellerID");
			}
		}


		[JsonProperty]
		[AutoGenerateColumn(Sortable = true, Filterable = true, ComponentType = typeof(Switch))]
		public bool Authority1
		{
			get => _Authority1;
			set
			{
				if (_Authority1 == value) return;
				_Authority1 = value;
				OnPropertyChanged("Authority1");
			}
		}


		[JsonProperty]
		[AutoGenerateColumn(Sortable = true, Filterable = true, ComponentType = typeof(Switch))]
		public bool Authority2
		{
			get => _Authority2;
			set
			{
				if (_Authority2 == value) return;
				_Authority2 = value;
				OnPropertyChanged("Authority2");
			}
		}


		[JsonProperty]
		[AutoGenerateColumn(Sortable = true, Filterable = true, ComponentType = typeof(Switch))]
		public bool Authority3
		{
			get => _Authority3;
			set
			{
				if (_Authority3 == value) return;
				_Authority3 = value;
				OnPropertyChanged("Authority3");
			}
		}


		[JsonProperty]
		[AutoGenerateColumn(Sortable = true, Filterable = true, ComponentType = typeof(Switch))]
		public bool Authority4
		{
			get => _Authority4;
			set
			{
				if (_Authority4 == value) return;
				_Authority4 = value;
				OnPropertyChanged("Authority4");
			}
		}

		/// <summary>
		/// Code1, Code2 and Code3 are each limited to 200 characters in the database column.
		/// </summary>
		[JsonProperty]
		[Column(StringLength = 200)]
		public string Code1
		{
			get => _Code1;
			set
			{
				if (string.Equals(_Code1, value, StringComparison.Ordinal)) return;
				_Code1 = value;
				OnPropertyChanged("Code1");
			}
		}

		[JsonProperty]
		[Column(StringLength = 200)]
		public string Code2
		{
			get => _Code2;
			set
			{
				if (string.Equals(_Code2, value, StringComparison.Ordinal)) return;
				_Code2 = value;
				OnPropertyChanged("Code2");
			}
		}

		[JsonProperty]
		[Column(StringLength = 200)]
		public string Code3
		{
			get => _Code3;
			set
			{
				if (string.Equals(_Code3, value, StringComparison.Ordinal)) return;
				_Code3 = value;
				OnPropertyChanged("Code3");
			}
		}

		/// <summary>
		/// Without JsonProperty, opt-in serialization leaves Permissions out of Newtonsoft output;
		/// JsonMap has FreeSql store the object as JSON text in its column.
		/// </summary>
		[DisplayName("高级权限")]
		[JsonMap]
		public AdvancedPermissions Permissions
		{
			get { return _Permissions; }
			set
			{
				// Whether a notification fires depends on the equality AdvancedPermissions
				// defines; with reference equality, any new instance counts as a change.
				if (Equals(_Permissions, value)) return;
				_Permissions = value;
				OnPropertyChanged("Permissions");
			}
		}
	}
}
