/*
 * Groups boolean permission flags into small classes, each flag labelled by a DisplayName that UI
 * or reflection code can read; 客户权限, 供应商权限 and 报表权限 declare no flags.
 */
using System.ComponentModel;

namespace DORVOLIO.Models.Entity;

public class 商品权限
{
    [DisplayName("成本价只读")] public bool 成本价只读 { get; set; }
    /// <summary>
    /// The label shown comes from DisplayName, not from this property name.
    /// </summary>
    [DisplayName("只能编辑编号,条码,品名,进价,价格1")] public bool 编辑基础信息 { get; set; }
    [DisplayName("批量设置")] public bool 批量设置 { get; set; }
}

public class 进货权限
{
    [DisplayName("编辑进货单")] public bool 编辑进货单 { get; set; }
    [DisplayName("商品批量设置")] public bool 商品批量设置 { get; set; }
}

public class 销售权限
{
    [DisplayName("正式发票,仅可以改发票客户名称")] public bool 正式发票仅可以改发票客户名称 { get; set; }
    [DisplayName("更新资料")] public bool 更新资料 { get; set; }
}

public class 管理权限
{
    [DisplayName("调整中心")] public bool 调整中心 { get; set; }
}

public class 客户权限
{
}

public class 供应商权限
{
}

public class 报表权限
{
}
