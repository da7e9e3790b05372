/*
 * Builds a demo customer record for one of four preset types ("01" to "04"), writing the preset
 * values into one shared static Cliente and returning it. The customer type picks which fields get
 * set. A final step then splits a check digit written inline after "DV" in the RUC number into its
 * own field. That step runs only when the check digit field is still blank.
 */
using Newtonsoft.Json;
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

namespace SyteNex
{
    public  class ClienteDemo
    {
        /// <summary>
        /// Every call mutates and returns this same object. Callers holding an earlier result see
        /// later changes, and fields set by one branch stay set when a later call takes another
        /// branch.
        /// </summary>
        public static Cliente cliente = new Cliente();
        /// <summary>
        /// A tipo other than "01" to "04" changes no field here, so only the DV split can alter the
        /// instance left by the previous call.
        /// </summary>
        public static Cliente crearCliente(string tipo = "02")
        {


            if (tipo == "01")
            {
                cliente.tipoClienteFE = tipo;
                cliente.tipoContribuyente = 2;
                cliente.razonSocial = "FE general";
                cliente.numeroRUC = "100000001-2-2015";
                cliente.digitoVerificadorRUC = "59";
                // Later assignments win: this branch ends with razonSocial "COMERCIAL MODELO SA",
                // numeroRUC "100000003-2-2016 DV 00" and an empty check digit, so the split below
                // applies.
                cliente.numeroRUC = "1000002-1-100002";
                cliente.digitoVerificadorRUC = "32";
                cliente.digitoVerificadorRUC = "";
                cliente.razonSocial = "COMERCIAL MODELO SA";
                cliente.numeroRUC = "100000003-2-2016 DV 00";
                cliente.direccion = "Av. Balboa";
                cliente.codigoUbicacion = "1-2-3";
                cliente.corregimiento = "Guabito";
                cliente.distrito = "Changuinola";
                cliente.provincia = "Bocas del Toro";
                cliente.telefono1 = "555-0100";


            }
            else if (tipo == "02")
            {
                cliente.tipoClienteFE = tipo;
                cliente.tipoContribuyente = 1;
                cliente.numeroRUC = null;
                cliente.razonSocial = "Consumidor Final";
                cliente.razonSocial = "Persona Ejemplo Prueba";
                cliente.numeroRUC = "8-000-0000";
                cliente.pais = "PA";
            }
            else if (tipo == "03")
            {
                cliente.tipoClienteFE = tipo;
                cliente.tipoContribuyente = 2;
                cliente.razonSocial = "MINISTERIO DE EDUCACION";
                cliente.numeroRUC = "8-NT-1-13656";
                cliente.digitoVerificadorRUC = "43";
                cliente.direccion = "Calle Ernesto Jaén Guardia, Edificio 6525";
                cliente.codigoUbicacion = "8-8-14";
                cliente.corregimiento = "ANCON";
                cliente.distrito = "PANAMÁ";
                cliente.provincia = "PANAMA";
                cliente.telefono1 = "";
            }
            else if (tipo == "04")
            {
                cliente.tipoClienteFE = tipo;
                // Nulls the contributor type and RUC, but direccion, digitoVerificadorRUC and
                // other fields from an earlier call are left as they were.
                cliente.tipoContribuyente = null;
                cliente.numeroRUC = null;
                cliente.razonSocial = "Cliente Extranjero";
                cliente.tipoIdentificacion = "01";
                cliente.nroIdentificacionExtranjero = "123456789";
                cliente.paisExtranjero = "Colombia";
                cliente.pais = "PA";
                
            }

            //automatic split
            if (String.IsNullOrWhiteSpace(cliente.digitoVerificadorRUC) && !String.IsNullOrWhiteSpace(cliente.numeroRUC) && cliente.numeroRUC.ToLower().Contains("dv")){
                // Splits at the first "dv" in any case. For "100000003-2-2016 DV 00" it yields
                // check digit "00" and RUC "100000003-2-2016"; RUCs such as "8-000-0000" contain
                // no "dv" and pass through unchanged.
                cliente.digitoVerificadorRUC = cliente.numeroRUC.Substring(cliente.numeroRUC.ToLower().IndexOf("dv") + 2).Trim();
                cliente.numeroRUC = cliente.numeroRUC.Substring(0, cliente.numeroRUC.ToLower().IndexOf("dv")).Trim();
            }

            return cliente;

        }
    }
}
