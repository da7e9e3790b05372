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
                ProductsDto productsDto = this;
                if (this.productID == value)
                    return;
                this.productID = value;
                productsDto.OnPropertyChanged("ProductID");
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
                ProductsDto productsDto = this;
                if (string.Equals(this.barCode, value, StringComparison.Ordinal))
                    return;
                this.barCode = value;
                productsDto.OnPropertyChanged("BarCode");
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
                ProductsDto productsDto = this;
                if (string.Equals(this.userCode, value, StringComparison.Ordinal))
                    return;
                this.userCode = value;
                productsDto.OnPropertyChanged("UserCode");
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
                ProductsDto productsDto = this;
                if (string.Equals(this.productName, value, StringComparison.Ordinal))
                    return;
                this.productName = value;
                productsDto.OnPropertyChanged("ProductName");
            }
        }

        private decimal unitPrice;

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
                ProductsDto productsDto = this;
                if (decimal.Equals(this.unitPrice, value))
                    return;
                this.unitPrice = value;
                productsDto.OnPropertyChanged("UnitPrice");
            }
        }

        private decimal unitPrice2;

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
                ProductsDto productsDto = this;
                if (decimal.Equals(this.unitPrice2, value))
                    return;
                this.unitPrice2 = value;
                productsDto.OnPropertyChanged("UnitPrice2");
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
                ProductsDto productsDto = this;
                if (this.discount == value)
                    return;
                this.discount = value;
                productsDto.OnPropertyChanged("Discount");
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
                ProductsDto productsDto = this;
                if (decimal.Equals(this.tax, value))
                    return;
                this.tax = value;
                productsDto.OnPropertyChanged("Tax");
            }
        }

        private int? categoryID = new int?(0);

        public int? CategoryID
        {
            get
            {
                return this.categoryID;
            }
            set
            {
                ProductsDto productsDto = this;
                int? nullable = this.categoryID;
                int? newValue = value;
                if ((nullable.HasValue == newValue.HasValue ? (nullable.HasValue ? (nullable.GetValueOrDefault() == newValue.GetValueOrDefault() ? 1 : 0) : 1) : 0) != 0)
                    return;
                this.categoryID = value;
                productsDto.OnPropertyChanged(nameof(CategoryID));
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
                ProductsDto productsDto = this;
                if (this.quantityPerUnit == value)
                    return;
                this.quantityPerUnit = value;
                productsDto.OnPropertyChanged("QuantityPerUnit");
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
                ProductsDto productsDto = this;
                if (this.quantityPerUnit2nd == value)
                    return;
                this.quantityPerUnit2nd = value;
                productsDto.OnPropertyChanged("QuantityPerUnit2nd");
            }
        }

        private int? unitsInStock = new int?(0);

        public int? UnitsInStock
        {
            get
            {
                return this.unitsInStock;
            }
            set
            {
                ProductsDto productsDto = this;
                int? nullable = this.unitsInStock;
                int? newValue = value;
                if ((nullable.HasValue == newValue.HasValue ? (nullable.HasValue ? (nullable.GetValueOrDefault() == newValue.GetValueOrDefault() ? 1 : 0) : 1) : 0) != 0)
                    return;
                this.unitsInStock = value;
                productsDto.OnPropertyChanged(nameof(UnitsInStock));
            }
        }

        private double? unitsOnOrder;

        public double? UnitsOnOrder
        {
            get
            {
                return this.unitsOnOrder;
            }
            set
            {
                ProductsDto productsDto = this;
                if (Nullable.Equals<double>(this.unitsOnOrder, value))
                    return;
                this.unitsOnOrder = value;
                productsDto.OnPropertyChanged(nameof(UnitsOnOrder));
            }
        }

        private int? views = new int?(0);

        public int? Views
        {
            get
            {
                return this.views;
            }
            set
            {
                ProductsDto productsDto = this;
                int? nullable = this.views;
                int? newValue = value;
                if ((nullable.HasValue == newValue.HasValue ? (nullable.HasValue ? (nullable.GetValueOrDefault() == newValue.GetValueOrDefault() ? 1 : 0) : 1) : 0) != 0)
                    return;
                this.views = value;
                productsDto.OnPropertyChanged(nameof(Views));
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
                ProductsDto productsDto = this;
                if (string.Equals(this.image, value, StringComparison.Ordinal))
                    return;
                this.image = value;
                productsDto.OnPropertyChanged(nameof(Image));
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
                ProductsDto productsDto = this;
                if (string.Equals(this.remark, value, StringComparison.Ordinal))
                    return;
                this.remark = value;
                productsDto.OnPropertyChanged(nameof(Remark));
            }
        }

        private string leng2Remark;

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
                ProductsDto productsDto = this;
                if (string.Equals(this.leng2Remark, value, StringComparison.Ordinal))
                    return;
                this.leng2Remark = value;
                productsDto.OnPropertyChanged(nameof(Leng2Remark));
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
                ProductsDto productsDto = this;
                if (string.Equals(this.leng5Remark, value, StringComparison.Ordinal))
                    return;
                this.leng5Remark = value;
                productsDto.OnPropertyChanged(nameof(Leng5Remark));
            }
        }

        private List<PromotionProducts> promotionProductItems;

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
                ProductsDto productsDto = this;
                if (object.Equals((object)this.promotionProductItems, (object)value))
                    return;
                this.promotionProductItems = value;
                productsDto.OnPropertyChanged("promotionProducts");
            }
        }

        private List<ProductsPics> picItems;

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
                ProductsDto productsDto = this;
                if (object.Equals((object)this.picItems, (object)value))
                    return;
                this.picItems = value;
                productsDto.OnPropertyChanged("pics");
            }
        }

        private List<SpecList> specItems;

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
                ProductsDto productsDto = this;
                if (object.Equals((object)this.specItems, (object)value))
                    return;
                this.specItems = value;
                productsDto.OnPropertyChanged("specList");
            }
        }

        private CategoriesDto2 categoryItem;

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
                ProductsDto productsDto = this;
                if (object.Equals((object)this.categoryItem, (object)value))
                    return;
                this.categoryItem = value;
                productsDto.OnPropertyChanged("categories");
            }
        }

        private bool isCollected;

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
                ProductsDto productsDto = this;
                if (this.isCollected == value)
                    return;
                this.isCollected = value;
                productsDto.OnPropertyChanged("isCollect");
            }
        }

        private string optionS1;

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
                ProductsDto productsDto = this;
                if (string.Equals(this.optionS1, value, StringComparison.Ordinal))
                    return;
                this.optionS1 = value;
                productsDto.OnPropertyChanged("OptionS1");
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
                ProductsDto productsDto = this;
                if (string.Equals(this.optionS2, value, StringComparison.Ordinal))
                    return;
                this.optionS2 = value;
                productsDto.OnPropertyChanged("OptionS2");
            }
        }

        private List<ProductMultiBarcode> barcodeItems;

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
                ProductsDto productsDto = this;
                if (object.Equals((object)this.barcodeItems, (object)value))
                    return;
                this.barcodeItems = value;
                productsDto.OnPropertyChanged("Barcodes");
            }
        }
    }
}
