/*
 * Pairs a push request carrying api_key and codigoDoc with a reply holding only a description and
 * an error code. Nothing here derives values.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using static System.Web.HttpUtility;
using static System.Net.Mime.MediaTypeNames;
using System.Security.Cryptography;

namespace DORVOLIO.TicketBAI
{
    public class PortugalModels
    {
        /// <summary>
        /// 葡萄牙发票推送模型
        /// </summary>
        public class PortugalInvoice
        {
            public string api_key { set; get; }
            public string codigoDoc { set; get; }
        }


        /// <summary>
        /// 调用API返回数据
        /// </summary>
        public class PortugalEInvoiceRespone
        {
            /// <summary>
            /// Unlike the Peru and Panama replies, there is no success flag and no fallback code.
            /// </summary>
            public string Descripcion { set; get; }
            public int ErrorCodigo { set; get; }
        }
    }
}
