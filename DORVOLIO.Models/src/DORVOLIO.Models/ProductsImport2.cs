/*
 * Holds one editable product row. BootstrapBlazor attributes build a filterable, sortable,
 * searchable table and edit form from it, FreeSql Column attributes map it to storage, and
 * DataAnnotations rules check it on edit. Each setter returns early when the new value equals the
 * stored one. Otherwise it stores the value through SetProperty, or assigns the field and calls
 * OnPropertyChanged. BarCode and the two pack sizes compute what they return, so a read can differ
 * from the value last written.
 */
using System;
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using DORVOLIO.Models.Dto;
using System.ComponentModel;

namespace DORVOLIO.Models
{
    [AutoGenerateClass(Filterable = true, Sortable = true, TextWrap = true, Searchable = true)]
    public class ProductsImport2 : DataTableBase
    {
        private int productId;
        private Guid? uuid;
        private string userCode;
        private string barCode;
        private string productName;
        private decimal? pricePurchase;
        private decimal unitPrice;
        private int discount;
        private int unitsInStock;
        private string categoryName;
        private string categoryTopName;
        private string remark;
        private string optionS1;
        private int quantityPerUnit;
        private int quantityPerUnit2nd;
        private string productName2;
        private decimal? unitPrice2;
        private float tax;
        private string supplier;
        private string storageLocation;
        private DateTime? dtoStartDate;
        private DateTime? dtoExipDate;
        private DateTime? expirationDate;

        /// <summary>
        /// Seeds defaults before any binding: both pack sizes 1, UnitPrice2 0 rather than null, and
        /// Tax 0.21, which lies inside the 0 to 1 Range on Tax. These values go through the
        /// setters, so they get the same equality check and change reporting as any later edit.
        /// </summary>
        public ProductsImport2()
        {
            QuantityPerUnit = 1;
            QuantityPerUnit2nd = 1;
            UnitPrice2 = 0;
            Tax = 0.21f;
        }

        /// <summary>
        /// Identity column at Position 0, so the database assigns the value on insert; Ignore keeps
        /// it out of the generated table and form.
        /// </summary>
        [AutoGenerateColumn(Ignore = true), DisplayName("ID"), JsonProperty, Column(IsIdentity = true, Position = 0)]
        public int ProductID
        {
            get { return productId; }
            set { if (productId == value) return; productId = value; OnPropertyChanged("ProductID"); }
        }

        [AutoGenerateColumn(Ignore = true), DisplayName("UUID"), JsonProperty, Column(StringLength = 450)]
        public Guid? UUID
        {
            get { return uuid; }
            // With two Guid? arguments this resolves to the static object.Equals, so two nulls
            // count as equal and no change is reported.
            set { if (Guid.Equals(uuid, value)) return; uuid = value; OnPropertyChanged("UUID"); }
        }

        /// <summary>
        /// Validation fails on a null, empty or whitespace-only value, and {0} in the message is
        /// filled with the DisplayName text.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty, Column(StringLength = 128, Position = 1), DisplayName("编号")]
        public string UserCode
        {
            get { return userCode; }
            // The code is stored first and then a change is also reported for BarCode, because the
            // BarCode getter falls back to userCode; without the second call a bound barcode cell
            // would keep showing the old code. string.Equals is ordinal and case-sensitive here,
            // so changing "a1" to "A1" counts as a change.
            set { if (string.Equals(userCode, value)) return; SetProperty(ref userCode, value); OnPropertyChanged("BarCode"); }
        }

        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty, Column(StringLength = 128, Position = 2), DisplayName("条码")]
        public string BarCode
        {
            // A null, empty or whitespace barCode yields the code instead: barCode " " with
            // userCode "A1" reads "A1". This also lets the Required rule on BarCode pass whenever
            // UserCode is set.
            get { return string.IsNullOrWhiteSpace(barCode) ? userCode : barCode; }
            // Compares against the raw field, not the fallback: writing the displayed "A1" while
            // barCode is blank stores it, and BarCode then stops following later UserCode edits.
            set { if (string.Equals(barCode, value)) return; SetProperty(ref barCode, value); }
        }

        [Required(ErrorMessage = "商品{0}不能为空")]
        [JsonProperty, Column(Position = 3), DisplayName("名称")]
        public string ProductName
        {
            get { return productName; }
            set { if (string.Equals(productName, value)) return; SetProperty(ref productName, value); }
        }

        /// <summary>
        /// decimal(19,4) stores four decimal places; Position sets where FreeSql places this column
        /// in the table structure.
        /// </summary>
        [JsonProperty, Column(DbType = "decimal(19,4)", Position = 6), DisplayName("进价")]
        public decimal? PricePurchase
        {
            get { return pricePurchase; }
            // Nullable values go through object.Equals, so null to null is no change, while null
            // to 0 is a change.
            set { if (decimal.Equals(pricePurchase, value)) return; SetProperty(ref pricePurchase, value); }
        }

        [JsonProperty, Column(DbType = "decimal(19,4)", Position = 7), DisplayName("售价")]
        public decimal UnitPrice
        {
            get { return unitPrice; }
            set { if (decimal.Equals(unitPrice, value)) return; SetProperty(ref unitPrice, value); }
        }

