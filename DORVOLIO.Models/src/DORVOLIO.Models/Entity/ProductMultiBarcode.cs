/*
 * Describes one extra barcode for a product, with its own user code, quantity, purchase and sale
 * price and supplier, mapped to a table through FreeSql attributes and shown in BootstrapBlazor
 * tables. Each writable property keeps its value in a private field and raises the inherited
 * change notification only when the new value differs. ProductName and CompanyName are not stored
 * columns: they are read through the ProductsNamePrices and Suppliers navigation objects, which
 * are linked by ProductID and SupplierID. Setting a navigation object also raises a change for its
 * derived name.
 */
using DORVOLIO.Models.Dto;
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORVOLIO.Models.Entity
{
    /// <summary>
    /// With opt-in serialization only members marked JsonProperty reach JSON, so the derived names
    /// are written but the two navigation objects are not.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ProductMultiBarcode: DataTableBase
    {
        private int id;
        private int? productID;
        private string barCode;
        private string userCode;
        /// <summary>
        /// Set once when the object is built, in local time, so a new row carries its creation time
        /// until ModifyDate is assigned.
        /// </summary>
        private DateTime modifyDate = DateTime.Now;
        /// <summary>
        /// Starts at 1, so a new barcode counts as a single unit unless set otherwise.
        /// </summary>
        private int quantity = 1;
        private decimal? pricePurchase;
        private decimal? price;
        /// <summary>
        /// Starts at 0, not null, so a new row points at supplier ID 0 until another value is
        /// chosen.
        /// </summary>
        private int? supplierID = 0;

        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [Column(IsIdentity = true)]
        public int ID
        {
            get => id;
            set
            {
                // Returning early on an equal value stops a change event for a no-op assignment;
                // the other setters follow the same pattern.
                if (id == value) return;
                id = value;
                OnPropertyChanged();
            }
        }

        [AutoGenerateColumn(Visible = false)]
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty]
        [DisplayName("商品ID")]
        public int? ProductID
        {
            get => productID;
            set
            {
                if (productID == value) return;
                productID = value;
                OnPropertyChanged();
            }
        }
        [JsonProperty]
        [Column(IsIgnore = true)]
        [DisplayName("名称")]
        public string ProductName
        {
            // Yields an empty string instead of null when the product navigation is not loaded.
            get => ProductsNamePrices?.ProductName ?? "";
            set
            {                
                if (ProductName == value) return;
                OnPropertyChanged();
            }
        }
        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty]
        [Column(StringLength = 128)]
        [DisplayName("条码")]
        public string BarCode
        {
            get => barCode;
            set
            {
                if (barCode == value) return;
                barCode = value;
                OnPropertyChanged();
            }
        }

        [Required(ErrorMessage = "{0}不能为空")]
        [JsonProperty]
        [Column(StringLength = 128)]
        [DisplayName("编号")]
        public string UserCode
        {
            get => userCode;
            set
            {
                if (userCode == value) return;
                userCode = value;
                OnPropertyChanged();
            }
        }

        [DisplayName("编辑日期")]
        [JsonProperty]
        public DateTime ModifyDate
        {
            get => modifyDate;
            set
            {
                if (modifyDate == value) return;
                modifyDate = value;
                OnPropertyChanged();
            }
        }

        [DisplayName("数量")]
        [JsonProperty]
        public int Quantity
        {
            get => quantity;
            set
            {
                if (quantity == value) return;
                quantity = value;
                OnPropertyChanged();
            }
        }

        [DisplayName("进价")]
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal? PricePurchase
        {
            get => pricePurchase;
            set
            {
                if (pricePurchase == value) return;
                pricePurchase = value;
                OnPropertyChanged();
            }
        }

        [DisplayName("卖价")]
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal? Price
        {
            get => price;
            set
            {
                if (price == value) return;
                price = value;
                OnPropertyChanged();
            }
        }
        [JsonProperty]
        [Column(IsIgnore = true)]
        [DisplayName("供应商")]
        public string CompanyName
        {
            // Read-only and ignored as a column, so it only reflects whichever Suppliers object is
            // currently attached, or an empty string if none is.
            get => Suppliers?.CompanyName??"";
        }
        [DisplayName("供应商ID")]
        [JsonProperty]
        public int? SupplierID
        {
            get => supplierID;
            set
            {
                if (supplierID == value) return;
                supplierID = value;
                OnPropertyChanged();
            }
        }
        private SuppliersNameOnly suppliers;
        private ProductsNamePrice productsNamePrices;

        [AutoGenerateColumn(Ignore = true)]
        [DisplayName("供应商")]
        [Navigate(nameof(SupplierID))]
        public virtual SuppliersNameOnly Suppliers
        {
            get => suppliers;
            set
            {                
                // The static Equals also handles a null on either side, so clearing an already
                // empty navigation raises no events.
                if (Equals(suppliers, value)) return;                
                suppliers = value;
                // CompanyName has no setter of its own, so this is the only place its change is
                // announced.
                OnPropertyChanged(nameof(CompanyName));
                OnPropertyChanged();
            }
        }
        [AutoGenerateColumn(Visible = false)]
        [Navigate(nameof(ProductID))]
        [DisplayName("商品")]
        public virtual ProductsNamePrice ProductsNamePrices
        {
            get => productsNamePrices;
            set
            {                
                if (Equals(productsNamePrices, value)) return;
                productsNamePrices = value;                
                // ProductName is derived from this object, so its change is raised here before the
                // navigation property's own change.
                OnPropertyChanged(nameof(ProductName));
                OnPropertyChanged();
            }
        }
    }
}
