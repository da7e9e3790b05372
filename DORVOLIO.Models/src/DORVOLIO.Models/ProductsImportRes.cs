/*
 * Holds a narrower product row than ProductsImport2. It uses the same attribute-driven table,
 * storage mapping and validation. It has no identity key, UUID, pack sizes, top category,
 * supplier, storage location or date fields. Setters return early on an unchanged value, and
 * BarCode again falls back to UserCode when blank.
 */
using System;
using DORVOLIO.Models.Dto;
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORVOLIO.Models
{
    [AutoGenerateClass(Filterable = true, Sortable = true, TextWrap = true, Searchable = true)]
    public class ProductsImportRes : DataTableBase
    {
        private string userCode;
        private string barCode;
        private string productName;
        private decimal? pricePurchase;
        private decimal unitPrice;
        private int discount;
        private int unitsInStock;
        private string categoryName;
        private string remark;
        private string productName2;
        private decimal? unitPrice2;
        private float tax;

        /// <summary>
        /// Defaults UnitPrice2 to 0 instead of null and Tax to 0.1, which passes the 0 to 1 Range
        /// on Tax and differs from the 0.21 default in ProductsImport2.
        /// </summary>
        public ProductsImportRes()
        {
            UnitPrice2 = 0;
            Tax = 0.1f;

        }
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty, Column(StringLength = 128, Position = 1), DisplayName("编号")]
        public string UserCode
        {
            get { return userCode; }
            // A change is reported for BarCode too after the code is stored, since BarCode reads
            // userCode while barCode is blank: with barCode null, setting UserCode to "B7" makes
            // BarCode read "B7".
            set { if (string.Equals(userCode, value)) return; SetProperty(ref userCode, value); OnPropertyChanged("BarCode"); }
        }

        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty, Column(StringLength = 128, Position = 2), DisplayName("条码")]
        public string BarCode
        {
            // The Required rule on BarCode can therefore pass on the fallback alone; once a
            // non-blank barcode is written, the fallback no longer applies.
            get { return string.IsNullOrWhiteSpace(barCode) ? userCode : barCode; }
            set { if (string.Equals(barCode, value)) return; SetProperty(ref barCode, value); }
        }

        [Required(ErrorMessage = "商品{0}不能为空")]
        [JsonProperty, Column(Position = 3), DisplayName("名称")]
        public string ProductName
        {
            get { return productName; }
            set { if (string.Equals(productName, value)) return; SetProperty(ref productName, value); }
        }

        [JsonProperty, Column(DbType = "decimal(19,4)", Position = 6), DisplayName("进价")]
        public decimal? PricePurchase
        {
            get { return pricePurchase; }
            // object.Equals on the nullables: null to null is no change, null to 0 is one.
            set { if (decimal.Equals(pricePurchase, value)) return; SetProperty(ref pricePurchase, value); }
        }

        [JsonProperty, Column(DbType = "decimal(19,4)", Position = 7), DisplayName("售价")]
        public decimal UnitPrice
        {
            get { return unitPrice; }
            set { if (decimal.Equals(unitPrice, value)) return; SetProperty(ref unitPrice, value); }
        }

        /// <summary>
        /// 0 to 100 inclusive pass; 150 fails.
        /// </summary>
        [Range(typeof(int), "0", "100", ErrorMessage = "{0}范围 (0-100).")]
        [JsonProperty, Column(Position = 16), DisplayName("折扣")]
        public int Discount
        {
            get { return discount; }
            set { if (discount == value) return; SetProperty(ref discount, value); }
        }

        [JsonProperty, Column(Position = 17), DisplayName("库存")]
        public int UnitsInStock
        {
            get { return unitsInStock; }
            set
            {
                if (unitsInStock == value)
                    return;

                unitsInStock = value;
                OnPropertyChanged("UnitsInStock");
            }
        }

        [JsonProperty, DisplayName("类别")]
        public string CategoryName
        {
            get { return categoryName; }
            set
            {
                if (string.Equals(categoryName, value))
                    return;

                categoryName = value;
                OnPropertyChanged("CategoryName");
            }
        }
        /// <summary>
        /// StringLength -1 gives an unlimited-length text column in FreeSql.
        /// </summary>
        [JsonProperty, DisplayName("备注"), Column(StringLength = -1)]
        public string Remark
        {
            get { return remark; }
            set
            {
                if (string.Equals(remark, value))
                    return;

                remark = value;
                OnPropertyChanged("Remark");
            }
        }
        [JsonProperty, DisplayName("名称2"), AutoGenerateColumn(Visible = false)]
        public string ProductName2
        {
            get { return productName2; }
            set { if (string.Equals(productName2, value)) return; SetProperty(ref productName2, value); }
        }
        /// <summary>
        /// Hidden by default in the generated table; stored as decimal(19,4) at Position 8, right
        /// after the sale price at 7.
        /// </summary>
        [JsonProperty, DisplayName("售价2"), Column(DbType = "decimal(19,4)", Position = 8),AutoGenerateColumn(Visible = false)]
        public decimal? UnitPrice2
        {
            get { return unitPrice2; }
            set { if (decimal.Equals(unitPrice2, value)) return; SetProperty(ref unitPrice2, value); }
        }
        /// <summary>
        /// A fraction from 0.0 to 1.0: 0.1 passes, 10 fails.
        /// </summary>
        [Range(0.0, 1.0, ErrorMessage = "{0}范围 (0.00 - 1.00)")]
        [JsonProperty, Column(Position = 15), DisplayName("税率")]
        public float Tax
        {
            get { return tax; }
            set { if (tax == value) return; SetProperty(ref tax, value); }
        }
    }
}
