/*
 * Holds connection and display settings and tells subscribers about changes: ChangeTitle,
 * ChangeDDNS, Save and Close each raise their matching event, and of these only ChangeTitle also
 * changes a property. GenListDDNS turns a JSON list of DDNS_Options into the selectable List_DDNS
 * items and returns the DDNS value to use, or the input text when it can't. Reset restores the
 * starting values of some properties. The other types hold data only, and Tokens is mapped as a
 * FreeSql entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System.ComponentModel;
namespace DORVOLIO.Models.Dto
{
    public class PhpOption
    {
        public string Title { get; set; } = "SimpleTPV";
        public string DDNS { get; set; } = "localdemo";
        /// <summary>
        /// Each event is raised with ?.Invoke, so a call with no subscriber does nothing.
        /// </summary>
        public event Action<string> OnMessage; 
        public event Action<string> OnChangeDDNS;
        public event Action<string> OnSave;
        public event Action<string> OnClose;
 
        public void ChangeTitle(string message)
        {
            // Title is set before OnMessage fires, so a handler that reads Title already sees the
            // new value.
            Title=message;
            OnMessage?.Invoke (message);
  
        }
        public void ChangeDDNS(string message="ok")
        {
            OnChangeDDNS?.Invoke(message);       
        }
        public void Save(string message = "ok")
        {
            OnSave?.Invoke(message);
        }
        public void Close(string message = "ok")
        {
            OnClose?.Invoke (message);
        }
        public void Reset()
        { 
            // DDNS1 to DDNS5, List_DDNS, Index, Tokens and the other properties keep their current
            // values.
            Title = "SimpleTPV";
            DDNS = "localdemo";
            pw = null;
            serverPort = 1200;
            v2014 = true;
            Token = null;
        }
        public string DDNS1 { get; set; }
        public string DDNS2 { get; set; }
        public string DDNS3 { get; set; }
        public string DDNS4 {  get; set; }
        public string DDNS5 { get; set; }
        public string PhotoUrl { get; set; }
        public string? pw { get; set; }
        public string? Token { get; set; }
        public bool ForceLoad{ get; set; }
        public bool IsAdmin { get; set; }
        public string UserName { get; set; }
        public string LocalToken { get; set; }
        public bool LocalTokenCtsStart { get; set; }
        public int? serverPort { get; set; } = 1200;
        public bool? v2014 { get; set; } = true;
        public AuthenticatedToken Tokens { get; set; }
        public SelectedItem Index { get; set; }
        public List<SelectedItem> List_DDNS { get; set; }
        public static bool IsValidJson(string jsonString)
        {
            // Null or whitespace is rejected before parsing, and any JSON token counts as valid,
            // so "123" returns true while "abc" returns false.
            if (string.IsNullOrWhiteSpace(jsonString))
                return false;

            try
            {
              _=  Newtonsoft.Json.Linq.JToken.Parse(jsonString);
                return true;
            }
            catch (JsonReaderException)
            {
                return false;
            }
        }
        /// <summary>
        /// ddns选项 可选对象赋值title,ddns)
        /// </summary>
        public string GenListDDNS(string connectionString)
        {
            // Text that is not JSON comes back unchanged. An object instead of an array, or an
            // empty array on which First throws, ends in the catch and also returns the input.
            try
            {
                if (!IsValidJson(connectionString))
                {
                    return connectionString;
                }
                var qq= JsonConvert.DeserializeObject<List<DDNS_Options>>(connectionString);
                // List_DDNS is rebuilt only when the first entry has a DDNS. Otherwise the old
                // list stays and the JSON text itself is returned.
                if (qq?.First().DDNS!=null)
                {
                    List_DDNS = new();
                    qq.ForEach(a =>
                    {
                        // Entries without a DDNS are skipped, and an entry's Text falls back to
                        // its DDNS when Title is null.
                        if (a.DDNS != null)
                            List_DDNS.Add(new SelectedItem { Text = a.Title ?? a.DDNS, Value = a.DDNS  });
                    });
                    // Example: [{"Title":"A","DDNS":"x"},{"DDNS":"y"}] gives the items A/x and
                    // y/y. With Index.Value "y" the result is "y", and with no Index or a value
                    // not in the list it is "x".
                    if (Index != null && List_DDNS.Any(a => a.Value == Index.Value))//选择并且存在
                    {
                        connectionString = Index.Value;
                    }
                    else
                        connectionString = qq.First().DDNS;
                }
                return connectionString;
            }
            catch
            {
                return connectionString;
            }
        }
    }
    public class AuthenticatedToken
    {
        /// <summary>
        /// Access token.  访问令牌
        /// </summary>
        public string? AccessToken { get; set; }

        public string? IdentityToken { get; set; }

        public DateTimeOffset? AuthenticationTime { get; set; }
        /// <summary>
        /// Access token expiration.
        /// </summary>
        public DateTimeOffset AccessTokenExpiration { get; set; }
    }

    /// <summary>
    /// ID is an identity column, and CreateTime takes the local clock when the object is
    /// constructed.
    /// </summary>
    public class Tokens
    {
        [Column(IsIdentity = true)]
        public int ID { get; set; }
        public string Token { get; set; }
        [DisplayName("说明")]
        public string Description { get; set; }
        [DisplayName("使用备注")]
        public string? Remark { get; set; }
        [DisplayName("方式")]
        public EnumsTokenType Type { get; set; } = EnumsTokenType.登录POS_管理员;
        [DisplayName("完成")]
        public bool IsComplete { get; set; }
        [DisplayName("创建时间")]
        public DateTime CreateTime { get; set; } = DateTime.Now;
        [DisplayName("更新时间")]
        public DateTime? UpdateTime { get; set; }
    }
    public class DDNS_Options
    {
        public string? Title { get; set; }
        public string? DDNS { get; set; }
    }

    /// <summary>
    /// Values run from -1 to 18 and are set explicitly; the members from PhpFake onward have no
    /// Description.
    /// </summary>
    public enum LogType
    {
        [Description("未知")]
        Unknown = -1,
        [Description("网站")]
        Web = 0,
        [Description("数据库")]
        DataBase = 1,
        [Description("Api接口")]
        ApiRequest = 2,
        [Description("中间件")]
        Middleware = 3,
        [Description("同步")]
        Sync = 4,
        [Description("缓存")]
        Cache=5,
        [Description("ORM")]
        ORM = 6,
        [Description("文件系统")]
        FileSystem=7,
        [Description("客户")]
        Client=8,
        [Description("配货")]
        WMS=9,
        PhpFake = 10,
        PersonalToolKit = 11,
        SimpleTPV = 12,
        Php3330 = 13,
        POS = 14,
        POSBlazor = 15,
        RES=16,
        RESBlazor=17,
        APP1=18,
    }

    public enum CheckType
    {
        /// <summary>
        /// The members after None take 1 to 7 in declaration order, so reordering them changes
        /// their numbers.
        /// </summary>
        None = 0,
        detach,
        Product,
        topsales,
        OrderByEmployee,
        OrderFillByCAJA,
        Day,
        Mounth
    }
    /// <summary>
    /// 经营历程
    /// </summary>
    public enum 计税方式_销售经营历程
    {
        /// <summary>
        /// Values are explicit and not contiguous (11, 12, 21, 22, 212, 213), so a new member needs
        /// its own unused number.
        /// </summary>
        不计算 = 0,
        不含税 = 1,
        含税 = 2,
        海岛税 = 3,
        出口税 = 4,
        不含税_有附加税 = 11,
        不含税_附加税包含 = 12,
        含税_有附加税 = 21,
        含税_附加税包含 = 22,
        含税__附加税包含 = 212,
        未定义1 = 213

    }
    public enum 附加单据类型
    {
        /// <summary>
        /// No values are given, so the members are numbered 0 to 10 by position, and inserting one
        /// shifts every member after it.
        /// </summary>
        无,
        运输单,
        采购单,
        清关单,
        路单,
        发票,
        退单,
        作废,
        POS注销单据,
        其他,
        已处理
    }
}
