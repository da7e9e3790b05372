/*
 * Models one line item of a stored order: product code and name, quantity, unit price, percent
 * discount and tax rate. The tax amount, net amount, line total and photo path are computed in
 * getters rather than stored. Each input setter skips equal values, then raises change
 * notifications for every computed property that depends on it as well as for itself, so bound
 * cells refresh. Computed properties are excluded from the table by Column IsIgnore but still
 * serialized. OrderID ties each line to the Orders_hitory whose OrderDetail list collects it.
 */
using DORVOLIO.Models.Dto;
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace DORVOLIO.Models.Restaurant
{
    [JsonObject(MemberSerialization.OptIn)]
    public class Orders_hitory_Details : DataTableBase
    {
        private int? _OrderID;
        private string _UserCode;
        private string _ProductName;
        private int _Quantity;
        private float _Discount;
        private decimal _UnitPrice;
        /// <summary>
        /// New lines default to a 10% rate, and the computed totals also read a null Tax as 0.1.
        /// </summary>
        private float? _Tax = 0.1f;
        /// <summary>
        /// These three fields are written only by their setters; the getters compute from the
        /// inputs and never read them.
        /// </summary>
        private decimal _TaxTotal;
        private decimal _BaseTotal;
        private decimal _Total;

        /// <summary>
        /// This is the link to the parent order's OrderID; it is nullable and hidden in the grid.
        /// </summary>
        [AutoGenerateColumn(Visible = false)]
        [JsonProperty]
        public int? OrderID { get => _OrderID; set => SetProperty(ref _OrderID, value); }
        

        [JsonProperty]
        [Column(StringLength = 128)]
        [DisplayName("编号")]
        public string UserCode { get => _UserCode; set
            {
                // The comparison is ordinal, so a change of letter case alone counts as a change.
                // PhotoUrl is announced too because it is built from UserCode.
                if (string.Equals(_UserCode, value, StringComparison.Ordinal)) return;
                _UserCode = value;
                OnPropertyChanged("PhotoUrl");
                OnPropertyChanged("UserCode");
            } }


        [JsonProperty]
        [Column(StringLength = 128)]
        [DisplayName("菜品")]
        public string ProductName { get => _ProductName; set => SetProperty(ref _ProductName, value); }

        [JsonProperty]
        [DisplayName("数量")]
        public int Quantity { get => _Quantity; set
            {
                // TaxTotal, BaseTotal and Total all multiply by Quantity, so each is announced
                // along with Quantity itself.
                if (_Quantity == value) return;
                _Quantity = value;
                OnPropertyChanged("TaxTotal");
                OnPropertyChanged("BaseTotal");
                OnPropertyChanged("Total");
                OnPropertyChanged("Quantity");
            }
        }

        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right)]
        [JsonProperty]
        [DisplayName("折扣")]
        public float Discount { get => _Discount; set
            {  
                // Discount is a percentage taken off the line. A value of 10 means 10% off, and
                // 100 makes every total zero. The comparison is an exact float comparison.
                if (_Discount == value) return;
                _Discount = value;
                OnPropertyChanged("TaxTotal");
                OnPropertyChanged("BaseTotal");
                OnPropertyChanged("Total");
                OnPropertyChanged("Discount");
            }
        }

        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right)]
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        [DisplayName("单价")]
        public decimal UnitPrice { get => _UnitPrice; set
            {
                if (_UnitPrice == value) return;
                _UnitPrice = value;
                OnPropertyChanged("TaxTotal");
                OnPropertyChanged("BaseTotal");
                OnPropertyChanged("Total");
                OnPropertyChanged("UnitPrice");
            }
        }

        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right)]
        [JsonProperty]
        [DisplayName("税%")]
        public float? Tax { get => _Tax; set
            {
                // Nullable.Equals treats two nulls as equal. Total is not announced because it
                // does not use Tax.
                if (Nullable.Equals(_Tax, value)) return;
                _Tax = value;
                OnPropertyChanged("TaxTotal");
                OnPropertyChanged("BaseTotal");
                OnPropertyChanged("Tax");
            }
        }

        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right)]
        [JsonProperty]
        [Column(IsIgnore = true)]
        [DisplayName("税额")]
        public decimal TaxTotal
        {
            get {
                // Prices include tax, so the tax part is rate/(1+rate). For Quantity 2, UnitPrice
                // 11, Discount 10 and Tax 0.1, taxShare is about 0.0909 and the result is about 2
                // × 11 × 0.0909 × 90 / 100 ≈ 1.80. A Tax of -1 divides by zero in double
                // arithmetic, and Convert.ToDecimal then throws OverflowException.
                decimal taxShare = Convert.ToDecimal((Tax ?? 0.1) / (1 + (Tax ?? 0.1)));
                return Quantity * (UnitPrice * taxShare) * (100M - Convert.ToDecimal(Discount)) / 100;
            }
            set { SetProperty(ref _TaxTotal, value); }
        }

        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right)]
        [JsonProperty]
        [Column(IsIgnore = true)]
        [DisplayName("不含税")]
        public decimal BaseTotal
        {
            get {
                // The net part is 1/(1+rate). In the same example, 2 × 11 × 0.9091 × 0.9 ≈ 18.00,
                // so BaseTotal plus TaxTotal equals Total up to rounding.
                decimal baseShare = Convert.ToDecimal(1 / (1 + (Tax??0.1)));
                return Quantity * (UnitPrice * baseShare) * (100M - Convert.ToDecimal(Discount)) / 100;
            }
            set { SetProperty(ref _BaseTotal, value); }
        }

        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right)]
        [JsonProperty]
        [Column(IsIgnore = true)]
        [DisplayName("合计")]
        public decimal Total
        {
            // This is the gross line total and does not use Tax: 2 × 11 × (100 − 10) / 100 =
            // 19.80.
            get { return Quantity * UnitPrice * (100M - Convert.ToDecimal(Discount)) / 100; }
            set { SetProperty(ref _Total, value); }
        }

        /// <summary>
        /// The photo path is read-only in add and edit forms and placed as column 2.
        /// </summary>
        [AutoGenerateColumn(IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true, Order = 2)]
        [JsonProperty]
        [Column(IsIgnore = true)]
        [DisplayName("图片")]
        public string PhotoUrl
        {
            // For example, UserCode A12 gives Product/A12.jpg, and a null UserCode gives
            // Product/.jpg.
            get => $"Product/{UserCode}.jpg"; 
            set
            {
                // Nothing is stored here. A different value only raises the notification, and the
                // getter keeps returning the path built from UserCode.
                if (string.Equals(PhotoUrl, value, StringComparison.Ordinal)) return;
                OnPropertyChanged("PhotoUrl");
            }
        }


    }
}
