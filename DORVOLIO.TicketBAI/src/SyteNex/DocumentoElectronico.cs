using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SyteNex
{
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DocumentoElectronico", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class DocumentoElectronico
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string codigoSucursalEmisor { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tipoSucursal { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public datosTransaccion datosTransaccion { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public listaItems listaItems { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
        public totalesSubTotales totalesSubTotales { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
        public pedidoComercialGlobal pedidoComercialGlobal { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
        public infoLogistica infoLogistica { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 7)]
        public infoEntrega infoEntrega { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 8)]
        public usoPosterior usoPosterior { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 9)]
        public listaExtras listaExtras { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 10)]
        public string serialDispositivo { get; set; }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "datosTransaccion", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class datosTransaccion
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tipoEmision { get; set; } = "01";

        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public string fechaInicioContingencia { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public string motivoContingencia { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public string tipoDocumento
        {
            get { return $"0{(int)Tipo}"; }
            set { Tipo = (TipoDocumento)Enum.Parse(typeof(TipoDocumento), value); }
        }

        [XmlIgnore]
        public TipoDocumento Tipo { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
        public string numeroDocumentoFiscal { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
        public string puntoFacturacionFiscal { get; set; } = "001";

        [System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
        public string fechaEmision { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 7)]
        public string fechaSalida { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 8)]
        public string naturalezaOperacion { get; set; } = "01";

        [System.Runtime.Serialization.DataMemberAttribute(Order = 9)]
        public int tipoOperacion { get; set; } = 1;

        [System.Runtime.Serialization.DataMemberAttribute(Order = 10)]
        public int destinoOperacion { get; set; } = 1;

        [System.Runtime.Serialization.DataMemberAttribute(Order = 11)]
        public int formatoCAFE { get; set; } = 1;

        [System.Runtime.Serialization.DataMemberAttribute(Order = 12)]
        public int entregaCAFE { get; set; } = 1;

        [System.Runtime.Serialization.DataMemberAttribute(Order = 13)]
        public int envioContenedor { get; set; } = 1;

        [System.Runtime.Serialization.DataMemberAttribute(Order = 14)]
        public int procesoGeneracion { get; set; } = 1;

        [System.Runtime.Serialization.DataMemberAttribute(Order = 15)]
        public int tipoVenta { get; set; } = 1;

        [System.Runtime.Serialization.DataMemberAttribute(Order = 16)]
        public string informacionInteres { get; set; } = "Prueba de Información de interés";

        [System.Runtime.Serialization.DataMemberAttribute(Order = 17)]
        public Cliente cliente { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 18)]
        public datosFacturaExportacion datosFacturaExportacion { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 19)]
        public listaDocsFiscalReferenciados listaDocsFiscalReferenciados { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 20)]
        public listaAutorizadosDescargaFEyEventos listaAutorizadosDescargaFEyEventos { get; set; }

        public enum TipoDocumento
        {
            Normal = 0,
            Factura = 1,
            Importación = 2,
            Exportación = 3,
            NotadeCrédito = 4,
            NotaDebito = 5,
            NotadeCréditoGenerica = 6,
            NotaDebitoGenerica = 7,
            FacturaZonaFranca = 8,
            FacturaReembolso = 9
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "totalesSubTotales", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class totalesSubTotales
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string totalPrecioNeto { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public string totalITBMS { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public string totalISC { get; set; } = "0.00";

        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public string totalMontoGravado { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
        public string totalDescuento { get; set; } = "";

        [System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
        public string totalAcarreoCobrado { get; set; } = "";

        [System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
        public string valorSeguroCobrado { get; set; } = "";

        [System.Runtime.Serialization.DataMemberAttribute(Order = 7)]
        public string totalFactura { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 8)]
        public string totalValorRecibido { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 9)]
        public string vuelto { get; set; } = "0.00";

        [System.Runtime.Serialization.DataMemberAttribute(Order = 10)]
        public int tiempoPago { get; set; } = 1;

        [System.Runtime.Serialization.DataMemberAttribute(Order = 11)]
        public int nroItems { get; set; } = 1;

        [System.Runtime.Serialization.DataMemberAttribute(Order = 12)]
        public string totalTodosItems { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 13)]
        public listaDescBonificacion listaDescBonificacion { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 14)]
        public listaFormaPago listaFormaPago { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 15)]
        public Retencion retencion { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 16)]
        public listaPagoPlazo listaPagoPlazo { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 17)]
        public listaTotalOTI listaTotalOTI { get; set; }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "pedidoComercialGlobal", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class pedidoComercialGlobal
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string nroPedidoCompraGlobal { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public listaNumeroAceptacion listaNroAceptacion { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public string codigoReceptor { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public string codigoSistemaEmisor { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
        public string infoPedido { get; set; }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "infoLogistica", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class infoLogistica
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string nroVolumenes { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string pesoCarga { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string unidadPesoTotal { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public string licVehiculoCarga { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
        public string razonSocialTransportista { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
        public string tipoRucTransportista { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
        public string rucTransportista { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 7)]
        public string digitoVerifRucTransportista { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 8)]
        public string infoLogisticaEmisor { get; set; }
    }
}
