/*
 * Carries only a product's ID, name, unit price and image for views that need nothing more. Each
 * setter returns when the value is unchanged and otherwise stores it and notifies through the base
 * class's OnPropertyChanged by property name.
 */
using System;
using System.ComponentModel;
using BootstrapBlazor.Components;

namespace DORVOLIO.Models.Dto
{
    public class ProductsDtoNameImagePrice : DataTableBase
    {
        private int productID;

        /// <summary>
        /// Only ProductID carries explicit Json.NET and display-name attributes; the other three
        /// properties rely on defaults.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [DisplayName("商品标识")]
        public int ProductID
        {
            get
            {
                return this.productID;
            }
            set
            {
                if (this.productID == value)
                    return;
                this.productID = value;
                this.OnPropertyChanged("ProductID");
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

        public decimal UnitPrice
        {
            get
            {
                return this.unitPrice;
            }
            set
            {
                // Value comparison ignores scale, so 2.0 replacing 2.00 raises no notification.
                if (decimal.Equals(this.unitPrice, value))
                    return;
                this.unitPrice = value;
                this.OnPropertyChanged("UnitPrice");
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
                // Ordinal comparison means a path differing only in letter case still notifies.
                if (string.Equals(this.image, value, StringComparison.Ordinal))
                    return;
                this.image = value;
                this.OnPropertyChanged("Image");
            }
        }
    }
}
