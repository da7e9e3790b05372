/*
 * Holds one product's codes, name, prices, stock figures and texts, plus its related promotion,
 * picture, spec, category and barcode rows, for BootstrapBlazor tables and Json.NET serialization.
 * Each property keeps a private backing field. Its setter returns early when the new value equals
 * the stored one; otherwise it stores the value and calls the base class's OnPropertyChanged with
 * the property's own name, so listeners hear only about real changes. The list and category
 * properties are FreeSql navigations keyed on ProductID or CategoryID, so those two values decide
 * which related rows belong to this object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DORVOLIO.Models.Entity;
using BootstrapBlazor.Components;

namespace DORVOLIO.Models.Dto
{
    public class ProductsDto : DataTableBase
    {
        private int productID;

        public int ProductID
        {
            get
            {
                return this.productID;
            }
            set
            {
                // Assigning the current ID again raises nothing, while any different value,
                // including 0, stores it and notifies.
                if (this.productID == value)
                    return;
                this.productID = value;
                // The literal must match the property name exactly, and unlike the nameof calls
                // further down it will not follow a rename, so listeners filtering on the name
                // would stop matching.
                this.OnPropertyChanged("ProductID");
            }
        }

        private string barCode;

        public string BarCode
        {
            get
            {
                return this.barCode;
            }
            set
            {
                // Ordinal comparison is case-sensitive and culture-free, so changing "abc" to
                // "ABC" counts as a change and notifies, while assigning null over null does not.
                if (string.Equals(this.barCode, value, StringComparison.Ordinal))
                    return;
                this.barCode = value;
                this.OnPropertyChanged("BarCode");
            }
        }

        private string userCode;

        public string UserCode
        {
            get
            {
                return this.userCode;
            }
            set
            {
                if (string.Equals(this.userCode, value, StringComparison.Ordinal))
                    return;
                this.userCode = value;
                this.OnPropertyChanged("UserCode");
            }
        }

        private string productName;

        public string ProductName
        {
            get
            {
                return this.productName;
            }
            set
            {
                if (string.Equals(this.productName, value, StringComparison.Ordinal))
                    return;
                this.productName = value;
                this.OnPropertyChanged("ProductName");
            }
        }

        private decimal unitPrice;

        /// <summary>
        /// N2 shows two decimals, right-aligned, so 12.5 displays as 12.50; the DisplayName text is
        /// used as the generated column's header.
        /// </summary>
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right)]
        [DisplayName("售价")]
        public decimal UnitPrice
        {
            get
            {
                return this.unitPrice;
            }
            set
            {
                // decimal.Equals compares numeric value, not scale, so replacing 1.0 with 1.00
                // counts as no change and raises nothing, even though the two differ in scale.
                if (decimal.Equals(this.unitPrice, value))
                    return;
                this.unitPrice = value;
                this.OnPropertyChanged("UnitPrice");
            }
        }

        private decimal unitPrice2;

        /// <summary>
        /// Formatted like UnitPrice but hidden by default in generated tables until a user or the
        /// page turns the column on.
        /// </summary>
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Visible = false)]
        [DisplayName("售价2")]
        public decimal UnitPrice2
        {
            get
            {
                return this.unitPrice2;
            }
            set
            {
                if (decimal.Equals(this.unitPrice2, value))
                    return;
                this.unitPrice2 = value;
                this.OnPropertyChanged("UnitPrice2");
            }
        }

        private int discount;

        public int Discount
        {
            get
            {
                return this.discount;
            }
            set
            {
                if (this.discount == value)
                    return;
                this.discount = value;
                this.OnPropertyChanged("Discount");
            }
        }

        private decimal tax;

        public decimal Tax
        {
            get
            {
                return this.tax;
            }
            set
            {
                if (decimal.Equals(this.tax, value))
                    return;
                this.tax = value;
                this.OnPropertyChanged("Tax");
            }
        }

        /// <summary>
        /// Starts at 0 rather than null, so a fresh instance refers to category 0 until set; the
        /// lifted == treats null and 0 as different, so assigning null afterwards stores it and
        /// notifies.
        /// </summary>
        private int? categoryID = 0;

        public int? CategoryID
        {
            get
            {
                return this.categoryID;
            }
            set
            {
                if (this.categoryID == value)
                    return;
                this.categoryID = value;
                this.OnPropertyChanged(nameof(CategoryID));
            }
        }

        private int quantityPerUnit;

        public int QuantityPerUnit
        {
            get
            {
                return this.quantityPerUnit;
            }
            set
            {
                if (this.quantityPerUnit == value)
                    return;
                this.quantityPerUnit = value;
                this.OnPropertyChanged("QuantityPerUnit");
            }
        }

        private int quantityPerUnit2nd;

        public int QuantityPerUnit2nd
        {
            get
            {
                return this.quantityPerUnit2nd;
            }
            set
            {
                if (this.quantityPerUnit2nd == value)
                    return;
                this.quantityPerUnit2nd = value;
                this.OnPropertyChanged("QuantityPerUnit2nd");
            }
        }

        /// <summary>
        /// Starts at 0 like CategoryID; the value becomes empty only when null is assigned
        /// explicitly.
        /// </summary>
        private int? unitsInStock = 0;

        public int? UnitsInStock
        {
            get
            {
                return this.unitsInStock;
            }
            set
            {
                if (this.unitsInStock == value)
                    return;
                this.unitsInStock = value;
                this.OnPropertyChanged(nameof(UnitsInStock));
            }
        }

        /// <summary>
        /// Has no initializer, so unlike UnitsInStock and Views it starts out null.
        /// </summary>
        private double? unitsOnOrder;

        public double? UnitsOnOrder
        {
            get
            {
                return this.unitsOnOrder;
            }
            set
            {
                // Nullable.Equals treats two nulls as equal and, through double.Equals, also
                // treats NaN as equal to NaN, so assigning NaN over NaN raises no notification.
                if (Nullable.Equals<double>(this.unitsOnOrder, value))
                    return;
                this.unitsOnOrder = value;
                this.OnPropertyChanged(nameof(UnitsOnOrder));
            }
        }

        /// <summary>
        /// Starts at 0, not null, so a new instance reports zero views rather than an unknown
        /// count.
        /// </summary>
        private int? views = 0;

        public int? Views
        {
            get
            {
                return this.views;
            }
            set
            {
                if (this.views == value)
                    return;
                this.views = value;
                this.OnPropertyChanged(nameof(Views));
            }
        }

        private string image;

        public string Image
        {
            get
            {
                return this.image;
            }
            set
            {
                if (string.Equals(this.image, value, StringComparison.Ordinal))
                    return;
                this.image = value;
                this.OnPropertyChanged(nameof(Image));
            }
        }

        private string remark;

        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                if (string.Equals(this.remark, value, StringComparison.Ordinal))
                    return;
                this.remark = value;
                this.OnPropertyChanged(nameof(Remark));
            }
        }

        private string leng2Remark;

        /// <summary>
        /// Json.NET serializes this member, and FreeSql maps it as a string column limited to 500
        /// characters.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [FreeSql.DataAnnotations.Column(StringLength = 500)]
        public string Leng2Remark
        {
            get
            {
                return this.leng2Remark;
            }
            set
            {
                if (string.Equals(this.leng2Remark, value, StringComparison.Ordinal))
                    return;
                this.leng2Remark = value;
                this.OnPropertyChanged(nameof(Leng2Remark));
            }
        }

        private string leng5Remark;

        [Newtonsoft.Json.JsonProperty]
        [FreeSql.DataAnnotations.Column(StringLength = 500)]
        public string Leng5Remark
        {
            get
            {
                return this.leng5Remark;
            }
            set
            {
                if (string.Equals(this.leng5Remark, value, StringComparison.Ordinal))
                    return;
                this.leng5Remark = value;
                this.OnPropertyChanged(nameof(Leng5Remark));
            }
        }

        private List<PromotionProducts> promotionProductItems;

        /// <summary>
        /// Holds the child rows whose ProductID matches this product; FreeSql fills the list
        /// through this navigation when related data is loaded.
        /// </summary>
        [FreeSql.DataAnnotations.Navigate(nameof(ProductID))]
        [Newtonsoft.Json.JsonProperty]
        public virtual List<PromotionProducts> promotionProducts
        {
            get
            {
                return this.promotionProductItems;
            }
            set
            {
                // For a List, object.Equals compares references: assigning a new list with
                // identical items still notifies, while adding to or removing from the existing
                // list never passes through this setter and raises nothing.
                if (object.Equals(this.promotionProductItems, value))
                    return;
                this.promotionProductItems = value;
                // The notification name is the lower-case property name, which differs from the
                // backing field's name.
                this.OnPropertyChanged("promotionProducts");
            }
        }

        private List<ProductsPics> picItems;

        /// <summary>
        /// Picture rows are linked by ProductID in the same way as the promotion rows above.
        /// </summary>
        [FreeSql.DataAnnotations.Navigate(nameof(ProductID))]
        [Newtonsoft.Json.JsonProperty]
        public virtual List<ProductsPics> pics
        {
            get
            {
                return this.picItems;
            }
            set
            {
                if (object.Equals(this.picItems, value))
                    return;
                this.picItems = value;
                this.OnPropertyChanged("pics");
            }
        }

        private List<SpecList> specItems;

        /// <summary>
        /// Spec rows are linked by ProductID; a reference compare in the setter applies here too.
        /// </summary>
        [FreeSql.DataAnnotations.Navigate(nameof(ProductID))]
        [Newtonsoft.Json.JsonProperty]
        public virtual List<SpecList> specList
        {
            get
            {
                return this.specItems;
            }
            set
            {
                if (object.Equals(this.specItems, value))
                    return;
                this.specItems = value;
                this.OnPropertyChanged("specList");
            }
        }

        private CategoriesDto2 categoryItem;

        /// <summary>
        /// Unlike the list navigations, this one is keyed on this object's own CategoryID, so it
        /// resolves to a single category row, and with the 0 default it points at category 0.
        /// </summary>
        [FreeSql.DataAnnotations.Navigate(nameof(CategoryID))]
        [Newtonsoft.Json.JsonProperty]
        public virtual CategoriesDto2 categories
        {
            get
            {
                return this.categoryItem;
            }
            set
            {
                if (object.Equals(this.categoryItem, value))
                    return;
                this.categoryItem = value;
                this.OnPropertyChanged("categories");
            }
        }

        private bool isCollected;

        /// <summary>
        /// Generated tables render this flag with a Switch component and offer sorting and
        /// filtering on it; each toggle is a real change, so each toggle notifies.
        /// </summary>
        [AutoGenerateColumn(Sortable = true, Filterable = true, ComponentType = typeof(Switch))]
        [Newtonsoft.Json.JsonProperty]
        public bool isCollect
        {
            get
            {
                return this.isCollected;
            }
            set
            {
                if (this.isCollected == value)
                    return;
                this.isCollected = value;
                this.OnPropertyChanged("isCollect");
            }
        }

        private string optionS1;

        /// <summary>
        /// Only the DisplayName on this property changes the generated column's header text;
        /// OptionS2 has none and uses the default.
        /// </summary>
        [DisplayName("APP多规格")]
        [Newtonsoft.Json.JsonProperty]
        public string OptionS1
        {
            get
            {
                return this.optionS1;
            }
            set
            {
                if (string.Equals(this.optionS1, value, StringComparison.Ordinal))
                    return;
                this.optionS1 = value;
                this.OnPropertyChanged("OptionS1");
            }
        }

        private string optionS2;

        [Newtonsoft.Json.JsonProperty]
        public string OptionS2
        {
            get
            {
                return this.optionS2;
            }
            set
            {
                if (string.Equals(this.optionS2, value, StringComparison.Ordinal))
                    return;
                this.optionS2 = value;
                this.OnPropertyChanged("OptionS2");
            }
        }

        private List<ProductMultiBarcode> barcodeItems;

        /// <summary>
        /// Ignore keeps this list out of generated table columns entirely, while it still
        /// serializes and still loads by ProductID.
        /// </summary>
        [AutoGenerateColumn(Ignore = true)]
        [FreeSql.DataAnnotations.Navigate(nameof(ProductID))]
        [Newtonsoft.Json.JsonProperty]
        public virtual List<ProductMultiBarcode> Barcodes
        {
            get
            {
                return this.barcodeItems;
            }
            set
            {
                if (object.Equals(this.barcodeItems, value))
                    return;
                this.barcodeItems = value;
                this.OnPropertyChanged("Barcodes");
            }
        }
    }
}
