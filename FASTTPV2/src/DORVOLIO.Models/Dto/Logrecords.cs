/*
 * Holds one log entry for display in a searchable, filterable and sortable BootstrapBlazor table,
 * with FreeSql mapping only the identity key explicitly. Most request, user and exception details
 * are hidden from the generated grid but still carried on the object, so the default table shows
 * type, database, version, user agent, platform, device, path and date. The table is not given a
 * name through a Table attribute, unlike the other mapped models here.
 */
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Microsoft.Extensions.Logging;
using System;
using System.ComponentModel;

namespace DORVOLIO.Models.Dto;

[AutoGenerateClass(Searchable = true, Filterable = true, Sortable = true)]
public class Logrecords {
    /// <summary>
    /// 检索自增长流水号
    /// </summary>
    [AutoGenerateColumn(DefaultSort = true, DefaultSortOrder = SortOrder.Desc, Width = 60)]
    [Column(IsIdentity = true)]
    public int ID { get; set; }

    [DisplayName("查询类型")]
    public string? CheckType { get; set; }

    public string? DDNS { get; set; }

    [DisplayName("数据库")]
    public string? DB { get; set; }

    /// <summary>
    /// 登记IP，感觉没啥用处
    /// </summary>
    [AutoGenerateColumn(Visible = false)]
    public string? IP { get; set; }

    [DisplayName("版本")]
    public string? Ver { get; set; }

    /// <summary>
    /// 远程IP，一般不会用处
    /// </summary>
    [DisplayName("远程IP")]
    [AutoGenerateColumn(Visible = false)]
    public string? RemoteAddr { get; set; }

    /// <summary>
    /// UA是最主要的，打印工具，手机端，电脑端，服务端
    /// </summary>
    [DisplayName("UA")]
    public string? HttpUserAgent { get; set; }

    [DisplayName("平台")]
    public string? Platform { get; set; }

    [DisplayName("设备")]
    public string? Device { get; set; }

    /// <summary>
    /// Host暂时也没有用处，后期扩展
    /// </summary>
    [DisplayName("Host")]
    [AutoGenerateColumn(Visible = false)]
    public string? HttpHost { get; set; }

    [AutoGenerateColumn(TextEllipsis = true, ShowTips = true, Visible = false)]
    public string? Request { get; set; }

    [AutoGenerateColumn(TextEllipsis = true, ShowTips = true, Visible = false)]
    public string? Message { get; set; }

    [AutoGenerateColumn(Visible = false)]
    public string? Logger { get; set; }

    /// <summary>
    /// Info Debug Warn Error Crit
    /// </summary>
    [AutoGenerateColumn(Visible = false)]
    public LogLevel? LogLevel { get; set; }

    public string? Path { get; set; }

    /// <summary>
    /// 记录实际要请求的地址
    /// </summary>
    [AutoGenerateColumn(Visible = false)]
    public string? NetRequestUrl { get; set; }

    [AutoGenerateColumn(Visible = false)]
    public string? NetUserIsauthenticated { get; set; }

    [AutoGenerateColumn(Visible = false)]
    public string? NetUserAuthtype { get; set; }

    [AutoGenerateColumn(Visible = false)]
    public string? NetUserIdentity { get; set; }

    [AutoGenerateColumn(TextEllipsis = true, ShowTips = true, Visible = false)]
    public string? Exception { get; set; }

    [DisplayName("日期")]
    [AutoGenerateColumn(FormatString = "yyyy-MM-dd HH:mm")]
    public DateTime LogDate { get; set; } = DateTime.Now;

    [DisplayName("类型")]
    public LogType? LogType { get; set; } = Dto.LogType.Unknown;
}
