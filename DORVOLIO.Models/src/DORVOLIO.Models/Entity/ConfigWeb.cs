/*
 * Maps rows of the configWeb table as key/value settings, each with a description, a KeyType, a
 * numeric-only flag and a group label. Setters follow the compare, store, notify pattern used by
 * the other entities. ConfigWebLite maps only keyname and kevalue of the same table, has no change
 * notification, and strips "T-" from keys when they are read.
 */
using System;
using System.ComponentModel;
using DORVOLIO.Models.Dto;
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DORVOLIO.Models.Entity
{
	/// <summary>
	/// 系统设置
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	[Table(Name = "configWeb")]
	public class ConfigWeb : DataTableBase
	{
		private int _ID;
		private string _keyname;
		private string _Descr;
		private string _kevalue;
		private EnumsRes.KeyType _KeyType;
		private bool? _bitOnly = false;
		/// <summary>
		/// A new setting starts with an empty group string and bitOnly false, so neither reads as
		/// null unless null is assigned.
		/// </summary>
		private string _keyGroup = "";

		[JsonProperty]
		[AutoGenerateColumn(Visible = false)]
		[Column(IsIdentity = true)]
		public int ID
		{
			get => _ID;
			set
			{
				if (_ID == value) return;
				_ID = value;
				OnPropertyChanged("ID");
			}
		}
		/// <summary>
		/// 参数名
		/// </summary>
		[DisplayName("Key")]
		[JsonProperty]
		[Column(StringLength = 128)]
		[AutoGenerateColumn(Visible = false, IsVisibleWhenEdit = false, IsReadonlyWhenEdit = true)]
		public string keyname
		{
			get => _keyname;
			set
			{
				if (string.Equals(_keyname, value, StringComparison.Ordinal)) return;
				_keyname = value;
				OnPropertyChanged("keyname");
			}
		}
		/// <summary>
		/// 描述
		/// </summary>
		[DisplayName("名称")]
		[JsonProperty]
		[Column(StringLength = 128)]
		[AutoGenerateColumn(DefaultSort = true, DefaultSortOrder = SortOrder.Desc)]
		public string Descr
		{
			get => _Descr;
			set
			{
				if (string.Equals(_Descr, value, StringComparison.Ordinal)) return;
				_Descr = value;
				OnPropertyChanged("Descr");
			}
		}
		/// <summary>
		/// 参数值
		/// </summary>
		[DisplayName("值")]
		[JsonProperty]
		[Column(StringLength = 3000)]
		public string kevalue
		{
			get => _kevalue;
			set
			{
				if (string.Equals(_kevalue, value, StringComparison.Ordinal)) return;
				_kevalue = value;
				OnPropertyChanged("kevalue");
			}
		}
		/// <summary>
		/// KeyType is hidden in the generated table and shown as a popover.
		/// </summary>
		[DisplayName("类型")]
		[JsonProperty]
		[AutoGenerateColumn(Visible = false, IsPopover = true)]
		public EnumsRes.KeyType KeyType
		{
			get => _KeyType;
			set
			{
				if (_KeyType == value) return;
				_KeyType = value;
				OnPropertyChanged("KeyType");
			}
		}
		/// <summary>
		/// 数字验证
		/// </summary>
		[DisplayName("数字")]
		[JsonProperty]
		[AutoGenerateColumn(Visible = false)]
		public bool? bitOnly
		{
			// A stored null reads as false.
			get => _bitOnly.GetValueOrDefault();
			set
			{
				if (_bitOnly == value) return;
				_bitOnly = value;
				OnPropertyChanged("bitOnly");
			}
		}
		/// <summary>
		/// 标签
		/// </summary>
		[DisplayName("分组")]
		[JsonProperty]
		[Column(StringLength = 128)]
		[AutoGenerateColumn(Visible = false)]
		public string keyGroup
		{
			get => _keyGroup;
			set
			{
				if (string.Equals(_keyGroup, value, StringComparison.Ordinal)) return;
				_keyGroup = value;
				OnPropertyChanged("keyGroup");
			}
		}
	}

	/// <summary>
	/// DisableSyncStructure stops FreeSql from creating or altering configWeb from this two-column
	/// class, so the table's layout comes from ConfigWeb.
	/// </summary>
	[TableAttribute(Name = "configWeb", DisableSyncStructure = true)]
	public class ConfigWebLite
	{
		private string _keyname;

		/// <summary>
		/// 参数名
		/// </summary>
		[DisplayName("Key")]
		[JsonProperty]
		[Column(StringLength = 128)]
		public string keyname
		{
			// Replace removes every "T-", not just a leading one: "T-Tax" reads as "Tax" and
			// "A-T-B" as "A-B"; a null key stays null. The setter stores the raw key.
			get { return _keyname?.Replace("T-", ""); }
			set => _keyname = value;
		}

		/// <summary>
		/// 参数值
		/// </summary>
		[DisplayName("设置值")]
		[JsonProperty]
		[Column(StringLength = 3000)]
		public string kevalue { get; set; }
	}
}
