/*
 * Reads a narrow slice of the Products table: ID, bar code, user code, name and stock. FreeSql
 * maps it onto the existing table without syncing its structure. Each setter returns on an
 * unchanged value and otherwise stores it and notifies by property name.
 */
using System;
using System.ComponentModel;
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DORVOLIO.Models.Dto
{
    [FreeSql.DataAnnotations.Table(Name = "Products", DisableSyncStructure = true)]
    public class ProductsNameOnly : DataTableBase
    {
        private int productID;

        /// <summary>
        /// IsIdentity marks the key as generated by the database, so inserts through this type
        /// leave its value to the database.
        /// </summary>
        [JsonProperty]
        [FreeSql.DataAnnotations.Column(IsIdentity = true)]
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

        private string barCode;

        /// <summary>
        /// Bar code and user code are both limited to 128 characters in the column mapping, and
        /// ordinal comparison makes a change in letter case count as a change.
        /// </summary>
        [JsonProperty]
        [FreeSql.DataAnnotations.Column(StringLength = 128)]
        [DisplayName("条码")]
        public string BarCode
        {
            get
            {
                return this.barCode;
            }
            set
            {
                if (string.Equals(this.barCode, value, StringComparison.Ordinal))
                    return;
                this.barCode = value;
                this.OnPropertyChanged("BarCode");
            }
        }

        private string userCode;

        [JsonProperty]
        [FreeSql.DataAnnotations.Column(StringLength = 128)]
        [DisplayName("编号")]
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

        [JsonProperty]
        [DisplayName("品名")]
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

        private double? unitsInStock;

        /// <summary>
        /// Fractional stock is kept as a double, but N0 rounds for display, so 12.6 shows as 13,
        /// centered in its column.
        /// </summary>
        [AutoGenerateColumn(FormatString = "N0", Align = Alignment.Center)]
        [FreeSql.DataAnnotations.Column(Position = 17)]
        [JsonProperty]
        [DisplayName("库存")]
        public double? UnitsInStock
        {
            get
            {
                return this.unitsInStock;
            }
            set
            {
                // Two nulls compare equal, so assigning null over null raises nothing, while null
                // replacing 0 notifies.
                if (Nullable.Equals<double>(this.unitsInStock, value))
                    return;
                this.unitsInStock = value;
                this.OnPropertyChanged(nameof(UnitsInStock));
            }
        }
    }
}