        /// <summary>
        /// Whole numbers 0 to 100 inclusive pass; -1 or 101 fail with the formatted message.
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

        [JsonProperty, DisplayName("顶层类别")]
        public string CategoryTopName
        {
            get { return categoryTopName; }
            set
            {
                if (string.Equals(categoryTopName, value))
                    return;

                categoryTopName = value;
                OnPropertyChanged("CategoryTopName");
            }
        }

        /// <summary>
        /// StringLength -1 makes FreeSql use an unlimited-length text column instead of a sized
        /// one.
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

        [JsonProperty, DisplayName("APP多规格")]
        public string OptionS1
        {
            get { return optionS1; }
            set
            {
                if (string.Equals(optionS1, value))
                    return;

                optionS1 = value;
                OnPropertyChanged("OptionS1");
            }
        }
        [JsonProperty, Column(Position = 4), DisplayName("小包")]
        public int QuantityPerUnit
        {
            get
            {
                // A stored 0 reads back as 1, so this never returns 0; negative values pass
                // through unchanged.
                return quantityPerUnit == 0 ? 1 : quantityPerUnit;
            }
            set
            {
                // The check uses the raw field: after 0 is written the getter shows 1, yet writing
                // 1 then stores 1 and reports a change although the read value stays the same.
                if (quantityPerUnit == value) return;
                SetProperty(ref quantityPerUnit, value);
            }
        }
        [JsonProperty, Column(Position = 5), DisplayName("大包")]
        public int QuantityPerUnit2nd
        {
            get
            {
                // Same zero-to-one substitution as QuantityPerUnit, with the same raw-field
                // comparison in the setter.
                return quantityPerUnit2nd == 0 ? 1 : quantityPerUnit2nd;
            }
            set
            {
                if (quantityPerUnit2nd == value) return;
                SetProperty(ref quantityPerUnit2nd, value);
            }
        }

        /// <summary>
        /// Visible = false hides the column by default in the generated table.
        /// </summary>
        [JsonProperty, DisplayName("名称2"), AutoGenerateColumn(Visible = false)]
        public string ProductName2
        {
            get { return productName2; }
            set { if (string.Equals(productName2, value)) return; SetProperty(ref productName2, value); }
        }

        [JsonProperty, DisplayName("售价2"), Column(DbType = "decimal(19,4)", Position = 8), AutoGenerateColumn(Visible = false)]
        public decimal? UnitPrice2
        {
            get { return unitPrice2; }
            set { if (decimal.Equals(unitPrice2, value)) return; SetProperty(ref unitPrice2, value); }
        }

        /// <summary>
        /// Tax is a fraction: 0.0 to 1.0 inclusive pass, so a value typed as 21 fails validation
        /// while 0.21 passes.
        /// </summary>
        [Range(0.0, 1.0, ErrorMessage = "{0}范围 (0.00 - 1.00)")]
        [JsonProperty, Column(Position = 15), DisplayName("税率")]
        public float Tax
        {
            get { return tax; }
            // Exact float equality, so a value that differs only in its last bits still counts as
            // a change.
            set { if (tax == value) return; SetProperty(ref tax, value); }
        }

        [JsonProperty, DisplayName("供应商")]
        public string Supplier
        {
            get { return supplier; }
            set
            {
                if (string.Equals(supplier, value))
                    return;

                supplier = value;
                OnPropertyChanged("Supplier");
            }
        }
        [JsonProperty, DisplayName("存放位置"), Column(StringLength = 100), AutoGenerateColumn(Visible = false)]
        public string StorageLocation
        {
            get { return storageLocation; }
            set
            {
                if (string.Equals(storageLocation, value))
                    return;

                storageLocation = value;
                OnPropertyChanged("StorageLocation");
            }
        }
        [JsonProperty, DisplayName("折扣开始"), AutoGenerateColumn(Visible = false)]
        public DateTime? DtoStartDate
        {
            get { return dtoStartDate; }
            set
            {
                // Nullable DateTimes go through object.Equals: two nulls are equal, and two values
                // with the same ticks but a different Kind also count as equal, so no change is
                // reported.
                if (DateTime.Equals(dtoStartDate, value))
                    return;

                dtoStartDate = value;
                OnPropertyChanged("DtoStartDate");
            }
        }
        [JsonProperty, DisplayName("折扣结束"), AutoGenerateColumn(Visible = false)]
        public DateTime? DtoExipDate
        {
            get { return dtoExipDate; }
            set
            {
                if (DateTime.Equals(dtoExipDate, value))
                    return;

                dtoExipDate = value;
                OnPropertyChanged("DtoExipDate");
            }
        }

        [JsonProperty, DisplayName("过期日"), AutoGenerateColumn(Visible = false)]
        public DateTime? ExpirationDate
        {
            get { return expirationDate; }
            set
            {
                if (DateTime.Equals(expirationDate, value))
                    return;

                expirationDate = value;
                OnPropertyChanged("ExpirationDate");
            }
        }
    }
}
