using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;


namespace DORVOLIO.TicketBAI
{
    public partial class PeruModels
    {
        #region 请求返回的模型

        /// <summary>
        /// 发票请求模型  https://peruapis.com/bill
        /// </summary>
        public class PeruInvoice
        {
            /// <summary>
            /// Every JsonIgnore property in this class is local bookkeeping and is never sent in
            /// the request body.
            /// </summary>
            [JsonIgnore]
            /// <summary>
            /// 名字为Nombre_o_razon_social，但是实际需要传递CustomerID，用于用来查找客户模型
            /// </summary>
            public int? CustomerID { set; get; }

            [JsonIgnore]
            /// <summary>
            /// 用于判断是不是已经开过了，可以多次开导入发票信息，创建过后填写，下一次创建的时候判断
            /// </summary>
            public int? FacturaID { set; get; }

            [JsonIgnore]
            public DateTime OrderDate { set; get; }

            [JsonIgnore]
            public int? TaxType { set; get; }


            /// <summary>
            /// 发票接受方企业名称，就是你要开发票的顾客的公司名（顾客名，企业名）
            /// 
            /// 发票接受方企业名称
            ///如果 customer_document_type 是RUC ，客户姓名不能为"-", "CLIENTES VARIOS" 或 "CLIENTE VARIOS"
            ///如果客户还没有在Simple中创建，这个名字将被用来创建一个新客户
            /// </summary>
            public string customer_name { set; get; }

            /// <summary>
            /// 接受方的信息
            /// 0 SIN_RUC
            /// 1 DNI 秘鲁居民证件
            /// 4 外国身份证明 CE 永久居住证
            /// 6 税号RUC
            /// 7 护照
            /// A CED_DIPLOMATICA_DE_IDENTIDAD
            /// B DOC_IDENT_PAIS_RESIDENCIA_NO_D
            /// C TIN 税标识号
            /// </summary>
            public string customer_document_type => EnumExtensions.GetEnumName(this.客户类型);

            /// <summary>
            /// Not serialized itself: the value sent is customer_document_type, derived from this
            /// enum. The default 税号RUC has numeric value 6.
            /// </summary>
            [JsonIgnore]
            public 客户类型 客户类型 { set; get; } = 客户类型.税号RUC;

            /// <summary>
            /// 接受方标识类型
            /// [必须]
            /// 就是你要开发票的顾客的证件编号，各国都有
            /// </summary>
            public string customer_document_number { set; get; }

            /// <summary>
            /// 如果客户类型是 "0", "4", "7", "A", "B", "C"  那么它变成选填
            /// </summary>
            public string customer_address { set; get; }

            public string customer_phone { set; get; }
            public string customer_email { set; get; }

            public string shipping_address { set; get; }

            /// <summary>
            /// 单据类型
            /// 1. Factura
            /// 3. Boleta
            /// 7. Nota de credito
            /// 
            /// https://peruapis.com/documentation#shipping
            /// Factura 将会创建 Notificación sunat
            /// Boleta将会只创建本地发票，然后以点击功能把它发送给canal
            /// 周期性发送boletas可以在你的API文档里找到
            /// </summary>
            public string invoice_type => EnumExtensions.IntToD2(this.单据类型);

            /// <summary>
            /// Drives invoice_type, which is the value actually sent. The default is Factura (1).
            /// </summary>
            [JsonIgnore]
            public InvoiceType 单据类型 { set; get; } = InvoiceType.Factura;

            /// <summary>
            /// 交易类型，先写死，创建的单据为销售单据，这个地方只填0101，0201可能是退单据
            /// </summary>
            public string invoice_operation { set; get; } = "0101";
            /// <summary>
            /// Sent exactly as the string given. OrderDate is ignored by JSON and is not copied
            /// into date here.
            /// </summary>
            public string date { set; get; }

            /// <summary>
            /// 单据所有项目的含税总价
            /// </summary>
            public decimal total { set; get; }
            /// <summary>
            /// Nothing here keeps total consistent with items, so callers must set both. A null
            /// list is written as JSON null.
            /// </summary>
            public List<PeruInvoiceProduct> items { set; get; }



