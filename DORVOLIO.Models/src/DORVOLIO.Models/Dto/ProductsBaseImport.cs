/*
 * Extends the product row on the same Products table with pack sizes, an options string, supplier
 * and category ids and an edit-date string. The pack-size getters never return 0, and the edit
 * date defaults to the day the object is created.
 */
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
namespace DORVOLIO.Models.Dto {
    [Table(Name = "Products", DisableSyncStructure = true)]
    public class ProductsBaseImport : ProductsBase {
        #region  Properties
        private int quantityPerUnit = 1;
        /// <summary>
        /// A stored 0 reads back as 1, so code using the pack size never gets 0. The setter still
        /// compares the raw field, so setting 1 over a stored 0 assigns and notifies.
        /// </summary>
        [JsonProperty, Column(Position = 4), DisplayName("小包")]
        public int QuantityPerUnit { get => quantityPerUnit == 0 ? 1 : quantityPerUnit; set { if (quantityPerUnit == value) return; SetProperty(ref quantityPerUnit, value); } }
        private int quantityPerUnit2nd = 1;
        [JsonProperty, Column(Position = 5), DisplayName("大包")]
        public int QuantityPerUnit2nd { get => quantityPerUnit2nd == 0 ? 1 : quantityPerUnit2nd; set { if (quantityPerUnit2nd == value) return; SetProperty(ref quantityPerUnit2nd, value); } }

        private string optionS1;
        [JsonProperty, DisplayName("APP多规格")]
        public string OptionS1 { get => optionS1; set { if (string.Equals(optionS1, value, StringComparison.Ordinal)) return; optionS1 = value; OnPropertyChanged(); } }
        private int? supplierID = 0;
        [JsonProperty]
        public int? SupplierID { get => supplierID; set { if (Equals(supplierID, value)) return; supplierID = value; OnPropertyChanged(); } }
        private int? categoryID = 0;
        [JsonProperty]
        public int? CategoryID { get => categoryID; set { if (Equals(categoryID, value)) return; categoryID = value; OnPropertyChanged(); } }


        /// <summary>
        /// Filled from the local clock at construction as a yyyy-MM-dd string, so each new object
        /// carries its creation day until a loaded or assigned value replaces it.
        /// </summary>
        private string productName3 = DateTime.Now.ToString("yyyy-MM-dd");
        [JsonProperty, Column(Position = 22), DisplayName("编辑日期")]
        public string ProductName3 { get => productName3; set { if (string.Equals(productName3, value, StringComparison.Ordinal)) return; productName3 = value; OnPropertyChanged(); } }

        #endregion
    }
}
