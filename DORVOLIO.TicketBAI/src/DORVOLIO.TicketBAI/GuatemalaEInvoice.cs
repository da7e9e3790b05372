/*
 * Defines the request and reply shapes for a Guatemala electronic invoice flow: asking for a key,
 * confirming a client's tax identifier, and creating an invoice from a header plus line items. The
 * outer class is the invoice payload, bundling a key reply, the header and the line list.
 * TestDates builds a one-line sample, derives the header total from its lines, and wraps both in a
 * new payload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;


namespace DORVOLIO.TicketBAI
{
    public class GuatemalaEInvoice
    {
        #region Guatemala电子发票模型

        /// <summary>
        /// 获取Key模型
        /// </summary>
        public class GuatemalaEInvoiceKey
        {
            /// <summary>
            /// The only constructor assigns solicitud after this initializer has run, so the
            /// argument always replaces the default, null included.
            /// </summary>
            public string solicitud { set; get; } = "generarkey";
            public GuatemalaEInvoiceKey(string solicitud)
            {
                this.solicitud = solicitud;
            }
        }

        /// <summary>
        /// 获取Key返回模型
        /// </summary>
        public class GuatemalaEInvoiceKeyRespone
        {
            public int ErrorCodigo { set; get; }
            public string ErrorDescripcion { set; get; }
            public string key { set; get; }
            /// <summary>
            /// Set to construction time plus 59 seconds. When a deserialized reply carries no
            /// tiempovida, this computed expiry is the value that remains.
            /// </summary>
            public DateTime tiempovida { set; get; } = DateTime.Now.AddSeconds(59);
        }

        /// <summary>
        /// 确认Client识别码时的模型
        /// </summary>
        public class GuatemalaEInvoiceConfirmClient
        {
            /// <summary>
            /// Excluded from serialization, so this customer id stays on the local side and is
            /// never sent.
            /// </summary>
            [JsonIgnore]
            public int CustomerID { set; get; }
            /// <summary>
            /// Nit 值
            /// </summary>
            public string nit_consulta { set; get; } = "12345678";
            /// <summary>
            /// These defaults, and the nit_consulta default above, are serialized as they are
            /// unless the caller overwrites them.
            /// </summary>
            public string nombre { set; get; } = "Empresa Demo";
            public string adendum { set; get; } = "1234567-89";
        }
        /// <summary>
        /// 确认Client识别码时的返回模型
        /// </summary>
        public class GuatemalaEInvoiceConfirmClientRespone
        {
            public int ErrorCodigo { set; get; }
            public string ErrorDescripcion { set; get; }
            public string No_NIT { set; get; }
            public string Nombre { set; get; }
        }
      
        /// <summary>
        /// 创建发票抬头模型
        /// </summary>
        public class Encabezadonit
        {
            /// <summary>
            /// C/F
            /// </summary>
            public string No_NIT { set; get; } = "00";
            public string CustomerID { set; get; }
            /// <summary>
            /// This integer id is ignored by JSON, while the string CustomerID above is the one
            /// sent.
            /// </summary>
            [JsonIgnore]
            public int CustomerIDpos { set; get; }
            /// <summary>
            /// 用于唯一性标识它标识的客户对象
            /// </summary>
            public string No_Ticket { set; get; }
            public int Sucursal_id { set; get; }
            public string Nombre { set; get; }
            public string Email { set; get; }
            public string Direccion { set; get; }
            /// <summary>
            /// 小计，是折扣后的总价
            /// </summary>
            public decimal MontoTicket { set; get; }
            public Guid? Guid { set; get; }
            public string adendum { set; get; }
        }
        /// <summary>
        /// 创建发票细节行项目模型
        /// </summary>
        public class Detallecuerpo
        {
            /// <summary>
            ///  货物名称
            /// </summary>
            public string Codigo_ProductoNombre { set; get; }
            /// <summary>
            /// 含税原价
            /// </summary>
            public decimal PrecioVentaUnitario { set; get; }
            /// <summary>
            /// 打折比例(80 = 减去价格的百分之八十)
            /// </summary>
            public decimal DescuentoUnitario { set; get; }
            /// <summary>
            /// 数量
            /// </summary>
            public int Cantidad { set; get; } = 1;
        }

        /// <summary>
        /// 创建发票返回模型
        /// </summary>
        public class GuatemalaEInvoiceRespone
        {
            public int ErrorCodigo { set; get; }
            public string ErrorDescripcion { set; get; }
            /// <summary>
            /// 展示数据
            /// </summary>
            public string Var_UUID_Date { set; get; }
            /// <summary>
            /// 展示数据
            /// </summary>
            public string Var_UUID { set; get; }
            /// <summary>
            /// 展示数据
            /// </summary>
            public string Var_SerieFEL { set; get; }
            /// <summary>
            /// 展示数据
            /// </summary>
            public string Var_NumeroFEL { set; get; }

        }

        public GuatemalaEInvoiceKeyRespone Key { set; get; }
        public Encabezadonit encabezadonit { set; get; }
        public List<Detallecuerpo> detallecuerpo { set; get; }

        #endregion


        /// <summary>
        /// 创建发票用来测试的方法
        /// </summary>
        /// <param name="count">仅用于DEMO计算数字是否正确，没有任何意义</param>
        public static GuatemalaEInvoice TestDates(Encabezadonit info, int count = 10)
        {
            var details = new List<Detallecuerpo>()
            {
                new Detallecuerpo()
                {
                    Codigo_ProductoNombre = "Name test1",
                    DescuentoUnitario = 0,
                    Cantidad = 1,
                    PrecioVentaUnitario = 1,
                },
            };
            // Each line adds price times (1 - discount/100) times quantity, so DescuentoUnitario
            // is a percentage taken off. The sample line gives 1 × 1 × 1 = 1. A line priced 50
            // with 20 off and quantity 2 would add 50 × 0.8 × 2 = 80. The total is written into
            // the caller's info object, so that object is changed, and a null info throws here.
            info.MontoTicket = details.Sum(a => a.PrecioVentaUnitario * (1 - a.DescuentoUnitario / 100) * a.Cantidad);
            // Key is left null; only the header and the lines are filled.
            return new GuatemalaEInvoice()
            {
                encabezadonit = info,
                detallecuerpo = details,
            };
        }

    }


}