            /// <summary>
            /// 交易币种
            /// </summary>
            [JsonIgnore]
            public Moneda currencys { set; get; }

            /// <summary>
            /// Writes the enum member name, for example PEN, not the Description text Soles. An
            /// unset currencys is PEN, the first member.
            /// </summary>
            public string currency => currencys.ToString();

            /// <summary>
            /// Stays "S/" whatever currencys is, unless it is set explicitly.
            /// </summary>
            public string currency_symbol { set; get; } = "S/";
            public string shipping_method { set; get; }

            /// <summary>
            /// Serialized only through channel as the member name. The default is Rappi, not Local.
            /// </summary>
            [JsonIgnore]
            public Canals Canals { set; get; } = Canals.Rappi;

            /// <summary>
            /// Canal: Local (Punto de venta),  Telefono, Whatsapp, Rappi, PedidosYa (Pedidos del Garzon), Cornershop, UberEats
            /// </summary>
            public string channel => Canals.ToString();

            /// <summary>
            /// 由Cash, Card, Yape组成
            /// cash, credit, delivery, to_credit, yape, card, zero, plin
            /// </summary>
            public string payment_method { set; get; } = "cash";

            /// <summary>
            /// 付款类型: "cash" , "credit","delivery", "to_credit" ,"yape" ,"card" , "zero" , "plin"
            /// </summary>
            public string payment_condition { set; get; } = "cash";

            public string dues { set; get; }
            public int? total_due { set; get; }
            /// <summary>
            /// Both default to false when not set.
            /// </summary>
            public bool email_send { set; get; }
            public bool fetch_company { set; get; }
        }


        /// <summary>
        /// 退单单据模型，继承自PeruInvoice，从Invoice变成退单模型
        /// </summary>
        public class PeruNotaDeCredito : PeruInvoice
        {
            /// <summary>
            /// 用于退单，查询时对退单的描述
            /// </summary>
            public string notes { set; get; }


            /// <summary>
            /// These two enums reach the JSON only through modificator and modificator_type.
            /// Defaults are Factura and 取消 (1).
            /// </summary>
            [JsonIgnore]
            public InvoiceType 退单类型 { set; get; } = InvoiceType.Factura;

            [JsonIgnore]
            public ModificatorType 退单原因 { set; get; } = ModificatorType.取消;
            public string modificator => EnumExtensions.IntToD2(this.退单类型);
            public string modificator_type => EnumExtensions.IntToD2(this.退单原因);

            /// <summary>
            /// 此字段不知道有什么作用，拉去例子里面也是没有填写的，调用的时候传一个数字，默认为1
            /// </summary>
            public int? warehouse_id { get; set; } = 1;
            /// <summary>
            /// Serie and number of the document that this credit note modifies.
            /// </summary>
            public string modificator_serie { set; get; }
            public string modificator_number { set; get; }
        }


        /// <summary>
        /// 发票中的商品的通用模型
        /// </summary>
        public class PeruInvoiceProduct
        {
            /// <summary>
            /// 销售产品编码，总之尽可能能区分同名商品！！！
            /// </summary>
            [System.ComponentModel.DisplayName("条码")]
            public string code { set; get; }

            /// <summary>
            /// DisplayName only labels the column in the UI. Newtonsoft ignores it, and the JSON
            /// key remains the property name.
            /// </summary>
            [System.ComponentModel.DisplayName("商品")]
            public string name { set; get; }

            /// <summary>
            /// 产品数量
            /// </summary>
            [System.ComponentModel.DisplayName("数量")]
            public decimal qty { set; get; }

            /// <summary>
            /// 含税单价
            /// </summary>
            [System.ComponentModel.DisplayName("含税价")]
            public decimal price { set; get; }


            /// <summary>
            /// 折扣比例，如9(9%)
            /// </summary>
            [System.ComponentModel.DisplayName("折扣")]
            public double discount_percent { set; get; }

            /// <summary>
            /// 税的比例，19(19%)
            /// </summary>
            [System.ComponentModel.DisplayName("税%")]
            public float tax_percent { set; get; }
            /// <summary>
            /// Every item sends 10 unless the caller sets another value.
            /// </summary>
            public int? tax_apply { set; get; } = 10;
        }

        #endregion
    }
}
