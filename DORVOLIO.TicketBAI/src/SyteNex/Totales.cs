/*
 * Fills one shared static totalesSubTotales from caller-supplied strings and an item count, then
 * attaches a payment list. The list has a single payment whose paid amount equals the invoice
 * total.
 */
using Newtonsoft.Json;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

namespace SyteNex
{
    public class Totales
    {
        /// <summary>
        /// Shared across calls; each call overwrites its fields and returns the same instance.
        /// </summary>
        public static totalesSubTotales TotalesSubTotales = new totalesSubTotales();
        public static totalesSubTotales generarTotales(string total, string neto, string iva, int totalcantidad)
        {

            

            #region totales

            TotalesSubTotales.totalPrecioNeto = neto;

            TotalesSubTotales.totalITBMS = iva;

            // The taxed-amount total gets the tax value, not the net price.
            TotalesSubTotales.totalMontoGravado = iva;

            TotalesSubTotales.totalFactura = total;

            TotalesSubTotales.totalValorRecibido = total;

            TotalesSubTotales.nroItems = totalcantidad;

            TotalesSubTotales.totalTodosItems = total;
            #endregion totales
            #region Pago

            // A new list is built on each call, replacing the previous one rather than appending
            // to it.
            TotalesSubTotales.listaFormaPago = new listaFormaPago()
            {
                new FormaPago(){
                //No cambiar
                                                                     valorCuotaPagada=total
                }
            };

            #endregion pago

            return TotalesSubTotales;
        }
    }
}
