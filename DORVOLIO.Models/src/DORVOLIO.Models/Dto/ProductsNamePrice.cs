/*
 * Projects the Products table as name, codes, a base price and seven optional price tiers for
 * reading and editing prices. Column Position and AutoGenerateColumn Order set the layout, so the
 * second name and the extra tiers exist in the data and JSON but stay hidden in generated tables.
 * Each setter skips notification when the value is unchanged, and the non-nullable UnitPrice is
 * stored as decimal(19,4) at Position 7.
 */
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace DORVOLIO.Models.Dto
{
	/// <summary>
	/// With OptIn, any property lacking JsonProperty is left out of JSON.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	[Table(Name = "Products", DisableSyncStructure = true)]
	public class ProductsNamePrice : DataTableBase
	{
		/// <summary>
		/// Identity column, set by the database on insert.
		/// </summary>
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
		/// Compares ordinally first, then passes the field by reference to SetProperty.
		/// </summary>
		[JsonProperty]
		[Column(Position = 3)]
		[DisplayName("名称")]
		public string? ProductName { get => productName; set { if (!string.Equals(productName, value, StringComparison.Ordinal)) { SetProperty(ref productName, value); } } }


		/// <summary>
		/// Hidden in generated tables but still serialized and mapped.
		/// </summary>
		[AutoGenerateColumn(Visible =false)]
		[JsonProperty]
        [Column(Position = 3)]
		[DisplayName("名称2")]
        public string? ProductName2 { get => productName2; set { if (!string.Equals(productName2, value, StringComparison.Ordinal)) { SetProperty(ref productName2, value); } } }


		/// <summary>
		/// 售价
		/// </summary>
		[JsonProperty] 
		[Column(DbType = "decimal(19,4)",Position = 7)]
		[DisplayName("售价")]
		public decimal UnitPrice { get => unitPrice; set { if (decimal.Equals(unitPrice,value) == false) {  SetProperty(ref unitPrice, value); } } }


		/// <summary>
		/// Tiers 2 to 8 share one pattern: a nullable decimal(19,4) kept to four decimal places,
		/// hidden, shown as N2 right-aligned, with Order matching Position 8 to 14; Nullable.Equals
		/// makes null to 0 a change.
		/// </summary>
		[ AutoGenerateColumn(FormatString = "N2",Align = Alignment.Right,Visible = false,Order = 8)]
		[JsonProperty]
		[Column(DbType = "decimal(19,4)",Position = 8)]
		[DisplayName("售价2")]
		public decimal? UnitPrice2 { get => unitPrice2; set { if (Nullable.Equals(unitPrice2, value) == false) { unitPrice2 = value; OnPropertyChanged(nameof(UnitPrice2)); } } }


		[ AutoGenerateColumn(FormatString = "N2",Align = Alignment.Right,Visible = false,Order = 9)]


		[JsonProperty]
		[Column(DbType = "decimal(19,4)",Position = 9)]
		[DisplayName("售价3")]
		public decimal? UnitPrice3 { get => unitPrice3; set { if (Nullable.Equals(unitPrice3, value) == false) { unitPrice3 = value; OnPropertyChanged(nameof(UnitPrice3)); } } }




		[ AutoGenerateColumn(FormatString = "N2",Align = Alignment.Right,Visible = false,Order = 10)]
		[JsonProperty]
		[Column(DbType = "decimal(19,4)",Position =10)]
		[DisplayName("售价4")]
		public decimal? UnitPrice4 { get => unitPrice4; set { if (Nullable.Equals(unitPrice4, value) == false) { unitPrice4 = value; OnPropertyChanged(nameof(UnitPrice4)); } } }


		[ AutoGenerateColumn(FormatString = "N2",Align = Alignment.Right,Visible = false,Order = 11)]
		[JsonProperty]
		[Column(DbType = "decimal(19,4)",Position = 11)]
		[DisplayName("售价5")]
		public decimal? UnitPrice5 { get => unitPrice5; set { if (Nullable.Equals(unitPrice5, value) == false) { unitPrice5 = value; OnPropertyChanged(nameof(UnitPrice5)); } } }

		[ AutoGenerateColumn(FormatString = "N2",Align = Alignment.Right,Visible = false,Order = 12)]
		[JsonProperty]
		[Column(DbType = "decimal(19,4)",Position = 12)]
		[DisplayName("售价6")]
		public decimal? UnitPrice6 { get => unitPrice6; set { if (Nullable.Equals(unitPrice6, value) == false) { unitPrice6 = value; OnPropertyChanged(nameof(UnitPrice6)); } } }


		[ AutoGenerateColumn(FormatString = "N2",Align = Alignment.Right,Visible = false,Order = 13)]
		[JsonProperty]
		[Column(DbType = "decimal(19,4)",Position = 13)]
		[DisplayName("售价7")]
		public decimal? UnitPrice7 { get => unitPrice7; set { if (Nullable.Equals(unitPrice7, value) == false) { unitPrice7 = value; OnPropertyChanged(nameof(UnitPrice7)); } } }

		[ AutoGenerateColumn(FormatString = "N2",Align = Alignment.Right,Visible = false ,Order = 14)]
		[JsonProperty]
		[Column(DbType = "decimal(19,4)",Position = 14)]
		[DisplayName("售价8")]
		public decimal? UnitPrice8 { get => unitPrice8; set { if (Nullable.Equals(unitPrice8, value) == false) { unitPrice8 = value; OnPropertyChanged(nameof(UnitPrice8)); } } }





		/// <summary>
		/// Position 1 here and Position 2 on BarCode put the codes first, ahead of the names at 3
		/// and the base price at 7.
		/// </summary>
		[JsonProperty]
		[Column(StringLength = 128,Position = 1)]
		[DisplayName("编号")]
		public string? UserCode
		{
			get => userCode; set
			{
				if (!String.Equals(userCode, value, StringComparison.Ordinal))
				{
					SetProperty(ref userCode, value);
				}
			}
		}

		/// <summary>
		/// 条码
		/// </summary>
		[Column(StringLength = 128,Position = 2)]
		[JsonProperty]
		[DisplayName("条码")]
		public string BarCode
		{
			get => barCode; set
			{
				if (!String.Equals(barCode, value, StringComparison.Ordinal))
				{
					barCode = value;
					OnPropertyChanged(nameof(BarCode));
				}
			}
		}

		/// <summary>
		/// Stored as a string of up to 128 characters; the lowercase name is used as it stands,
		/// including in the notification.
		/// </summary>
		[JsonProperty]
		[Column(StringLength = 128)]
		public string? timestamp
		{
			get => this._timestamp; set
			{
				if (!String.Equals(_timestamp, value, StringComparison.Ordinal))
				{
					_timestamp = value;
					OnPropertyChanged(nameof(timestamp));
				}
			}
		}



		private int productID;
		/// <summary>
		/// Tiers 2 to 4 start at 0 and tiers 5 to 8 start null, so a fresh instance reports 0 for
		/// the first three extra tiers and null for the rest.
		/// </summary>
		private decimal? unitPrice2 = 0;
		private decimal? unitPrice3 = 0;
		private decimal? unitPrice4 = 0;
		private decimal? unitPrice5;
		private decimal? unitPrice6;
		private decimal? unitPrice7;
		private decimal? unitPrice8;

		private string? productName;
		private string? productName2;
		/// <summary>
		/// The non-nullable base price defaults to 0.
		/// </summary>
		private decimal unitPrice;
		private string? userCode;
		private string? barCode;
		private string? _timestamp;
	}
}
