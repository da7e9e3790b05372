/*
 * Gathers the constants the program shares: a language table held per instance of the outer class,
 * two static integer option arrays, and many nested enums for roles, document states, report
 * menus, payment, tax, logging, printing and device messages. No methods are declared, so there is
 * no call order; the only shared state is the two public static arrays, whose elements any code
 * can overwrite for every reader. Several enums repeat the same member names at different numbers,
 * notably the sale, purchase and permission families, so a value must be carried between them by
 * name and not by casting its integer. Members carrying a DescriptionAttribute expose display text
 * only through reflection, and members without one have none, so code reading the attribute needs
 * a fallback such as the member name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices.ComTypes;

namespace DORVOLIO
{
    /// <summary>
    /// Holds nested types, two static arrays and one instance field, so an Enums object is needed
    /// only to reach the language table. Each inner list of that table is a pair: index 0 is a
    /// short language code and index 1 the name shown for it, in three rows for zh, en and es.
    /// </summary>
    public class Enums
    {
        //以下4行是多语言切换
        public List<List<string>> 语言列表_ColLanguages = new List<List<string>>{
            new List<string> { "zh" , "中文"}, // 中文
			new List<string> { "en" , "English"},// 英语
            new List<string> { "es" , "Español"} // 西班牙语
                };

        /// <summary>
        /// Day counts in ascending order after a leading -1. Index i+1 holds the count named by
        /// 付款天数WMS value i: D30 is 1 and lines up with element 2, which is 30.
        /// </summary>
        public static int[] 付款天数 = new int[] { -1, 7, 30, 60, 90, 180, 365 };

        /// <summary>
        /// Six ascending row-count choices from 10 to 10000. Like the array above, it is static and
        /// any caller can overwrite its elements.
        /// </summary>
        public static int[] 查询结果 = new int[] { 10, 50, 100, 1000, 5000, 10000 };

        /// <summary>
        /// APP下单页面模式
        /// </summary>
        public enum APP下单页面模式
        {
            加减按钮 = 0,
            立即购买和加入购物车 = 1
        }

        public enum APP付款方式
        {
            /// <summary>
            /// Uses some of the same payment names as 付款方式 at other numbers. 银行转账 is 3 here and 2
            /// there, and 0 here is 默认 rather than 现金, so an int taken from one enum cannot be read
            /// as the other.
            /// </summary>
            默认 = 0,
            货到付款_现金 = 1,
            货到付款_刷卡 = 2,
            银行转账 = 3,
            预存款支付 = 4,
            到店自取 = 5
        }

        public enum APP类别页面模式
        {
            /// <summary>
            /// Only member 2 carries a DescriptionAttribute, so it is the only member with a label
            /// beyond its identifier.
            /// </summary>
            默认 = 0,
            经典 = 1,
            [Description("中文整合,外文经典")]
            整合_外文经典 = 2,
            整合 = 3
        }

        public enum APP订单格式
        {
            默认 = 0,
            简单 = 1,
            宽大 = 2,
            定制A = 3,
            定制B = 4,
            定制C = 5
        }

        public enum APP订单表头格式
        {
            淡 = 0,
            黑 = 1,
            无 = 2
        }

        public enum APP首页生成
        {
            默认 = 0,
            所有类别 = 1,
            折扣商品 = 2,
            生成猜你喜欢 = 3,
            热销商品 = 4,
            顶级类别 = 5,
            顶级类别_图 = 6,
            随机新品 = 7,
            新品X = 8,
            特定商品 = 9,
            特定商品II = 10,
            特定商品编号 = 11
        }

        public enum AuthorizeRoles
        {
            /// <summary>
            /// Values run from 0 to 28 without gaps. The seven Office members reuse names from
            /// AuthorizeRolesOffice at other numbers: Office单据 is 22 here and 1 there.
            /// </summary>
            用户 = 0,
            餐馆 = 1,
            商场 = 2,
            代理 = 3,
            试用客户 = 4,
            受限客户 = 5,
            VIP客户 = 6,
            公共客户 = 7,
            定制工程 = 8,
            定制工程Admin = 9,
            Superuser = 10,
            Administrators = 11,
            R110 = 12,
            R120 = 13,
            R130 = 14,
            R140 = 15,
            促销 = 16,
            演示版Admin = 17,
            演示版 = 18,
            挖矿管理员 = 19,
            挖矿托管用户 = 20,
            挖矿理财用户 = 21,
            Office单据 = 22,
            Office佣金 = 23,
            Office支票 = 24,
            Office审核 = 25,
            Office超级用户 = 26,
            Office无授权 = 27,
            Office日常登记 = 28
        }

        public enum AuthorizeRolesApps
        {
            /// <summary>
            /// Administrators is 0 here but 11 in AuthorizeRoles, and 定制工程Admin is 1 here but 9
            /// there, so a role passes between these enums only by name.
            /// </summary>
            Administrators = 0,
            定制工程Admin = 1,
            App审核 = 2,
            App超级用户 = 3,
            App商品 = 4,
            App商品和订单 = 5,
            餐馆 = 6,
            App订单 = 7,
            App售后 = 8,
            App无授权 = 9
        }

        public enum AuthorizeRolesOffice
        {
            /// <summary>
            /// Values 1 to 7 hold the Office roles in the same order AuthorizeRoles uses from 22 to
            /// 28, so for those seven the value here is the value there minus 21 (Office日常登记: 28 −
            /// 21 = 7). AuthorizedOffice at 0 and members 8 to 13 have no counterpart there.
            /// </summary>
            AuthorizedOffice = 0,
            Office单据 = 1,
            Office佣金 = 2,
            Office支票 = 3,
            Office审核 = 4,
            Office超级用户 = 5,
            Office无授权 = 6,
            Office日常登记 = 7,
            Office飞跃 = 8,
            Office欧时力 = 9,
            Office生产部 = 10,
            Office订单 = 11,
            Office销售部 = 12,
            Office售后部 = 13
        }

        public enum AuthorizeViews
        {
            /// <summary>
            /// An unset field holds None. AuthorizedOffice is 7 here but 0 in AuthorizeRolesOffice.
            /// </summary>
            None = 0,
            Authorized = 1,
            NotAuthorized = 2,
            AuthorizedSageCode = 3,
            AuthorizedVIP登录 = 4,
            AuthorizedVIP客户 = 5,
            AuthorizedWMS = 6,
            AuthorizedOffice = 7
        }

        public enum ConnectionFactory
        {
            /// <summary>
            /// none is 0, the value an unset field of this type takes.
            /// </summary>
            none = 0,
            yun = 1,
            zakuii = 2,
            zakuiii = 3
        }

        public enum EnumOfficeDocStatus
        {
            正常 = 0,
            锁定 = 1,
            只读 = 2,
            隐藏 = 3,
            审核 = 4,
            未审核 = 5
        }

        public enum EnumTicketType
        {
            /// <summary>
            /// 合并同名同单价商品 is 2 here and 9 in 详单排序, so a shared name does not mean a shared number.
            /// </summary>
            一般格式 = 0,
            成品条码管理 = 1,
            合并同名同单价商品 = 2,
            合并同名商品 = 3,
            数量合计数量为包数 = 4
        }

        public enum EnumsFeePaymentRecord
        {
            /// <summary>
            /// Names and values match EnumsProductionRecord exactly. 生产表权限 uses the same five names
            /// but puts 无授权 at 5 and every other member one lower: 审核 is 4 here and 3 there.
            /// </summary>
            无授权 = 0,
            生产部 = 1,
            订单 = 2,
            销售部 = 3,
            审核 = 4,
            超级用户 = 5
        }

        public enum EnumsProductionRecord
        {
            无授权 = 0,
            生产部 = 1,
            订单 = 2,
            销售部 = 3,
            审核 = 4,
            超级用户 = 5
        }

        public enum EnumsSalesRecord
        {
            /// <summary>
            /// Same names and numbers as 销售登记表部门权限 and 销售登记表部门权限WMS. 费用表权限 and 销售表权限 use these
            /// names with 无授权 moved to 5 and each other member one lower, so 支票 goes from 3 to 2.
            /// </summary>
            无授权 = 0,
            单据 = 1,
            佣金 = 2,
            支票 = 3,
            审核 = 4,
            超级用户 = 5
        }

        public enum EnumsTokenType
        {
            /// <summary>
            /// The back-office login kinds take values 2 to 10, with plain 登录后台 first. The POS
            /// logins take 0 and 1, and the two 远程 kinds take 11 and 12.
            /// </summary>
            登录POS = 0,
            登录POS_管理员 = 1,
            登录后台 = 2,
            登录后台_超级管理员 = 3,
            登录后台_管理员 = 4,
            登录后台_操作员 = 5,
            登录后台_财务 = 6,
            登录后台_客服 = 7,
            登录后台_技术 = 8,
            登录后台_仓库 = 9,
            登录后台_配送 = 10,
            远程查账 = 11,
            远程管理 = 12
        }

        public enum Enum客户类型
        {
            未归类 = 0,
            个人 = 1,
            批发 = 2,
            高级批发 = 3,
            零售 = 4,
            业务员 = 5,
            高级业务员 = 6,
            公司 = 7,
            代理 = 8,
            高级代理 = 9,
            供应商 = 10,
            未审批 = 11,
            禁用 = 12,
            存疑 = 13,
            其他 = 14
        }

        public enum Excel导入导出方式
        {
            OLEDB = 0,
            NPOI = 1,
            EPPlus = 2,
            MagicodesIE = 3
        }

        public enum FolderActions
        {
            /// <summary>
            /// Each member's DescriptionAttribute holds its Chinese label, which can be read only
            /// through reflection on the member's field.
            /// </summary>
            [Description("添加文件夹")]
            Add = 0,
            [Description("删除文件夹")]
            Delete = 1,
            [Description("生成缩略图")]
            BatchThumbnail = 2,
            [Description("文件名换成大写")]
            BatchNameToUpper = 3,
            [Description("文件名空格去除")]
            BatchNameRemoveBlank = 4,
            [Description("解压选中zip文件")]
            UnZipFile = 5,
            [Description("压缩文件夹为zip")]
            ZipDir = 6,
            [Description("同步")]
            SyncFile = 7
        }

        public enum FormReportAdvanceMenuItem
        {
            /// <summary>
            /// Each of these ten items has a matching FormReportAdvanceSubMenuItem enum whose
            /// suffix is the item's name. Each sub-enum numbers its own entries from 0, so a
            /// sub-item value means nothing without its top-level item.
            /// </summary>
            进货 = 0,
            销售 = 1,
            客户 = 2,
            商品 = 3,
            报表 = 4,
            分店 = 5,
            APP = 6,
            其他 = 7,
            Office = 8,
            排错 = 9
        }

        public enum FormReportAdvanceSubMenuItemAPP
        {
            会员 = 0,
            优惠券 = 1,
            已领取优惠券 = 2,
            客户浏览历史 = 3,
            客户收藏夹 = 4
        }

        public enum FormReportAdvanceSubMenuItemOffice
        {
            销售登记表 = 0,
            销售登记表II = 1,
            日常工作登记表 = 2,
            费用支付记录表 = 3,
            运输登记表 = 4,
            支付类型 = 5,
            单据类型 = 6,
            付款方式WMS = 7,
            付款方式 = 8,
            QR活码 = 9
        }

        public enum FormReportAdvanceSubMenuItem其他
        {
            电子发票 = 0,
            电子发票简版 = 1,
            未发送的电子发票 = 2,
            本月营业额任务设置 = 3,
            代号型号颜色转换表 = 4,
            空闲队列 = 5,
            打印队列 = 6,
            打印队列II = 7,
            保修 = 8,
            序列登记表 = 9,
            查询分机版本 = 10,
            费用项目表 = 11,
            小票模板 = 12
        }

        public enum FormReportAdvanceSubMenuItem分店
        {
            分店销售排行 = 0,
            分店销售发票详情 = 1,
            分店报表 = 2,
            分店类别销售 = 3,
            分店供应商销售 = 4,
            分店区间销售 = 5,
            分店时间段销售 = 6,
            分店库存 = 7
        }

        public enum FormReportAdvanceSubMenuItem商品
        {
            商品多条码表 = 0,
            商品型号列表 = 1
        }

        public enum FormReportAdvanceSubMenuItem客户
        {
            客户流水 = 0
        }

        public enum FormReportAdvanceSubMenuItem报表
        {
            单据税率 = 0,
            月单据税率 = 1,
            单据区域分析 = 2,
            单据多次编辑分析 = 3,
            分离式日报表 = 4,
            分离式月报表 = 5,
            月报表不含附加税 = 6,
            月报表含附加税 = 7,
            系统警报 = 8,
            单据税率异常 = 9,
            发票税务详单带文字前缀 = 10,
            发票税务详单 = 11,
            日经营状况表 = 12,
            月报表带单据数量 = 13,
            客户发票合计MOD347 = 14,
            客户发票合计MOD347按季度 = 15,
            销售单备注II报表 = 16,
            日报表 = 17,
            进销存调货详表 = 18,
            多发票发票税务详单 = 19,
            多发票客户发票合计MOD347 = 20,
            单据税率简化版 = 21
        }

        public enum FormReportAdvanceSubMenuItem排错
        {
            发票税率计算错误 = 0,
            销售税率错误 = 1,
            商品税率错误 = 2,
            附加税0_详单_计税不准 = 3,
            销售单启用欠款_未应用预付款扣除 = 4
        }

        public enum FormReportAdvanceSubMenuItem进货
        {
            进货统计 = 0,
            进货明细汇总 = 1
        }

        public enum FormReportAdvanceSubMenuItem销售
        {
            商品经营记录 = 0,
            商品经营记录II = 1,
            商品经营记录III = 2,
            销售付款明细 = 3,
            销售排行 = 4,
            销售排行II = 5,
            销售明细汇总 = 6,
            订货单合计 = 7,
            订货单行数合计 = 8,
            销售单带付款期限 = 9
        }

        public enum FunctionType
        {
            /// <summary>
            /// None is 6, not 0, so an unset FunctionType reads as URL. The last member's
            /// identifier differs from its description text, and a label built from the attribute
            /// shows the description.
            /// </summary>
            [Description("打开链接")]
            URL = 0,
            [Description("打开商品")]
            ProductID = 1,
            [Description("打开分类")]
            CategoryID = 2,
            [Description("打开顶级分类")]
            CategoryTop = 3,
            [Description("打开供应商")]
            SupplierID = 4,
            [Description("打开广告")]
            AdID = 5,
            [Description("无")]
            None = 6,
            [Description("搜索商品")]
            SearchProducts = 7,
            [Description("搜索活动")]
            Leng5remark = 8
        }

        public enum HiDpi
        {
            自动 = 0,
            无 = 1
        }

        public enum LogType
        {
            /// <summary>
            /// Each description gives a label. For ORM, the label is the same as the identifier.
            /// </summary>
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
            Cache = 5,
            [Description("ORM")]
            ORM = 6,
            [Description("文件系统")]
            FileSystem = 7,
            [Description("客户")]
            Client = 8,
            [Description("配货")]
            WMS = 9
        }

        public enum LookupServiceType_WMS
        {
            /// <summary>
            /// Values 0 to 16 are the lookup kinds, and the members after 客户分组 are aliases that
            /// reuse those values. Enum.GetNames therefore returns 29 names for 17 distinct values,
            /// and ToString on an aliased value may return either name, because .NET does not
            /// specify which.
            /// </summary>
            未定义 = 0,
            销售员列表 = 1,
            付款方式WMS = 2,
            电子发票收到WMS = 3,
            支付情况WMS = 4,
            单据类型WMS = 5,
            支付归类WMS = 6,
            付款天数WMS = 7,
            单据类型2WMS = 8,
            客户列表 = 9,
            客户列表ID = 10,
            供应商列表 = 11,
            类别列表 = 12,
            产品列表 = 13,
            单据类型 = 14,
            会员等级 = 15,
            客户分组 = 16,
            /// <summary>
            /// Inside the enum body these simple names resolve to the members declared above, not
            /// to the nested enums of the same names in Enums. So GetPayTypeName takes the value 2,
            /// not anything from the 付款方式WMS type.
            /// </summary>
            GetStaffList = 销售员列表,
            GetPayTypeName = 付款方式WMS,
            Get电子发票收到 = 电子发票收到WMS,
            Get支付情况 = 支付情况WMS,
            /// <summary>
            /// This member shares its name with the static array Enums.付款天数. Write it as
            /// LookupServiceType_WMS.付款天数 to get the value 7.
            /// </summary>
            付款天数 = 付款天数WMS,
            单据类型2 = 单据类型2WMS,
            GetCustomerList = 客户列表,
            GetCustomerList1 = 客户列表ID,
            GetSupplierList1 = 供应商列表,
            GetCategoryList = 类别列表,
            GetProductList1 = 产品列表,
            GetCusGroup = 客户分组,
        }

        public enum MessengerType
        {
            /// <summary>
            /// Values run from 0 to 43 without gaps. Values 15, 16 and 17 carry the same names and
            /// numbers as in 客显信息.
            /// </summary>
            MessengerProductFind = 0,
            MessengerSelectProduct2orders = 1,
            预览订单 = 2,
            MessengerClose = 3,
            OpenOrdersDialog = 4,
            HideOrders = 5,
            SelectTable = 6,
            MessengerUcCamQrCode = 7,
            MessengerFormPurchaseDirect = 8,
            MessengerVDSP = 9,
            MessengerVDSPAlert = 10,
            MessengerActiveVip = 11,
            MessengerResetCoupon = 12,
            MessengerRefreshCoupon = 13,
            MessengerApplyCoupon = 14,
            销售找钱 = 15,
            销售关闭 = 16,
            再见 = 17,
            总线消息 = 18,
            MessengerPriceComparisonClose = 19,
            云端同步消息 = 20,
            VIP同步消息 = 21,
            MessengerCustomerFix = 22,
            MessengerFormImportDatas = 23,
            MessengerWeight = 24,
            Messenger生成销售单 = 25,
            Messenger选择商品 = 26,
            Messenger选择商品批次 = 27,
            Messenger进货选择商品批次 = 28,
            Messenger商品批次历史回调 = 29,
            Messenger选择客户 = 30,
            Messenger打开销售单 = 31,
            Messenger打开进货单 = 32,
            Messenger外屏3 = 33,
            Messenger外屏3合计 = 34,
            Messenger外屏设置 = 35,
            Messenger生成进货单 = 36,
            Messenger销售单保存详单 = 37,
            Messenger商品图片 = 38,
            Messenger商品资料 = 39,
            Messenger发送到分析器 = 40,
            Messenger查看单据操作流程 = 41,
            Messenger查看进货单据操作流程 = 42,
            Messenger经营历程 = 43
        }

        public enum OPOS
        {
            /// <summary>
            /// Each member's payload is its DescriptionAttribute string, which begins with a
            /// vertical bar. ToString yields only the Chinese identifier.
            /// </summary>
            [Description("|N")]
            新行 = 0,
            [Description("|2C")]
            双倍大小 = 1,
            [Description("|bC")]
            黑体 = 2,
            [Description("|2rC")]
            二居中 = 3,
            [Description("|cA")]
            居中 = 4,
            [Description("|1C")]
            一倍 = 5,
            /// <summary>
            /// 二倍 and 双倍大小 carry the same description string, so a lookup by description cannot
            /// tell them apart, although their values are 6 and 1.
            /// </summary>
            [Description("|2C")]
            二倍 = 6
        }

        public enum PageBarMode
        {
            Top = 0,
            Down = 1,
            Down2 = 2,
            DownTools = 3
        }

        public enum Product查找商品回调
        {
            None = 0,
            FormStockSQL = 1,
            OrdersF2 = 2,
            Orders = 3,
            Densen = 4,
            Purchase = 5,
            home = 6
        }

        public enum SectionType
        {
            /// <summary>
            /// Values run from 0 to 13 without gaps, each with a Chinese label in its description.
            /// The three 特定商品 variants take 11 to 13.
            /// </summary>
            [Description("头部轮播")]
            CarouselSection = 0,
            [Description("分类推荐")]
            CatelSection = 1,
            [Description("整条广告")]
            ADSection = 2,
            [Description("秒杀")]
            SeckillSection = 3,
            [Description("团购")]
            GroupSection = 4,
            [Description("热销")]
            HotSection = 5,
            [Description("猜你喜欢")]
            GuessSection = 6,
            [Description("打折专区")]
            DiscountSection = 7,
            [Description("促销专区")]
            PromotionSection = 8,
            [Description("新品专区")]
            NewProductsSection = 9,
            [Description("分割条")]
            SplitSection = 10,
            [Description("特定商品")]
            ProductsSpecific = 11,
            [Description("特定商品II")]
            ProductsSpecificII = 12,
            [Description("特定商品编号")]
            ProductsCode = 13
        }

        public enum SysLog类型
        {
            /// <summary>
            /// 全部 is 0 here, so an unset field means all categories. In 事件类型, 警报类型 and 警报级别, 全部 is
            /// instead the last value.
            /// </summary>
            全部 = 0,
            默认 = 1,
            销售单据 = 2,
            重复单据 = 3,
            系统操作 = 4,
            系统警告 = 5,
            系统配置 = 6,
            数据管理 = 7,
            用户管理 = 8,
            版本 = 9,
            系统日志 = 10,
            强制删除 = 11,
            计划任务 = 12,
            优惠券 = 13,
            业务员佣金 = 14,
            收银机 = 15,
            计划任务报警 = 16,
            自动纠错 = 17,
            关键操作 = 18,
            APP单据 = 19,
            APP = 20,
            电子发票 = 21,
            会员卡积分 = 22,
            登录 = 23,
            刷卡机 = 24,
            Office = 25,
            备份 = 26
        }

        public enum ToStringMapEnum
        {
            全部 = 0,
            待收货 = 1,
            已收货 = 2,
            运输中 = 3,
            服务中 = 4,
            已结账 = 5,
            锁定中 = 6,
            已接收 = 7,
            发送成功 = 8
        }

        public enum VIP卡状态
        {
            正常 = 0,
            需要注意 = 1,
            冻结 = 2
        }

        public enum VoiceName
        {
            /// <summary>
            /// Hyphens cannot appear in C# identifiers, so each member uses underscores and keeps
            /// the hyphenated voice name in its description; en_US_AriaNeural carries
            /// en-US-AriaNeural.
            /// </summary>
            [Description("en-US-AriaNeural")]
            en_US_AriaNeural = 0,
            [Description("en-US-JennyNeural")]
            en_US_JennyNeural = 1,
            [Description("en-US-GuyNeural")]
            en_US_GuyNeural = 2,
            [Description("es-ES-AbrilNeural")]
            es_ES_AbrilNeural = 3,
            [Description("es-ES-AlvaroNeural")]
            es_ES_AlvaroNeural = 4,
            [Description("es-ES-ElviraNeural")]
            es_ES_ElviraNeural = 5,
            [Description("zh-CN-XiaoxiaoNeural")]
            zh_CN_XiaoxiaoNeural = 6,
            [Description("zh-CN-XiaomoNeural")]
            zh_CN_XiaomoNeural = 7,
            [Description("zh-HK-HiuGaaiNeural")]
            zh_HK_HiuGaaiNeural = 8,
            [Description("zh-HK-WanLungNeural")]
            zh_HK_WanLungNeural = 9
        }

        public enum VoiceRole
        {
            YoungAdultFemale = 0,
            OlderAdultMale = 1
        }

        public enum VoiceStyle
        {
            /// <summary>
            /// ToString returns these lowercase names exactly as written, giving customerservice
            /// for 2.
            /// </summary>
            sad = 0,
            calm = 1,
            customerservice = 2
        }

        public enum WMS单据类型
        {
            /// <summary>
            /// Only 无 has a description, which is the label shown for 0. The other three names also
            /// appear in 单据类型 at other numbers: 作废 is 3 here and 4 there.
            /// </summary>
            [Description("选择")]
            无 = 0,
            路单 = 1,
            发票 = 2,
            作废 = 3
        }

        public enum enumVipType
        {
            中讯 = 0,
            APP = 1,
            小程序 = 2,
            小程序I = 3,
            小程序II = 4
        }

        public enum enum客户类型2
        {
            /// <summary>
            /// Each member name joins a Spanish term and a Chinese term with an underscore. 预留1 and
            /// 预留2 hold 4 and 5 and are used nowhere in the code shown.
            /// </summary>
            ConsumidorFinal_最终消费者 = 0,
            Contribuyente_公司 = 1,
            Gobierno_政府 = 2,
            Extranjero_外国人 = 3,
            预留1 = 4,
            预留2 = 5
        }

        public enum enum打印商品名称方式
        {
            /// <summary>
            /// Members 5 to 8 split a name by a symbol into three segments and output two of them
            /// in the order given. With 中文/尺寸/西文, 取3和2 yields 西文 then 尺寸, and 取2和3 yields 尺寸 then
            /// 西文.
            /// </summary>
            中西文 = 0,
            [Description("仅西文[显示*星号前段]")]
            仅西文_显示星号前段 = 1,
            [Description("仅中文[显示*星号后段]")]
            仅中文_显示星号后段 = 2,
            [Description("全过滤中文字符-条码排序")]
            全过滤中文字符_条码排序 = 3,
            仅名称II = 4,
            [Description("名称2符号分割取1和2, 例如:中文/尺寸/西文, 输出 中文+尺寸")]
            名称2符号分割取1和2 = 5,
            [Description("名称2符号分割取3和2, 例如:中文/尺寸/西文, 输出 西文+尺寸")]
            名称2符号分割取3和2 = 6,
            [Description("名称2符号分割取1和3, 例如:中文/尺寸/西文, 输出 中文+西文")]
            名称2符号分割取1和3 = 7,
            [Description("名称2符号分割取2和3, 例如:中文/尺寸/西文, 输出 尺寸+西文")]
            名称2符号分割取2和3 = 8,
            [Description("西文+名称2")]
            西文加名称2 = 9,
            [Description("中文+名称2")]
            中文加名称2 = 10,
            [Description("中西文+名称2")]
            中西文加名称2 = 11,
            未指定 = 12
        }

        public enum enum数据库类型
        {
            /// <summary>
            /// In these regular C# literals a doubled backslash becomes a single backslash in the
            /// label text. The 本机 label also contains a full-width space.
            /// </summary>
            [Description("单机版[本机数据库]")]
            单机版 = 0,
            [Description("本机　.\\sqlexpress")]
            本机 = 1,
            [Description("英特网 x.x.x.x\\sqlexpress")]
            英特网 = 2,
            [Description("局域网 192.168.1.100\\sqlexpress")]
            局域网 = 3,
            [Description("YUN")]
            YUN = 4,
            [Description("YUN24")]
            YUN24 = 5,
            [Description("动态地址")]
            动态地址 = 6
        }

        public enum propertyName绑定
        {
            /// <summary>
            /// Member names spell control property names letter for letter, so ToString on 12 gives
            /// SelectedValue.
            /// </summary>
            Checked = 0,
            SelectedItem = 1,
            Visible = 2,
            Text = 3,
            Value = 4,
            SelectedIndex = 5,
            BackColor = 6,
            ForeColor = 7,
            DataSource = 8,
            Enabled = 9,
            CheckState = 10,
            Image = 11,
            SelectedValue = 12
        }

        public enum suptype功能代码
        {
            启用件 = 0,
            启用箱_件 = 1,
            启用包_件 = 2,
            启用箱_包_件 = 3
        }

        public enum 事件类型
        {
            /// <summary>
            /// Has the same categories as 警报类型, but 无 at 0 pushes each shared member up by one: 商品
            /// is 1 here and 0 there. 全部 is 16 here against 13 there, because this enum also adds
            /// 定时任务 and 货道销售排行.
            /// </summary>
            无 = 0,
            商品 = 1,
            客户 = 2,
            供应商 = 3,
            销售 = 4,
            进货 = 5,
            税务 = 6,
            系统 = 7,
            数据库 = 8,
            文件系统 = 9,
            配货 = 10,
            对货 = 11,
            进货对货 = 12,
            流水账 = 13,
            定时任务 = 14,
            货道销售排行 = 15,
            全部 = 16
        }

        public enum 付款天数WMS
        {
            /// <summary>
            /// The number of days is only in the member name: D7 is 0 and D365 is 5.
            /// </summary>
            D7 = 0,
            D30 = 1,
            D60 = 2,
            D90 = 3,
            D180 = 4,
            D365 = 5
        }

        public enum 付款方式
        {
            /// <summary>
            /// An unset field holds 现金, which is 0.
            /// </summary>
            现金 = 0,
            刷卡 = 1,
            银行转账 = 2,
            欠款 = 3
        }

        public enum 付款方式WMS
        {
            /// <summary>
            /// Uses the same five Latin names as 销售登记表付款方式, in another order and without the
            /// placeholder. VISA is 3 here and 5 there, and CONTANTI is 2 here and 3 there.
            /// </summary>
            ASSEGNO = 0,
            BONIFICO = 1,
            CONTANTI = 2,
            VISA = 3,
            ABBONAMENTO = 4
        }

        public enum 付款期限
        {
            /// <summary>
            /// The member at 0, star, has a description that repeats the enum's own name, as the
            /// star members of 支付情况, 支票情况 and 支票期限 also do.
            /// </summary>
            [Description("付款期限")]
            star = 0,
            [Description("付款已到期")]
            Yes = 1,
            [Description("付款未到期")]
            No = 2
        }

        public enum 付费功能
        {
            /// <summary>
            /// Numbering starts at 100, so 0, the value of an unset field, is not a member.
            /// Enum.IsDefined returns false for 0, and ToString prints the digit.
            /// </summary>
            广告副屏 = 100,
            web授权 = 101,
            停车票 = 102,
            订单分批发货 = 103,
            单一商品多条码 = 104,
            高级销售员提成 = 105,
            价格对比 = 106,
            使用优惠券 = 107,
            多发票序列 = 108,
            单据多次编辑查询 = 109,
            单据有限编辑转大票 = 110,
            云端图片存储 = 111,
            价格批量更新 = 112
        }

        public enum 优惠券状态
        {
            /// <summary>
            /// 积分兑券1 to 积分兑券10 occupy 9 to 18, so 积分兑券n has the value n + 8; 积分兑券5 is 13.
            /// </summary>
            启用 = 0,
            停用 = 1,
            过期 = 2,
            学生卡 = 3,
            特权卡 = 4,
            月回馈 = 5,
            年回馈 = 6,
            已使用 = 7,
            满立减 = 8,
            积分兑券1 = 9,
            积分兑券2 = 10,
            积分兑券3 = 11,
            积分兑券4 = 12,
            积分兑券5 = 13,
            积分兑券6 = 14,
            积分兑券7 = 15,
            积分兑券8 = 16,
            积分兑券9 = 17,
            积分兑券10 = 18
        }

        public enum 会员日活动方式
        {
            无 = 0,
            折上折 = 1,
            特权卡 = 2
        }

        public enum 保存方式
        {
            旧版SQL = 0,
            AppendData = 1,
            EndEdit = 2,
            I = 3
        }

        public enum 保存类型
        {
            商品对比价格中间表 = 0,
            无 = 1
        }

        public enum 公共账号默认显示价格
        {
            /// <summary>
            /// 不显示 jumps to 999, leaving 3 to 998 unnamed. 0 is named Null but described as 默认, so
            /// ToString gives Null while the attribute gives 默认.
            /// </summary>
            [Description("默认")]
            Null = 0,
            价格1 = 1,
            价格2 = 2,
            [Description("不显示")]
            不显示 = 999
        }

        public enum 分离式月报表类型
        {
            全部 = 0,
            含附加税 = 1,
            不含附加税 = 2,
            附加税分离 = 3
        }

        public enum 到期情况
        {
            /// <summary>
            /// Two of the descriptions wrap their text in inline tags. 未到期 has no description, so a
            /// label built from the attribute needs a fallback for it.
            /// </summary>
            [Description("<n>无</n>")]
            无 = 0,
            [Description("<b>已到期</b>")]
            已到期 = 1,
            未到期 = 2
        }

        public enum 刷新合计
        {
            刷新 = 0,
            不刷新 = 1
        }

        public enum 单据类型
        {
            /// <summary>
            /// 附加单据类型 repeats 路单 to 其他 at these values plus 3, so 发票, which is 2 here, is 5 there.
            /// 无 is 0 in both.
            /// </summary>
            无 = 0,
            路单 = 1,
            发票 = 2,
            退单 = 3,
            作废 = 4,
            POS注销单据 = 5,
            其他 = 6
        }

        public enum 单据类型2WMS
        {
            /// <summary>
            /// There is no 无 member, so 路单 is 0 here. In 单据类型 and WMS单据类型, 路单 is 1 and 0 means 无.
            /// </summary>
            路单 = 0,
            发票 = 1,
            退单 = 2,
            作废 = 3
        }

        public enum 单据类型WMS
        {
            /// <summary>
            /// 作废 is 3 here, as in WMS单据类型 and 单据类型2WMS, but it is 4 in 单据类型.
            /// </summary>
            B = 0,
            A = 1,
            A1 = 2,
            作废 = 3
        }

        public enum 商品多语言分隔方式
        {
            不分割 = 0,
            非中文取符号前 = 1,
            非中文取符号后 = 2
        }

        public enum 商品日期类型
        {
            无 = 0,
            过期日 = 1,
            折扣过期日 = 2
        }

        public enum 商品状态
        {
            正常 = 0,
            预定 = 1,
            停产 = 2,
            断货 = 3,
            状态 = 4,
            特价 = 5,
            促销 = 6,
            热卖 = 7,
            新品 = 8,
            /// <summary>
            /// 未设置 is declared last but holds -1. default(商品状态) is 正常 (0), not 未设置, so an
            /// uninitialised field reads as 正常.
            /// </summary>
            未设置 = -1
        }

        public enum 国家代码
        {
            /// <summary>
            /// The values are not consecutive and none is 0, so an unset field holds an unnamed
            /// value, and Enum.IsDefined can test an int read from storage. Each member's Chinese
            /// country label is in its description.
            /// </summary>
            [Description("德国")]
            Alemania = 49,
            [Description("奥地利")]
            Austria = 43,
            [Description("比利时")]
            Bélgica = 32,
            [Description("西班牙")]
            España = 34,
            [Description("芬兰")]
            Finlandia = 358,
            [Description("法国")]
            Francia = 33,
            [Description("希腊")]
            Grecia = 30,
            [Description("荷兰")]
            Holanda = 31,
            [Description("意大利")]
            Italia = 39,
            [Description("葡萄牙")]
            Portugal = 351,
            [Description("英国")]
            ReinoUnido = 44,
            [Description("俄罗斯")]
            Rusia = 7,
            [Description("瑞典")]
            Suecia = 46,
            [Description("瑞士")]
            Suiza = 41
        }

        public enum 审核
        {
            /// <summary>
            /// 全部 is 2 here. 审核情况 puts the same value at 2 under the name star, with 全部 as its
            /// description, so the two enums agree number for number.
            /// </summary>
            未审核 = 0,
            已审核 = 1,
            全部 = 2
        }

        public enum 审核情况
        {
            未审核 = 0,
            已审核 = 1,
            [Description("全部")]
            star = 2
        }

        public enum 客显信息
        {
            /// <summary>
            /// Values 15 to 17 match MessengerType by both name and value.
            /// </summary>
            重置 = 0,
            登录 = 1,
            登录用户 = 2,
            登录密码 = 3,
            登录成功 = 4,
            登录失败 = 5,
            系统标语 = 6,
            欢迎 = 7,
            找钱 = 8,
            下一位 = 9,
            商品搜索结果重复 = 10,
            号码不存在 = 11,
            库存小于当前开单数量 = 12,
            销售商品信息 = 13,
            销售合计 = 14,
            销售找钱 = 15,
            销售关闭 = 16,
            再见 = 17,
            销售删除一行商品信息 = 18
        }

        public enum 对话框结果
        {
            /// <summary>
            /// Each 按钮 member is named after its button index, with OK at 1 and Cancel at 2. 取消 at
            /// 5 is a separate member from 按钮2_Cancel.
            /// </summary>
            按钮0 = 0,
            按钮1_OK = 1,
            按钮2_Cancel = 2,
            按钮3 = 3,
            按钮4 = 4,
            取消 = 5,
            验证码输入正确 = 6,
            验证码输入错误 = 7
        }

        public enum 对齐
        {
            左 = 0,
            中 = 1,
            右 = 2,
            无 = 3
        }

        public enum 平台
        {
            /// <summary>
            /// Combined platforms such as WinformWPF are values of their own, not bitwise unions. 1
            /// | 2 is 3, which is Blazor, while WinformWPF is 7, and the enum has no Flags
            /// attribute.
            /// </summary>
            All = 0,
            Winform = 1,
            WPF = 2,
            Blazor = 3,
            API = 4,
            APP = 5,
            Xamarin = 6,
            WinformWPF = 7,
            WinformBlazor = 8,
            WinformBlazorAPI = 9,
            WPF_RES = 10
        }

        public enum 性别
        {
            未知 = 0,
            男 = 1,
            女 = 2
        }

        public enum 批次管理使用类型
        {
            手动编辑 = 0,
            销售 = 1,
            销售退货 = 2,
            进货 = 3,
            进货退货 = 4,
            盘点 = 5,
            报损 = 6,
            报溢 = 7,
            调拨 = 8,
            其他 = 9
        }

        public enum 报表分组
        {
            /// <summary>
            /// 报表分组2 repeats the first four members at the same numbers, so values 0 to 3 keep
            /// their meaning when cast between the two. Values 4 to 6 exist only here.
            /// </summary>
            汇总报表 = 0,
            月报表 = 1,
            年报表 = 2,
            年份报表 = 3,
            单据 = 4,
            收款终端 = 5,
            销售员 = 6
        }

        public enum 报表分组2
        {
            汇总报表 = 0,
            月报表 = 1,
            年报表 = 2,
            年份报表 = 3
        }

        public enum 控件
        {
            /// <summary>
            /// NumberBox0 comes last at 7, after Label, rather than next to NumberBox at 1.
            /// </summary>
            CheckBox = 0,
            NumberBox = 1,
            TextBox = 2,
            PasswordBox = 3,
            ListBox = 4,
            GroupBox = 5,
            Label = 6,
            NumberBox0 = 7
        }

        public enum 支付归类
        {
            会计 = 0,
            佣金 = 1,
            保险 = 2,
            出差 = 3,
            采购 = 4,
            工资 = 5,
            律师 = 6,
            房租 = 7,
            托运 = 8,
            燃油 = 9,
            电费 = 10,
            礼品 = 11,
            话费 = 12,
            过路费 = 13,
            海关税 = 14,
            其它税务 = 15,
            税务F24 = 16,
            垃圾费 = 17,
            违规罚款 = 18,
            车辆维修 = 19,
            日常消耗 = 20,
            日常维护 = 21,
            服务费用 = 22,
            办公用品 = 23,
            系统维护 = 24,
            网页维护 = 25,
            银行费用 = 26,
            其它 = 27,
            其它2 = 28,
            其它3 = 29,
            其它4 = 30
        }

        public enum 支付情况
        {
            /// <summary>
            /// Follows the star pattern of 支票情况, with No at 1 and Si at 2. 支付情况WMS has only SI at 0
            /// and NO at 1, so both the order and the letter case differ.
            /// </summary>
            [Description("支付情况")]
            star = 0,
            No = 1,
            Si = 2
        }

        public enum 支付情况WMS
        {
            SI = 0,
            NO = 1
        }

        public enum 支票情况
        {
            [Description("支票情况")]
            star = 0,
            No = 1,
            Si = 2
        }

        public enum 支票期限
        {
            [Description("支票期限")]
            star = 0,
            [Description("支票已到期")]
            Yes = 1,
            [Description("支票未到期")]
            No = 2
        }

        public enum 日报表类型
        {
            分机 = 0,
            全部 = 1,
            订单 = 2,
            发票 = 3,
            月报表 = 4,
            月发票报表 = 5,
            发票2 = 6,
            发票3 = 7,
            发票23 = 8,
            备注II = 9,
            多发票发票税务详单 = 10
        }

        public enum 月份
        {
            /// <summary>
            /// Months count from 0, so calendar month m maps to value m − 1; month 3 maps to 三月,
            /// which is 2.
            /// </summary>
            一月 = 0,
            二月 = 1,
            三月 = 2,
            四月 = 3,
            五月 = 4,
            六月 = 5,
            七月 = 6,
            八月 = 7,
            九月 = 8,
            十月 = 9,
            十一月 = 10,
            十二月 = 11
        }

        public enum 查找匹配方式
        {
            /// <summary>
            /// Each description writes the search term as * and shows where % goes around it: on
            /// both sides for 模糊, on neither side for 精确, before the term for 前端 and after it for
            /// 后端.
            /// </summary>
            [Description("模糊 %*%")]
            模糊 = 0,
            [Description("精确 *")]
            精确 = 1,
            [Description("前端 %*")]
            前端 = 2,
            [Description("后端 *%")]
            后端 = 3
        }

        public enum 模式
        {
            单件 = 0,
            箱包 = 1,
            不知道 = 2
        }

        public enum 生产表权限
        {
            生产部 = 0,
            订单 = 1,
            销售部 = 2,
            审核 = 3,
            超级用户 = 4,
            无授权 = 5
        }

        public enum 电子发票收到WMS
        {
            /// <summary>
            /// Names and values are identical to 支付情况WMS: SI is 0 and NO is 1.
            /// </summary>
            SI = 0,
            NO = 1
        }

        public enum 结算情况
        {
            /// <summary>
            /// As in 审核情况, value 2 is named star and described as 全部.
            /// </summary>
            未结算 = 0,
            已结算 = 1,
            [Description("全部")]
            star = 2
        }

        public enum 菜单类型
        {
            Form = 0,
            Function = 1,
            Page = 2,
            MenuItem = 3
        }

        public enum 行选择
        {
            不改变 = 0,
            全选 = 1,
            反选 = 2,
            取消选择 = 3,
            隐藏已选择 = 4,
            隐藏未选择 = 5,
            取消隐藏 = 6
        }

        public enum 警报类型
        {
            /// <summary>
            /// 全部 is 13, the last value, so an unset field means 商品 rather than all types.
            /// </summary>
            商品 = 0,
            客户 = 1,
            供应商 = 2,
            销售 = 3,
            进货 = 4,
            税务 = 5,
            系统 = 6,
            数据库 = 7,
            文件系统 = 8,
            配货 = 9,
            对货 = 10,
            进货对货 = 11,
            流水账 = 12,
            全部 = 13
        }

        public enum 警报级别
        {
            /// <summary>
            /// 全部 is 5, the last value, so an unset field is 普通 (0).
            /// </summary>
            普通 = 0,
            需要注意 = 1,
            联系客服 = 2,
            严重 = 3,
            非常严重 = 4,
            全部 = 5
        }

        public enum 计税方式
        {
            /// <summary>
            /// Members 0 to 4 match 计税方式_销售经营历程 by name and value. 无 at 5 has no match there.
            /// </summary>
            不计算 = 0,
            不含税 = 1,
            含税 = 2,
            海岛税 = 3,
            出口税 = 4,
            无 = 5
        }

        public enum 计税方式_销售经营历程
        {
            不计算 = 0,
            不含税 = 1,
            含税 = 2,
            海岛税 = 3,
            出口税 = 4,
            /// <summary>
            /// Each two-digit value encodes two choices. The tens digit is the base mode from 计税方式
            /// (1 for 不含税, 2 for 含税), and the units digit is 1 for 有附加税 or 2 for 附加税包含; so
            /// 不含税_附加税包含 is 12.
            /// </summary>
            [Description("不含税 有附加税")]
            不含税_有附加税 = 11,
            [Description("不含税 附加税包含")]
            不含税_附加税包含 = 12,
            [Description("含税 有附加税")]
            含税_有附加税 = 21,
            [Description("含税 附加税包含")]
            含税_附加税包含 = 22,
            /// <summary>
            /// 212 and 213 fall outside the two-digit pattern. This member's description differs
            /// from the description of 22 only by an extra space.
            /// </summary>
            [Description("含税  附加税包含")]
            含税__附加税包含 = 212,
            未定义1 = 213
        }

        public enum 订单模式
        {
            /// <summary>
            /// The identifiers and descriptions diverge. Null is described as 默认, and Default (3)
            /// is described as 空, so ToString on 3 gives Default while the attribute gives 空.
            /// </summary>
            [Description("默认")]
            Null = 0,
            [Description("Ftp订单")]
            Ftp = 1,
            [Description("快速")]
            isOrderFtp = 2,
            [Description("空")]
            Default = 3
        }

        public enum 设置分组
        {
            销售 = 0,
            商品 = 1,
            数据 = 2,
            功能 = 3,
            进货 = 4,
            客户 = 5,
            供应商 = 6,
            报表 = 7,
            打印 = 8,
            系统 = 9,
            用户 = 10,
            外设 = 11,
            电子发票 = 12,
            APP = 13,
            API = 14,
            通用 = 15,
            隐藏 = 16,
            实验 = 17
        }

        public enum 详单排序
        {
            不排序 = 0,
            后两位条码 = 1,
            后两位编号 = 2,
            后一位条码 = 3,
            后一位编号 = 4,
            条码 = 5,
            编号 = 6,
            名称 = 7,
            名称II = 8,
            合并同名同单价商品 = 9,
            自然编号 = 10,
            自然条码 = 11
        }

        public enum 详单类型
        {
            /// <summary>
            /// 仅西文_显示星号前段 and 仅中文_显示星号后段 are 7 and 8 here but 1 and 2 in enum打印商品名称方式. 仅名称II is 11
            /// here but 4 there, so these choices convert between the two only by name.
            /// </summary>
            默认 = 0,
            不排序 = 1,
            打印价格2 = 2,
            输出名称2 = 3,
            推销员折扣Base加提成 = 4,
            推销员折扣 = 5,
            ibee = 6,
            仅西文_显示星号前段 = 7,
            仅中文_显示星号后段 = 8,
            全过滤中文字符 = 9,
            输出名称2备注Lote = 10,
            仅名称II = 11,
            名称1和2 = 12,
            输出名称2备注Lote2 = 13
        }

        public enum 调试级别
        {
            启动 = 0,
            大纲 = 1,
            主要 = 2,
            诊断 = 3,
            详细 = 4,
            网络订单 = 5,
            SQL语句 = 6,
            线程 = 7,
            VIP = 8,
            预览 = 9,
            销售_无 = 10,
            输入条码焦点 = 11,
            输入条码线程 = 12,
            计算合计 = 13,
            计算ED = 14,
            cell跳转 = 15,
            执行堆栈 = 16,
            除错 = 17
        }

        public enum 调试输出
        {
            调试窗口 = 0,
            控制台 = 1,
            Log文件 = 2,
            Sqlite文件 = 3,
            主数据库 = 4
        }

        public enum 费用表权限
        {
            /// <summary>
            /// Has the same names and numbers as 销售表权限. Compared with EnumsSalesRecord, 无授权 moves
            /// from 0 to 5 and every other member drops by one.
            /// </summary>
            单据 = 0,
            佣金 = 1,
            支票 = 2,
            审核 = 3,
            超级用户 = 4,
            无授权 = 5
        }

        public enum 进货Handler
        {
            /// <summary>
            /// Values 7, 8, 29 and 31 are skipped. Values 0 to 34 share names and numbers with
            /// 销售Handler except 18, which is 初始化订单 here and 弃用_初始化订单 there.
            /// </summary>
            结账进度条 = 0,
            选择商品成品条码 = 1,
            详单添加 = 2,
            打开商品 = 3,
            详单删除一行 = 4,
            单行只读 = 5,
            计算合计接口 = 6,
            折扣组DG计算 = 9,
            推销员折扣ED计算 = 10,
            计算单行ED折扣 = 11,
            保存主单 = 12,
            保存详单 = 13,
            设置窗口标题 = 14,
            折扣功能按钮 = 15,
            验证并使用商品图片 = 16,
            单行折扣组_DG_ED_CUS验证并使用 = 17,
            初始化订单 = 18,
            调入订单 = 19,
            复制订单 = 20,
            改变客户ID = 21,
            校验EC列 = 22,
            线程Completed = 23,
            选择商品功能按钮 = 24,
            商品功能按钮 = 25,
            客户功能按钮 = 26,
            前一张功能按钮 = 27,
            后一张功能按钮 = 28,
            关闭销售窗口 = 30,
            同步执行推销员折扣ED计算 = 32,
            新建单据 = 33,
            单据可用状态 = 34
        }

        public enum 进货单状态_进货窗体
        {
            /// <summary>
            /// Shares 0 to 4 and 6 with 销售单状态_销售窗体 by name and value. Value 5 is 预留 here but 报价单
            /// there.
            /// </summary>
            服务中 = 0,
            结账中 = 1,
            已结账 = 2,
            被注销 = 3,
            未开单 = 4,
            预留 = 5,
            订货单 = 6
        }

        public enum 进货单状态_进货经营历程
        {
            /// <summary>
            /// 已结账 is 0 here but 2 in the form enum above, so a state moves between the two only by
            /// name. 全部 at 2 and 分割线 at 5 sit among the states.
            /// </summary>
            已结账 = 0,
            服务中 = 1,
            全部 = 2,
            被注销 = 3,
            未开单 = 4,
            分割线 = 5,
            报损单 = 6,
            订货单 = 7,
            运输在途 = 8,
            远程调拨单 = 9,
            盘点单 = 10,
            入货单 = 11
        }

        public enum 销售Handler
        {
            /// <summary>
            /// Matches 进货Handler up to 34 except at 18, skips the same values, and adds 35 to 44.
            /// </summary>
            结账进度条 = 0,
            选择商品成品条码 = 1,
            详单添加 = 2,
            打开商品 = 3,
            详单删除一行 = 4,
            单行只读 = 5,
            计算合计接口 = 6,
            折扣组DG计算 = 9,
            推销员折扣ED计算 = 10,
            计算单行ED折扣 = 11,
            保存主单 = 12,
            保存详单 = 13,
            设置窗口标题 = 14,
            折扣功能按钮 = 15,
            验证并使用商品图片 = 16,
            单行折扣组_DG_ED_CUS验证并使用 = 17,
            弃用_初始化订单 = 18,
            调入订单 = 19,
            复制订单 = 20,
            改变客户ID = 21,
            校验EC列 = 22,
            线程Completed = 23,
            选择商品功能按钮 = 24,
            商品功能按钮 = 25,
            客户功能按钮 = 26,
            前一张功能按钮 = 27,
            后一张功能按钮 = 28,
            关闭销售窗口 = 30,
            同步执行推销员折扣ED计算 = 32,
            新建单据 = 33,
            单据可用状态 = 34,
            TimerPIDSerialEnabledTrue = 35,
            TimerSetReadOnlyLineEnabledTrue = 36,
            ToolStripButtonToPayEnabledFalse = 37,
            ToolStripButtonMenuEnabled = 38,
            ToolStripButtonDiscuntVisibleFalse = 39,
            LabelPrintRowText = 40,
            客户 = 41,
            前一张 = 42,
            后一张 = 43,
            单行折扣组_DG_ED_CUS验证并使用_行对象 = 44
        }

        public enum 销售单状态
        {
            /// <summary>
            /// 已结账 is 0, so an unset field reads as 已结账. 全部, Null and all take 18 to 20 at the end.
            /// </summary>
            已结账 = 0,
            服务中 = 1,
            锁定中 = 2,
            被注销 = 3,
            新网络订单 = 4,
            网络订单 = 5,
            发送成功 = 6,
            已处理 = 7,
            已接收 = 8,
            在配货 = 9,
            在送货 = 10,
            WMS = 11,
            PickUping = 12,
            配货完成 = 13,
            订货单 = 14,
            调货单 = 15,
            提货单 = 16,
            未开单 = 17,
            全部 = 18,
            Null = 19,
            all = 20
        }

        public enum 销售单状态_简
        {
            /// <summary>
            /// The three members keep the names and numbers of 销售单状态 0 to 2, so an int cast from
            /// this enum to that one keeps its meaning.
            /// </summary>
            已结账 = 0,
            服务中 = 1,
            锁定中 = 2
        }

        public enum 销售单状态_销售窗体
        {
            /// <summary>
            /// 服务中 is 0 here but 1 in 销售单状态, and 已结账 is 2 here but 0 there, so an int copied across
            /// lands on the wrong state.
            /// </summary>
            服务中 = 0,
            结账中 = 1,
            已结账 = 2,
            被注销 = 3,
            未开单 = 4,
            报价单 = 5,
            订货单 = 6,
            锁定中 = 7
        }

        public enum 销售单状态_销售经营历程
        {
            /// <summary>
            /// 锁定中 is 11 here but 2 in 销售单状态. The values after 11 continue in 销售单状态_销售经营历程_补充.
            /// </summary>
            已结账 = 0,
            服务中 = 1,
            全部 = 2,
            被注销 = 3,
            未开单 = 4,
            分割线 = 5,
            订货单 = 6,
            调货单 = 7,
            网络订单 = 8,
            新网络订单 = 9,
            提货单 = 10,
            锁定中 = 11
        }

        public enum 销售单状态_销售经营历程_补充
        {
            /// <summary>
            /// Starts at 13, leaving 12 unused after 销售单状态_销售经营历程 ends at 11. The two sets never
            /// overlap, so one int can be checked against both.
            /// </summary>
            发送成功 = 13,
            已处理 = 14,
            已接收 = 15,
            在配货 = 16,
            在送货 = 17,
            WMS = 18,
            配货中 = 19,
            配货完成 = 20,
            [Description("拣货中")]
            PickUping = 21
        }

        public enum 销售单类型
        {
            发票 = 0,
            订单 = 1,
            报价单 = 2
        }

        public enum 销售员提成类型
        {
            合计 = 0,
            销售员报表 = 1,
            销售员合计 = 2
        }

        public enum 销售界面附加功能
        {
            /// <summary>
            /// Has a single member, so its only value is 0, which is also the default.
            /// </summary>
            客户 = 0
        }

        public enum 销售登记表付款方式
        {
            /// <summary>
            /// star at 0 is the placeholder whose description is the column title, and the real
            /// methods start at 1.
            /// </summary>
            [Description("付款方式")]
            star = 0,
            ASSEGNO = 1,
            BONIFICO = 2,
            CONTANTI = 3,
            ABBONAMENTO = 4,
            VISA = 5
        }

        public enum 销售登记表部门权限
        {
            /// <summary>
            /// Matches EnumsSalesRecord and 销售登记表部门权限WMS member for member.
            /// </summary>
            无授权 = 0,
            单据 = 1,
            佣金 = 2,
            支票 = 3,
            审核 = 4,
            超级用户 = 5
        }

        public enum 销售登记表部门权限WMS
        {
            无授权 = 0,
            单据 = 1,
            佣金 = 2,
            支票 = 3,
            审核 = 4,
            超级用户 = 5
        }

        public enum 销售表权限
        {
            单据 = 0,
            佣金 = 1,
            支票 = 2,
            审核 = 3,
            超级用户 = 4,
            无授权 = 5
        }

        public enum 附加单据类型
        {
            /// <summary>
            /// Values 4 to 9 are the 单据类型 kinds shifted by 3. 运输单, 采购单 and 清关单 fill 1 to 3, and 抽奖单
            /// takes 10.
            /// </summary>
            无 = 0,
            运输单 = 1,
            采购单 = 2,
            清关单 = 3,
            路单 = 4,
            发票 = 5,
            退单 = 6,
            作废 = 7,
            POS注销单据 = 8,
            其他 = 9,
            抽奖单 = 10
        }

        public enum 预览版功能
        {
            /// <summary>
            /// Value 1 is unnamed, and 即时堆栈 is 2.
            /// </summary>
            无 = 0,
            即时堆栈 = 2
        }

        public enum 默认日期范围
        {
            /// <summary>
            /// An unset field is 天 (0), and 去年 at 5 follows 年.
            /// </summary>
            天 = 0,
            周 = 1,
            月 = 2,
            季度 = 3,
            年 = 4,
            去年 = 5
        }
    }
}
