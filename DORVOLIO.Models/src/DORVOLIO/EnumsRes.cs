/*
 * Defines the enums used for settings keys, print jobs, print-queue formats, payment modes, button
 * actions and UI tabs, plus reflection helpers over them. DescriptionAttr turns an enum value into
 * its display label by finding the field named after the value and reading its Description.
 * ToBtnEnum and ToPrintTypeEnum go the other way and parse a text back into a value by member
 * name. FormatConfigKey gives each ConfigKey a text form. Several enums declare extra names that
 * share one numeric value, so one value can be reached by more than one text.
 */
using FreeSql.DataAnnotations;
using System;
using System.ComponentModel;
using System.Linq;
using System.Net.Http.Json;
using System.Resources;

namespace DORVOLIO
{
    /// <summary>
    /// Plain data holder; nothing in this class derives 剩余天数 from 过期日, so the two values are set
    /// independently by whoever fills it.
    /// </summary>
    public class 高级功能
    {
        public string 功能 { get; set; }
        public DateTime? 过期日 { get; set; }
        public int 剩余天数 { get; set; }
    }
    public static class EnumsTools
    {
        /// <summary>
        /// Despite its name, this checks attributes declared on the value's type, not the
        /// Description on an enum member. Matching is an exact, case-sensitive comparison with the
        /// attribute class's short name, so the filter must include any "Attribute" suffix. A null
        /// source returns false.
        /// </summary>
        public static bool HasDescriptionAttr<T>(this T source,string filter)
        {
            if (source == null) return false;
            System.Type type = source.GetType();
            // GetCustomAttributesData reads attribute metadata without constructing the attribute
            // objects.
            var item = type.GetCustomAttributesData().FirstOrDefault(x => x.AttributeType.Name == filter);
            return item != null;
        }
        /// <summary>
        /// Takes the value's ToString() text (for an enum, the member name), finds the public field
        /// with that name and returns its Description. For example, ConfigKey.tel gives "电话". A
        /// null source returns null. A value with no matching field, such as an undefined number
        /// whose ToString() is digits, also returns null.
        /// </summary>
        public static string DescriptionAttr<T>(this T source,string filter=null)
        {
            if (source == null) return null;
            System.Type type = source.GetType();
            string str = source.ToString();
            // Enum members are public static fields, so the default GetField lookup finds them by
            // name; for an alias value, ToString() picks one of the names, and every alias in
            // these enums carries the same Description as its target.
            System.Reflection.FieldInfo fd = type.GetField(str);
            if (fd == null) return null;
            // When a member has the attribute, GetCustomAttributes with a type argument returns an
            // array of that type, so the cast succeeds. DescriptionAttribute allows only one
            // instance per member, so the array holds at most one entry.
            DescriptionAttribute[] attrs = fd.GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];
            // If the single description equals the filter, that same text is returned. Otherwise
            // the code falls through to the first entry below, so both paths give
            // attrs[0].Description.
            if (attrs is not null && attrs.Length > 0 && filter != null)
            {
                foreach (DescriptionAttribute attr in attrs)
                {
                    if (attr.Description == filter)
                    {
                        return attr.Description;
                    }
                }
            }
            //默认返回第一个
            if (attrs is not null && attrs.Length > 0)
            {
                return attrs[0].Description;
            }
            // Members without a Description fall back to their own name, e.g. PrintType.None gives
            // "None" and ConfigKey.IsInvoiceII gives "IsInvoiceII".
            return str; //如果没有定义描述属性

        }
        /// <summary>
        /// Parses by member name, case-sensitively. If parsing fails, res keeps
        /// default(BtnFunction), i.e. flpDesk (0), and that is returned. TryParse also accepts
        /// numeric text: "5" gives ChangeDesk, and an out-of-range number like "999" yields an
        /// undefined value. A null argument throws at ToString().
        /// </summary>
        public static EnumsRes.BtnFunction ToBtnEnum(this object description)
        {
            EnumsRes.BtnFunction res;
            _=Enum.TryParse<EnumsRes.BtnFunction>( description.ToString(), out res);
            return res;
        }
        /// <summary>
        /// Same parsing rule as ToBtnEnum. Failure returns ticket (0). Alias names parse to their
        /// target value: "厨单" gives cook (4), and "小票" gives Printone (13). The function matches
        /// member names only, not Description texts.
        /// </summary>
        public static EnumsRes.PrintType ToPrintTypeEnum(this object description)
        {
            EnumsRes.PrintType res;
            _ = Enum.TryParse<EnumsRes.PrintType>(description.ToString(), out res);
            return res;
        }
    }
    /// <summary>
    /// Only a container for the nested enums and FormatConfigKey; it holds no state.
    /// </summary>
    public class EnumsRes
    {
        /// <summary>
        /// Members take implicit values from 0 in declaration order, so inserting one mid-list
        /// renumbers every later member while names stay the same. Descriptions are display labels
        /// and are not unique: tel and T_Phone both read "电话", and adress and T_Address both read
        /// "地址".
        /// </summary>
        public enum ConfigKey
        {
            [Description("打印机")]
            Printer,
            [Description("客户资料锁定")]
            statedisabled,
            [Description("电话")]
            tel,
            [Description("地址")]
            adress,
            [Description("地图网址")]
            adressMap,
            [Description("网站名称")]
            SiteName,
            [Description("厨单打印机")]
            PrinterCook,
            [Description("吧台打印机")]
            PrinterBar,
            [Description("显示餐台")]
            ShowDesk,
            [Description("厨单打印菜名II")]
            CookTicketPrnName2,
            [Description("启用半份菜")]
            OrderHalfServing,
            [Description("打印")]
            PrintEnable,
            [Description("店名")]
            T_CompanyName,
            [Description("店名II")]
            T_CompanyName2,
            [Description("税号")]
            T_TaxNumber,
            [Description("税号前缀")]
            T_TaxNumberStr,
            [Description("地址")]
            T_Address,
            [Description("城市")]
            T_City,
            [Description("地区")]
            T_Region,
            [Description("邮编")]
            T_PostalCode,
            [Description("票脚")]
            T_foot_txt,
            [Description("票脚2")]
            T_foot_txt2,
            [Description("票脚3")]
            T_foot_txt3,
            [Description("电话")]
            T_Phone,
            [Description("收款开钱箱")]
            PrintCajonEnable,
            [Description("非收款开钱箱")]
            PrintCajonEnable2,
            [Description("版本")]
            Ver,
            [Description("km800")]
            km800,
            [Description("餐桌二维码")]
            QRCodeDeskEnable,
            [Description("餐桌二维码TOKEN")]
            QRCodeDeskTOKEN,
            [Description("店内二维码")]
            QRCodeInsideEnable,
            [Description("店内二维码TOKEN")]
            QRCodeInsideTOKEN,
            [Description("厨单分开打印")]
            PrinterCookSplit,
            [Description("厨单打印机II")]
            PrinterCookII,
            [Description("厨单复制打印到厨单打印机II")]
            PrinterCopyToCookII,
            [Description("小票自定义-桌号")]
            PrintStrDesk,
            [Description("小票自定义-电话")]
            PrintStrTel,
            [Description("小票自定义-日期")]
            PrintStrDate,
            [Description("小票自定义-日期格式")]
            PrintStrDateFormat,
            [Description("小票自定义-发票")]
            PrintStrInvoice,
            [Description("小票自定义-收据")]
            PrintStrReceipt,
            [Description("小票自定义-正式发票")]
            PrintStrInvoiceWithClientInfo,
            [Description("小票自定义-数量")]
            PrintStrQty,
            [Description("小票自定义-菜名")]
            PrintStrDescription,
            [Description("小票自定义-售价")]
            PrintStrPrice,
            [Description("小票自定义-小计")]
            PrintStrSubtotal,
            [Description("小票自定义-税%")]
            PrintStrTaxRate,
            [Description("小票自定义-税")]
            PrintStrTax,
            [Description("小票自定义-不含税")]
            PrintStrExcludingTax,
            [Description("小票自定义-合计")]
            PrintStrTotal,
            [Description("打印抬头")]
            PrintTitleEnable,
            [Description("打印税率信息")]
            PrintTaxEnable,
            [Description("专用发票打印机")]
            PrinterInvoice,
            [Description("专用发票有抬头启用另一套票号")]
            PrintInvoiceNoSerial2Enable,
            [Description("小票自定义-折扣")]
            PrintStrDiscount,
            [Description("手改发票号")]
            ModInvoiceNoEnable,
            [Description("厨单字体特大")]
            PrintCookFontSizeBig,
            [Description("专用发票号前缀")]
            InvoiceIILabel,
            [Description("小票自定义-外卖")]
            PrintStrDelivery,
            [Description("日报表延迟(次日5时前都算当天帐)")]
            ReportDelay5h,
            [Description("本地电话号码长度")]
            LocalPhoneNumberLength,
            [Description("默认外卖客户分组[默认2,隐藏3]")]
            DefaultCusGroup,
            [Description("外卖打印两份")]
            PrintDoubleDeliveryTicket,
            [Description("授权码")]
            AutCode,
            [Description("ExpiredDate")]
            ExpiredDate,
            [Description("使用打印队列")]
            UseTaskListPrint,
            [Description("餐单排序使用分组")]
            OrderByPrintGroup,
            [Description("启用传菜模块")]
            EnableTransferModule,
            [Description("启用厨房显示器模块")]
            EnableCookMonitorModule,
            [Description("未登录不能减菜")]
            EnableCannotReduceWithoutLoggingIn,
            [Description("FreeRes 令牌")]
            FreeResKey,
            [Description("小票自定义-折前合计")]
            PrintStrTotalEarly,
            [Description("记录销单")]
            logCancelOp,
            [Description("图片")]
            enablePhoto,
            [Description("月报表显示收款方式")]
            reportHistoryWithRecivedDetails,
            [Description("小票自定义-货币")]
            PrintStrCurrency,
            [Description("厨单打印份数")]
            CookTicketCopy,
            [Description("锁定密码")]
            AdminPW,
            [Description("厨单只打印*号前的文字")]
            PrintCookTicketOnlyFirstPart,
            [Description("厨单只打印*号后的文字")]
            PrintCookTicketOnlyLastPart,
            [Description("帐单只打印*号前的文字")]
            PrintTicketOnlyFirstPart,
            [Description("帐单只打印*号后的文字")]
            PrintTicketOnlyLastPart,
            [Description("开单显示菜号")]
            OrderMenuShowCodes,
            [Description("开单默认菜号排序")]
            OrderMenuOrderByCode,
            [Description("打印取餐号")]
            PrintPickupNumber,
            [Description("打印取餐号文本")]
            PrintPickupNumberStr,
            [Description("重打单据")]
            RePrintTicket,
            [Description("允许退单")]
            EnableReturnProducts,
            [Description("显示搜索条")]
            ShowSearchBar,
            [Description("搜索菜使用前端匹配")]
            SearchWithPrix,
            [Description("启用快速点餐")]
            QuicklyOrder,
            [Description("启用Freekey")]
            FreekeyTimer,
            [Description("电子发票授权码")]
            EInvoiceCode,
            
            [Description("TicketBAI授权码")]
            TicketBAICode,
            [Description("TicketBAI的API地址")]
            TicketBAI_API,
            [Description("默认税率(%)")]
            DefaultTax,
            [Description("厨单复制打印到收银台打印机")]
            PrinterCookCopy,
            [Description("厨单II复制打印到收银台打印机")]
            PrinterCookIICopy,
            [Description("酒吧单复制打印到收银台打印机")]
            PrinterBarCopy,
            [Description("左边单据内容列表宽度")]
            OrderDetalisListWidth,
            [Description("点餐按钮大小")]
            OrderCtrlWidth,
            [Description("调试")]
            DebugMode,
            [Description("厨单分组打印")]
            UserPrintGroup,
            [Description("厨单A1")]
            PrinterA1,
            [Description("厨单A2")]
            PrinterA2,
            [Description("厨单A3")]
            PrinterA3,
            [Description("厨单A4")]
            PrinterA4,
            [Description("厨单A5")]
            PrinterA5,
            [Description("厨单A6")]
            PrinterA6,
            [Description("厨单A7")]
            PrinterA7,
            [Description("厨单A8")]
            PrinterA8,
            [Description("厨单A9")]
            PrinterA9,
            [Description("厨单B1")]
            PrinterB1,
            [Description("厨单B2")]
            PrinterB2,
            [Description("厨单B3")]
            PrinterB3,
            [Description("厨单B4")]
            PrinterB4,
            [Description("厨单B5")]
            PrinterB5,
            [Description("厨单B6")]
            PrinterB6,
            [Description("厨单B7")]
            PrinterB7,
            [Description("厨单B8")]
            PrinterB8,
            [Description("厨单B9")]
            PrinterB9,
            [Description("厨单全复制一份到出菜口打印机")]
            GlobalPrinterCookCopy,
            [Description("出菜口打印机")]
            PrinterA0,
            [Description("触摸键盘高度")]
            KeyBoardHeight,
            [Description("微信")]
            T_Wechat,
            [Description("电话号码客户默认为外卖单")]
            ClientWithPhoneNumberDefaultTakeAway,
            [Description("复制打印功能跳过同名打印机")]
            PrinterCopySkipSamePrinterName,
            [Description("显示左边数字面板")]
            ShowOrderLeftNumPad,
            [Description("左边数字面板回车默认+1,反之等待输入数量")]
            OrderLeftNumPadQuickConfirm,
            [Description("云打印(小票)")]
            CloudPrint_receipts,
            [Description("云打印(厨单)")]
            CloudPrint_cook,
            [Description("云打印(厨单II)")]
            CloudPrint_cookII,
            [Description("云打印(酒水单)")]
            CloudPrint_bar,
            [Description("云打印(标签)")]
            CloudPrint_label,
            [Description("改价格使用弹窗")]
            PopUpChangePrice,
            [Description("禁用设备默认软键盘")]
            DisabledSoftKB,
            /// <summary>
            /// Members from here on carry no Description, so DescriptionAttr returns their names
            /// unchanged.
            /// </summary>
            [Description("AlleRia使用打印队列")]
            EnablePrintTaskList,
            /// <summary>
            /// Several of these names start with or contain underscores, which FormatConfigKey
            /// turns into hyphens.
            /// </summary>
            IsInvoiceII, PrnDate, PrnInvoiceII, PrnInvoice, PrnOrder, isPrintPrnhead2, PrnQTY, PrnProduct, PrnUnit, PrnAmount,
            ReceiptEs, ReceiptCh, isPrintDetailstaxType, PrnTotal, isprnOrderDoneNo, PrnOrderDoneNo, IsShipTelCheck, MiniFaceShipTel,
            PrnDelivery, PrnCustomer, PrnSep, PrnAdvert, PrnAdvert2, PrnAdvert3, PrnHeader, PrnTitle, PrnDir, PrnTax, PrnParish,
            PrnCounty, PrnTel, PrnWeb, WithPay, CalculateIva, PaperWidthParm, UsePrnTaskList, CFG_Printer, _不允许零金额结账, _凌晨5点前结账计入前一天,
            _结账后打开钱箱, _启用钱箱, _打印任务队列模式, _预览厨单复制到出菜口打印机, _卡纸ReissuePrnWhenKitchenPaperJam出菜口有复印退款打印机时不发厨单, _出菜口出菜单打印机, _收银台是否启用彩色打印,
            _小票头, _分类打印txt单排版_编号_名称_价格_数量, _一个分组一张厨单分组打印, _右侧长名称菜名在厨单后台及扫码点菜固定显示前段都能打印出来优先级高于左侧名称开关, _左侧长名称菜名在厨单后台及扫码点菜固定显示前段都能打印出来优先级低于右侧名称开关,
            _一个菜一张厨单分开打印, _一个桌台一张厨单PreviewTicketPrintOneTablePerTicket, _厨单复印件数, _厨单复制打印到厨单打印机II, _厨单复制到收银台, _厨单II复制到收银台, _酒吧单复制到收银台,
            CloudPrintName, CalculateTotalWithDesk, PrnPerGroupKitchen, MenuOrderById, 国家代码, Tax, Maintained, KDSDeliveredClean,
            Ordertostatisticsemptyordersupplychain, RESTClientThemeColor1, RESTClientThemeColor2, RESTClientThemeColor3, RESTClientThemeColor4,
            RESTClientThemeColor5, RESTClientThemeColor6, RESTClientThemeColor7, RESTClientThemeColor8, RESTClientThemeColor9,
            RESTClientThemeColor10, RESTClientThemeColor11, RESTClientThemeColor12, RESTClientThemeColor13, EmpresaId, sucursalid,
            FacturaRectificativaVersion, FacturaRectificativaObligaodesEmisor, FacturaRectificativaObRepl, FacturaRectificativaDestinatarios,
            FacturaRectificativaCodigoConf, Disableconfeccion, ISDTicket, MarkRetailItemsRed, ThermalBarcodeContentsZero, Languagacceptor1,
            NumberPendingOrdersPopedUp, AutomaticPrintKitchen, ProductStockimportMethod, SmartStockActive, SmartStockProducts,
            SmartStockMaterials, SmartStockBanknotes, SmartStockete, SmartStockTax, SmartStockCustomDayNum, SmartStockDayNum,
            SmartStockDayBefore, ProductStockActive, ProductStockImportAutomatic, ProductStockTsType, ExpiredDateStr, SuperEdition,
            ProfessionalEdition, IsthePrivateServer, ShowPrice, Demo_Sale, KMSServer_API, T_Printer, T_PrinterCook, T_PrinterCookII,
            T_PrinterBar, T_PrinterInvoice, Cloud_TicketBAI, Cloud_TicketBAI_API, Repeated_Warranty, HashAlgorithmGroup, Export_Qr_Max_Size,
            ShiftPattern, DateGroup, Voucher, Number, Number_No_Ticket, Print_Qr_Head, Amount, Name_Item, Unit_Price, SubTotal,
            isFirstPart, isTwoPart, show_vat, Amount2, Discounts, Total, PhoneFoot, Phone2, Print_Copy, 共享1默认打印机, 共享2厨单打印机,
            打印测试含所有分类名, 启用订单收款结算功能, 虚拟键盘,
        }
        /// <summary>
        /// Replaces every underscore in the member name with a hyphen. For example, T_Phone gives
        /// "T-Phone", Print_Qr_Head gives "Print-Qr-Head" and _厨单复印件数 gives "-厨单复印件数". Names
        /// without underscores pass through as is.
        /// </summary>
        public static string FormatConfigKey(ConfigKey key)
        {
            return key.ToString().Replace("_","-");
        }
        /// <summary>
        /// Normal and 按单结账 are aliases of 默认 (0), so ToString() on 0 returns just one of the three
        /// names.
        /// </summary>
        public enum PayModes
        {
            默认,
            分单,
            打印预览,
            QuickPay,
            Normal = 默认,
            按单结账 = 默认,
        }
        public enum KeyType
        {
            Text,
            Int,
            Bool,
            Password,
        }
        /// <summary>
        /// No member has a Description; these values are matched by name through ToBtnEnum, whose
        /// failure value is flpDesk.
        /// </summary>
        public enum BtnFunction
        {
            flpDesk,
            OrderDiscount,
            OrderDiscountOK,
            OrderDiscountPercentOK,
            refreshOrder,
            ChangeDesk,
            ChangeInvoiceNo,
            Pers,
            PersOK,
            Back2Desk,
            flpCategory,
            flpOrdersMenuSerch,
            ConfigSerch,
            flpOrders,
            btnAddmenu,
            btnMinusmenu,
            btnPopupOrderRemark,
            btnPopupOrderRemarkMonitor1,
            btnPopupOrderRemarkMonitor2,            
            CleanOrder,
            CancelDesk,
            MenuEditSerch,
            CategoryEditSelect,
            CategoryAdd,
            CategoryDel,
            MenuAdd,
            MenuDel,
            CusGroupSelect,
            CusGroupNameAdd,
            CustomerAdd,
            CustomerDel,
            CustomerSerch,
            ReportDaySelect,
            Excel,
            printTicket,
            printTicketTaskList,
            btnTscLabel,
            preTicket,
            Cajon,
            selectDay,
            flpPay,
            btnInvoice,
            btnInvoice2,
            btnSplitTicket,
            sql,
            RePrint,
            DeskSerch,
            ModifyInvoiceDates,
            HideToolsBar,
            
        }
        public enum OrderStatus
        {
            结账中,
            服务中,
        }
        
        /// <summary>
        /// Each Description is the display label that DescriptionAttr returns for the tab.
        /// </summary>
        public enum TabPages
        {
            [Description("餐桌")]
            Desk,
            [Description("点餐")]
            Order,
            [Description("菜单")]
            Products,
            [Description("订单")]
            AppOrder,
            [Description("编辑客户")]
            Customers,
            [Description("报表")]
            Reports,
            [Description("功能")]
            QuickFunctions,
            [Description("设置")]
            Configs,
            [Description("键盘")]
            OSK,
        }
        /// <summary>
        /// The English names alias the Chinese ones: Cash = 现金 (0), Visa = 刷卡 (1), OtherPay = 其他
        /// (2), Vouchers = 饭票 (3). Parsing either name gives the same value.
        /// </summary>
        public enum PayMode
        {
            现金,刷卡,其他,饭票,
            Cash = 现金, Visa = 刷卡, OtherPay = 其他, Vouchers = 饭票
        }
        public enum ExecSQLs
        {
            SaveToHistory
        }
        /// <summary>
        /// Implicit values run from ticket = 0 to prn_all = 18. Every member after prn_all is an
        /// alias of an earlier value and carries that value's Description, so any name for one
        /// value gives the same label.
        /// </summary>
        public enum PrintType
        {
            [Description("整单")]
            ticket,
            [Description("自动")]
            auto,
            [Description("日报表")]
            DayReport,
            [Description("催菜")]
            dish,
            [Description("厨单")]
            cook,
            [Description("厨单II")]
            cookII,
            [Description("酒水单")]
            bar,
            [Description("请求服务员帮助")]
            help,
            [Description("我要上天")]
            god,
            [Description("专用发票打印机")]
            invoice1,
            [Description("重打单据")]
            reprint,
            /// <summary>
            /// None (11) and OrderDetails (12) lack a Description, so their label is their own
            /// name.
            /// </summary>
            None,
            OrderDetails,
            [Description("小票")]
            Printone,
            [Description("厨单I")]
            PrintC2,
            [Description("日报表20")]
            PrintdaySale20,
            [Description("改单")]
            改单,
            [Description("发票")]
            prn_invoice,
            /// <summary>
            /// prn_all is its own value (18), not an alias of Printone (13), even though both carry
            /// the label "小票".
            /// </summary>
            [Description("小票")] prn_all,
            [Description("小票")] 前台小票 = Printone,
            [Description("小票")] 小票 = Printone,
            [Description("小票")] 打印餐单 = Printone,
            [Description("小票")] 非后厨全单 = Printone,
            [Description("专用发票打印机")] Printinvoice = invoice1,
            [Description("专用发票打印机")] 发票 = invoice1,
            [Description("厨单")] PrintC1 = cook,
            [Description("厨单")] 厨单 = cook,
            [Description("厨单")] 厨单打印机 = cook,
            [Description("厨单II")] PrintC3 = cookII,
            [Description("厨单II")] 厨单打印机ⅠⅠ = cookII,
            [Description("酒水单")] PrintBar = bar,
            [Description("酒水单")] 吧单 = bar,
            [Description("酒水单")] 酒吧总单 = bar,
            [Description("酒水单")] 标签打印 = bar,
            [Description("自动")] PrintAuto = auto,
            [Description("自动")] 整单后厨 = auto,
            [Description("日报表")] PrintdaySale = DayReport,
            [Description("重打单据")] 打印历史账单 = reprint,
        }
        /// <summary>
        /// Numbered 0–3 in the same order as PayMode's values, although the names differ.
        /// </summary>
        public enum PayFormats
        {
            Cash,
            VISA,
            PayOthers,
            Vouchers,
        }
        /// <summary>
        /// Unlike PrintType, every name here is a separate value, so 打印队列格式.cook is not the same
        /// value as 厨单A1. The numbers also do not match PrintType's: here ticket is 36, while
        /// PrintType.ticket is 0. Converting between the two enums therefore has to go by name.
        /// </summary>
        public enum 打印队列格式
        {
            无 , CPCL二维码, CPCL标签,Escpos二维码, Escpos标签 , 条码A4, 条码专业打印机,结账单A4,结账单TicketBaiA4, 结账单 ,结账单TicketBai, 
            厨单A1, 厨单A2, 厨单A3, 厨单A4, 厨单A5, 吧单1, 吧单2, 吧单3, 吧单4, 吧单5, 开钱箱, 厨单A6, 厨单A7, 厨单A8, 厨单A9, 
            厨单B1, 厨单B2, 厨单B3, 厨单B4, 厨单B5, 厨单B6, 厨单B7, 厨单B8, 厨单B9, 指定打印机,
            [Description("整单")]
            ticket,
            [Description("自动")]
            auto,
            [Description("日报表")]
            DayReport,
            [Description("催菜")]
            dish,
            [Description("厨单")]
            cook,
            [Description("厨单II")]
            cookII,
            [Description("酒水单")]
            bar,
            [Description("请求服务员帮助")]
            help,
            [Description("我要上天")]
            god,
            [Description("专用发票打印机")]
            invoice1,
            [Description("重打单据")]
            reprint,
            [Description("重打历史单据")]
            reprintHistory,
            /// <summary>
            /// These trailing members have no Description. Here 发票 and 改单 are distinct new values,
            /// not aliases as they are in PrintType.
            /// </summary>
            票据, 账单, 账单2, 专用发票, 调酒, 一厨, 二厨, 三厨, 报表, 报表20, 发票, 改单, 报表Hitory, 历史账单,
        }
    }


}
