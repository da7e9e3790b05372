/*
 * Fills one shared static Item line with fixed description and classification codes plus the
 * caller's amounts, passed through as strings. The tax rate code comes from the tax amount:
 * exactly "0.00" gives "00", and any other string, including "0" or "0.0", gives "01".
 */
using Newtonsoft.Json;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

namespace SyteNex
{
    public class Producto
    {
        public static Item item = new Item();
        /// <summary>
        /// Returns the same static Item on every call, so each call overwrites the previous line's
        /// values.
        /// </summary>
        public static Item crearItem(string precio, string descuentoMoney, string cantidad, string total, string neto, string iva)
        {
            #region item_1
            item.descripcion = "Cuadernos";

            item.codigo = "T";



            item.cantidad = cantidad;

            item.precioUnitario = precio;

            item.precioUnitarioDescuento = descuentoMoney;



            item.precioItem = neto;

            item.valorTotal = total;

            //05 exento  //01 - gravado, 02 - exonerado, 00 - excluido

            item.tasaITBMS = iva== "0.00" ? "00" : "01";

            item.valorITBMS = iva;

            item.codigoCPBSAbrev = "72";

            item.codigoCPBS = "7210";
            #endregion item_1
            return item;

        }
    }
}
