/*
 * Describes the header record of a stored restaurant order: date and time stamps, customer,
 * payment split into cash, card, vouchers and other, invoice and e-invoice fields, and its line
 * items. Each property keeps its value in a private field and writes it through the base class
 * SetProperty. Three attribute sets steer it. FreeSql Column and Navigate map it to the database,
 * BootstrapBlazor AutoGenerateColumn shapes the generated table columns, and Newtonsoft
 * JsonProperty picks what is serialized. OrderDetail collects the Orders_hitory_Details rows whose
 * OrderID matches this order's OrderID.
 */
using DORVOLIO.Models.Dto;
using DORVOLIO.Models.Entity;
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Collections.Generic;


namespace DORVOLIO.Models.Restaurant
{
    /// <summary>
    /// Opt-in mode serializes only members marked JsonProperty. Every public property here carries
    /// it, including ibnumber, which is not stored, and the OrderDetail list.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class Orders_hitory : DataTableBase
    {
        /// <summary>
        /// Within this class these fields are assigned only by their property setters, so every
        /// change passes through SetProperty.
        /// </summary>
        private DateTime? _OrderDate;
        private int _OrderID;
        private string _CustomerID;
        private int? _FacturaID;
        private decimal? _SubTotal;
        private string _PayMode;
        private decimal? _Cash;
        private decimal? _VISA;
        private decimal? _Vouchers;
        private decimal? _PayOthers;
        private string _txtInvoice;
        private int? _Body;
        private DateTime? _OrderTime;
        private DateTime? _RequiredDate;
        private DateTime? _ShippedDate;
        private string _Remark;
        private string _ibnumber;
        private string _EInvoiceUUID;
        private string _EInvoiceNote;
        private string _EInvoiceNumber;
        private List<Orders_hitory_Details> _OrderDetail;

        /// <summary>
        /// The grid shows the date part only; OrderTime, RequiredDate and ShippedDate use an
        /// HH:mm:ss format instead.
        /// </summary>
        [AutoGenerateColumn(FormatString = "yyyy-MM-dd")]
        [JsonProperty]
        [DisplayName("日期")]
        public DateTime? OrderDate { get => _OrderDate; set => SetProperty(ref _OrderDate, value); }
       
       
        /// <summary>
        /// This is the primary key. The grid makes it read-only on both add and edit. Rows sort by
        /// it in descending order by default, so the highest numbers come first, and it is placed
        /// as column 1.
        /// </summary>
        [AutoGenerateColumn(IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true, DefaultSort = true, DefaultSortOrder = SortOrder.Desc,Order =1)]
        [JsonProperty]
        [DisplayName("流水号")]
        [Column(IsPrimary = true)]
        public int OrderID { get => _OrderID; set => SetProperty(ref _OrderID, value); }
        
        /// <summary>
        /// The column is hidden from the generated grid, but the value is still stored and
        /// serialized.
        /// </summary>
        [AutoGenerateColumn(Visible = false)]
        [DisplayName("台号/客户")]
        [JsonProperty]
        public string CustomerID { get => _CustomerID; set => SetProperty(ref _CustomerID, value); }
       
        [JsonProperty]
        [DisplayName("发票")]
        public int? FacturaID { get => _FacturaID; set => SetProperty(ref _FacturaID, value); }
        
        /// <summary>
        /// The value is stored with four decimal places (decimal(19,4)) but shown right-aligned
        /// with two. Cash, VISA and PayOthers follow the same pattern.
        /// </summary>
        [AutoGenerateColumn(FormatString = "N2",Align = Alignment.Right)]
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        [DisplayName("合计")]
        public decimal? SubTotal { get => _SubTotal; set => SetProperty(ref _SubTotal, value); }


        /// <summary>
        /// The database column holds at most 50 characters.
        /// </summary>
        [AutoGenerateColumn(Visible = false)]
        [DisplayName("付款方式")]
        [JsonProperty]
        [Column(StringLength = 50)]
        public string PayMode { get => _PayMode; set => SetProperty(ref _PayMode, value); }
        
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right)]
        [DisplayName("现金")]
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal? Cash { get => _Cash; set => SetProperty(ref _Cash, value); }
        
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right)]
        [DisplayName("VISA")]
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal? VISA { get => _VISA; set => SetProperty(ref _VISA, value); }

        /// <summary>
        /// Unlike the other payment amounts, this one has no explicit DbType, so its column type
        /// follows FreeSql's default mapping for decimal.
        /// </summary>
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right)]
        [DisplayName("代金券")]
        [JsonProperty]
        public decimal? Vouchers { get => _Vouchers; set => SetProperty(ref _Vouchers, value); }

        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right)]
        [DisplayName("其他")]
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal? PayOthers { get => _PayOthers; set => SetProperty(ref _PayOthers, value); }
        
        /// <summary>
        /// This is limited to 150 characters and hidden in the grid.
        /// </summary>
        [AutoGenerateColumn(Visible = false)]
        [JsonProperty]
        [Column(StringLength = 150)]
        [DisplayName("发票抬头")]
        public string txtInvoice { get => _txtInvoice; set => SetProperty(ref _txtInvoice, value); }

        [AutoGenerateColumn(Visible = false)]
        [JsonProperty]
        [DisplayName("人数")]
        public int? Body { get => _Body; set => SetProperty(ref _Body, value); }

        /// <summary>
        /// When the hidden column is shown, only the time of day is formatted.
        /// </summary>
        [AutoGenerateColumn(Visible = false,FormatString ="HH:mm:ss")]
        [JsonProperty]
        [DisplayName("单据时间")]
        public DateTime? OrderTime { get => _OrderTime; set => SetProperty(ref _OrderTime, value); }
        
        /// <summary>
        /// This is hidden and uses the same time-of-day format as OrderTime.
        /// </summary>
        [AutoGenerateColumn(Visible = false, FormatString = "HH:mm:ss")]
        [JsonProperty]
        [DisplayName("单据时间")]

        public DateTime? RequiredDate { get => _RequiredDate; set => SetProperty(ref _RequiredDate, value); }
       
        [AutoGenerateColumn(Visible = false, FormatString = "HH:mm:ss")]
        [JsonProperty]
        [DisplayName("送餐时间")]
        public DateTime? ShippedDate { get => _ShippedDate; set => SetProperty(ref _ShippedDate, value); }

        /// <summary>
        /// A StringLength of -1 lets FreeSql map the remark to an unbounded text column instead of
        /// a sized one.
        /// </summary>
        [JsonProperty]
        [Column(StringLength = -1)]
        [DisplayName("备注")]
        public string Remark { get => _Remark; set => SetProperty(ref _Remark, value); }

        /// <summary>
        /// The value is neither stored in the table nor given a grid column, yet it is still
        /// serialized to JSON, so it only travels with the object itself.
        /// </summary>
        [AutoGenerateColumn(Ignore =true)]
        [JsonProperty]
        [Column(IsIgnore =true)]
        public string ibnumber { get => _ibnumber; set => SetProperty(ref _ibnumber, value); }

        /// <summary>
        /// The three e-invoice fields are hidden in the grid and capped at 450, 450 and 100
        /// characters.
        /// </summary>
        [AutoGenerateColumn(Visible =false)]
        [JsonProperty]
        [Column(StringLength = 450)]
        [DisplayName("电子发票UUID")]
        public string EInvoiceUUID { get => _EInvoiceUUID; set => SetProperty(ref _EInvoiceUUID, value); }

        [AutoGenerateColumn(Visible = false)]
        [JsonProperty]
        [Column(StringLength = 450)]
        [DisplayName("电子发票Note")]
        public string EInvoiceNote { get => _EInvoiceNote; set => SetProperty(ref _EInvoiceNote, value); }

        [AutoGenerateColumn(Visible = false)]
        [JsonProperty]
        [Column(StringLength =100)]
        [DisplayName("电子发票号码")]
        public string EInvoiceNumber { get => _EInvoiceNumber; set => SetProperty(ref _EInvoiceNumber, value); }
       
        
        /// <summary>
        /// This is a one-to-many navigation. FreeSql fills it with detail rows whose OrderID equals
        /// this OrderID when a query loads it. The backing field starts as null, and the list never
        /// gets a grid column.
        /// </summary>
        [AutoGenerateColumn(Ignore = true)]
        [Navigate("OrderID")]
        [JsonProperty]
        public virtual List<Orders_hitory_Details> OrderDetail
        {
            get => _OrderDetail; set => SetProperty(ref _OrderDetail, value);
        }
    }
}
