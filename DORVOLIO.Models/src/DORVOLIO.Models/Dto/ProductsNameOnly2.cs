/*
 * Reads a slim view of the Products table (ID, codes, name, price and stock) for lookups.
 * UnitPrice is marked IsIgnore, so FreeSql doesn't map it, and it holds only what a caller
 * assigns, defaulting to 0. Each setter notifies only when the value actually changes.
 */
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace DORVOLIO.Models.Dto
{
	/// <summary>
	/// Other classes share the Products table, so DisableSyncStructure stops this partial view from
	/// altering its schema.
	/// </summary>
	[Table(Name = "Products", DisableSyncStructure = true)]
	public class ProductsNameOnly2 : DataTableBase
	{
		[JsonProperty]
		[Column(IsIdentity = true)]
		public int ProductID
		{
			get => productID; set
			{
				if (productID != value)
				{
					productID = value;
					OnPropertyChanged(nameof(ProductID));
				}
			}
		}

		/// <summary>
		/// 条码
		/// </summary>
		[Column(StringLength = 128)]
		[JsonProperty]
		[DisplayName("条码")]
		public string BarCode
		{
			get => barCode; set
			{
				// The comparison is ordinal: "ab" to "AB" counts as a change and notifies, while
				// null to null does not.
				if (!String.Equals(barCode, value, StringComparison.Ordinal))
				{
					barCode = value;
					OnPropertyChanged(nameof(BarCode));
				}
			}
		}

		[Column(StringLength = 128)]
		[JsonProperty]
		[DisplayName("编号")]
		public string UserCode
		{
			get => userCode; set
			{
				if (!String.Equals(userCode, value, StringComparison.Ordinal))
				{
					userCode = value;
					OnPropertyChanged(nameof(UserCode));
				}
			}
		}

		[JsonProperty]
		[DisplayName("品名")]
		public string ProductName
		{
			get => productName; set
			{
				if (!String.Equals(productName, value, StringComparison.Ordinal))
				{
					productName = value;
					OnPropertyChanged(nameof(ProductName));
				}
			}
		}

		/// <summary>
		/// 售价
		/// </summary>
		[JsonProperty]
		[Column(DbType = "decimal(19,4)", IsIgnore = true)]
		[DisplayName("售价")]
		public decimal UnitPrice { get => unitPrice; set { if (decimal.Equals(unitPrice,value) == false) { unitPrice = value; OnPropertyChanged(nameof(UnitPrice)); } } }

        /// <summary>
        /// Shown with N0 and centered, so 12.6 displays as 13; Nullable.Equals treats null and 0 as
        /// different, so that switch notifies.
        /// </summary>
        [AutoGenerateColumn(FormatString = "N0", Align = Alignment.Center)]
        [JsonProperty]
        [Column(Position = 17)]
		[DisplayName("库存")]
		public double? UnitsInStock { get => unitsInStock; set { if (Nullable.Equals(unitsInStock,value) == false) { unitsInStock = value; OnPropertyChanged(nameof(UnitsInStock)); } } }

		/// <summary>
		/// Backing fields come after the properties; the non-nullable string properties are backed
		/// by nullable fields that start null.
		/// </summary>
		private int productID;

		private string? barCode;
		private string? userCode;
		private string? productName;
		private decimal unitPrice;
		private double? unitsInStock;
	}
}
