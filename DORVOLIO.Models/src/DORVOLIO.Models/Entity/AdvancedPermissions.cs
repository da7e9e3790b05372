/*
 * Groups seven permission sections, each created with new() so none is null on a fresh instance;
 * FreeSql won't sync this class's table structure.
 */
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DORVOLIO.Models.Entity
{
	/// <summary>
	/// 权限实体
	/// <para>随便修改任何内容将导致无法识别，请勿修改</para>
	/// </summary>
	[Table(DisableSyncStructure = true)]
	public class AdvancedPermissions
    {
		public 商品权限 商品 { get; set; } = new();
		public 进货权限 进货 { get; set; } = new();
		public 销售权限 销售 { get; set; } = new();
		public 客户权限 客户 { get; set; } = new();
		public 供应商权限 供应商 { get; set; } = new();
		public 报表权限 报表 { get; set; } = new();
		public 管理权限 管理 { get; set; } = new();

	}
}
