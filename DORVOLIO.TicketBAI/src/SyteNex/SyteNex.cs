namespace SyteNex {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="infoEntrega", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0"
    )]
    public class infoEntrega : object {
        
        private string tipoRucEntregaField;
        
        private string numeroRucEntregaField;
        
        private string digitoVerifRucEntregaField;
        
        private string razonSocialEntregaField;
        
        private string direccionEntregaField;
        
        private string codigoUbicacionEntregaField;
        
        private string provinciaEntregaField;
        
        private string distritoEntregaField;
        
        private string corregimientoEntregaField;
        
        private string telefonoEntregaField;
        
        private string telefonoEntregaAltField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tipoRucEntrega {
            get {
                return this.tipoRucEntregaField;
            }
            set {
                this.tipoRucEntregaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string numeroRucEntrega {
            get {
                return this.numeroRucEntregaField;
            }
            set {
                this.numeroRucEntregaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string digitoVerifRucEntrega {
            get {
                return this.digitoVerifRucEntregaField;
            }
            set {
                this.digitoVerifRucEntregaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string razonSocialEntrega {
            get {
                return this.razonSocialEntregaField;
            }
            set {
                this.razonSocialEntregaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string direccionEntrega {
            get {
                return this.direccionEntregaField;
            }
            set {
                this.direccionEntregaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string codigoUbicacionEntrega {
            get {
                return this.codigoUbicacionEntregaField;
            }
            set {
                this.codigoUbicacionEntregaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string provinciaEntrega {
            get {
                return this.provinciaEntregaField;
            }
            set {
                this.provinciaEntregaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string distritoEntrega {
            get {
                return this.distritoEntregaField;
            }
            set {
                this.distritoEntregaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string corregimientoEntrega {
            get {
                return this.corregimientoEntregaField;
            }
            set {
                this.corregimientoEntregaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string telefonoEntrega {
            get {
                return this.telefonoEntregaField;
            }
            set {
                this.telefonoEntregaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string telefonoEntregaAlt {
            get {
                return this.telefonoEntregaAltField;
            }
            set {
                this.telefonoEntregaAltField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="cliente", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0"
    )]
    public class Cliente : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tipoClienteFE { get; set; } = "02";
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> tipoContribuyente { get; set; } = 1;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string numeroRUC { get; set; } = "0-0-0";
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string digitoVerificadorRUC { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string razonSocial { get; set; } = "Consumidor Final";
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string direccion { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string codigoUbicacion { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string provincia { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string distrito { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string corregimiento { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string tipoIdentificacion { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string nroIdentificacionExtranjero { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string paisExtranjero { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string telefono1 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public string telefono2 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public string telefono3 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public string correoElectronico1 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public string correoElectronico2 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public string correoElectronico3 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public string pais { get; set; } = "PA";
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public string paisOtro { get; set; } = "";
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="datosFacturaExportacion", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0"
    )]
    public class datosFacturaExportacion : object {
        
        private string condicionesEntregaField;
        
        private string monedaOperExportacionField;
        
        private string monedaOperExportacionNonDefField;
        
        private string tipoDeCambioField;
        
        private string montoMonedaExtranjeraField;
        
        private string puertoEmbarqueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string condicionesEntrega {
            get {
                return this.condicionesEntregaField;
            }
            set {
                this.condicionesEntregaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string monedaOperExportacion {
            get {
                return this.monedaOperExportacionField;
            }
            set {
                this.monedaOperExportacionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string monedaOperExportacionNonDef {
            get {
                return this.monedaOperExportacionNonDefField;
            }
            set {
                this.monedaOperExportacionNonDefField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tipoDeCambio {
            get {
                return this.tipoDeCambioField;
            }
            set {
                this.tipoDeCambioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string montoMonedaExtranjera {
            get {
                return this.montoMonedaExtranjeraField;
            }
            set {
                this.montoMonedaExtranjeraField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string puertoEmbarque {
            get {
                return this.puertoEmbarqueField;
            }
            set {
                this.puertoEmbarqueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="docFiscalReferenciado", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0"
    )]
    public class docFiscalReferenciado : object {
        
        private string fechaEmisionDocFiscalReferenciadoField;
        
        private string cufeFEReferenciadaField;
        
        private string nroFacturaPapelField;
        
        private string nroFacturaImpFiscalField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fechaEmisionDocFiscalReferenciado {
            get {
                return this.fechaEmisionDocFiscalReferenciadoField;
            }
            set {
                this.fechaEmisionDocFiscalReferenciadoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string cufeFEReferenciada {
            get {
                return this.cufeFEReferenciadaField;
            }
            set {
                this.cufeFEReferenciadaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string nroFacturaPapel {
            get {
                return this.nroFacturaPapelField;
            }
            set {
                this.nroFacturaPapelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string nroFacturaImpFiscal {
            get {
                return this.nroFacturaImpFiscalField;
            }
            set {
                this.nroFacturaImpFiscalField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AutorizadoDescargaFEyEventos", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0"
    )]
    public class AutorizadoDescargaFEyEventos : object {
        
        private string tipoContribuyenteField;
        
        private string rucReceptorField;
        
        private string digitoVerifRucReceptorField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tipoContribuyente {
            get {
                return this.tipoContribuyenteField;
            }
            set {
                this.tipoContribuyenteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string rucReceptor {
            get {
                return this.rucReceptorField;
            }
            set {
                this.rucReceptorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string digitoVerifRucReceptor {
            get {
                return this.digitoVerifRucReceptorField;
            }
            set {
                this.digitoVerifRucReceptorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Item", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0"
    )]
    public class Item : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string descripcion { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string codigo { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string unidadMedida { get; set; } = "und";
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string cantidad { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string fechaFabricacion { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string fechaCaducidad { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string codigoCPBSAbrev { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string codigoCPBS { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string unidadMedidaCPBS { get; set; } = "";
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string infoItem { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string precioUnitario { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string precioUnitarioDescuento { get; set; } = "0.00";
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string precioItem { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string precioAcarreo { get; set; } = "0.00";
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public string precioSeguro { get; set; } = "0.00";
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public string valorTotal { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public string codigoGTIN { get; set; } = "0";
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public string cantGTINCom { get; set; } = "0.00";
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public string codigoGTINInv { get; set; } = "0";
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public string cantGTINComInv { get; set; } = "0.00";
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public string tasaITBMS { get; set; } = "01";
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public string valorITBMS { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public string tasaISC { get; set; } = "0.00";
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public string valorISC { get; set; } = "0.00";
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public listaItemOTI listaItemOTI { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=25)]
        public Vehiculo vehiculo { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public medicina medicina { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=27)]
        public pedidoComercialItem pedidoComercialItem { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="vehiculo", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0"
    )]
    public class Vehiculo : object {
        
        private string modalidadOperacionVentaField;
        
        private string modalidadOperacionVentaNoDefField;
        
        private string chasisField;
        
        private string codigoColorField;
        
        private string colorNombreField;
        
        private string potenciaMotorField;
        
        private string capacidadMotorField;
        
        private string pesoNetoField;
        
        private string pesoBrutoField;
        
        private string tipoCombustibleField;
        
        private string tipoCombustibleNoDefField;
        
        private string numeroMotorField;
        
        private string capacidadTraccionField;
        
        private string distanciaEjesField;
        
        private string anoModeloField;
        
        private string anoFabricacionField;
        
        private string tipoPinturaField;
        
        private string tipoPinturaNodefField;
        
        private string tipoVehiculoField;
        
        private string usoVehiculoField;
        
        private string condicionVehiculoField;
        
        private string capacidadPasajerosField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string modalidadOperacionVenta {
            get {
                return this.modalidadOperacionVentaField;
            }
            set {
                this.modalidadOperacionVentaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string modalidadOperacionVentaNoDef {
            get {
                return this.modalidadOperacionVentaNoDefField;
            }
            set {
                this.modalidadOperacionVentaNoDefField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string chasis {
            get {
                return this.chasisField;
            }
            set {
                this.chasisField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string codigoColor {
            get {
                return this.codigoColorField;
            }
            set {
                this.codigoColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string colorNombre {
            get {
                return this.colorNombreField;
            }
            set {
                this.colorNombreField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string potenciaMotor {
            get {
                return this.potenciaMotorField;
            }
            set {
                this.potenciaMotorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string capacidadMotor {
            get {
                return this.capacidadMotorField;
            }
            set {
                this.capacidadMotorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string pesoNeto {
            get {
                return this.pesoNetoField;
            }
            set {
                this.pesoNetoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string pesoBruto {
            get {
                return this.pesoBrutoField;
            }
            set {
                this.pesoBrutoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string tipoCombustible {
            get {
                return this.tipoCombustibleField;
            }
            set {
                this.tipoCombustibleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string tipoCombustibleNoDef {
            get {
                return this.tipoCombustibleNoDefField;
            }
            set {
                this.tipoCombustibleNoDefField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string numeroMotor {
            get {
                return this.numeroMotorField;
            }
            set {
                this.numeroMotorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string capacidadTraccion {
            get {
                return this.capacidadTraccionField;
            }
            set {
                this.capacidadTraccionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string distanciaEjes {
            get {
                return this.distanciaEjesField;
            }
            set {
                this.distanciaEjesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public string anoModelo {
            get {
                return this.anoModeloField;
            }
            set {
                this.anoModeloField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public string anoFabricacion {
            get {
                return this.anoFabricacionField;
            }
            set {
                this.anoFabricacionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public string tipoPintura {
            get {
                return this.tipoPinturaField;
            }
            set {
                this.tipoPinturaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public string tipoPinturaNodef {
            get {
                return this.tipoPinturaNodefField;
            }
            set {
                this.tipoPinturaNodefField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public string tipoVehiculo {
            get {
                return this.tipoVehiculoField;
            }
            set {
                this.tipoVehiculoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public string usoVehiculo {
            get {
                return this.usoVehiculoField;
            }
            set {
                this.usoVehiculoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public string condicionVehiculo {
            get {
                return this.condicionVehiculoField;
            }
            set {
                this.condicionVehiculoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public string capacidadPasajeros {
            get {
                return this.capacidadPasajerosField;
            }
            set {
                this.capacidadPasajerosField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="medicina", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0"
    )]
    public class medicina : object {
        
        private string nroLoteField;
        
        private string cantProductosLoteField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string nroLote {
            get {
                return this.nroLoteField;
            }
            set {
                this.nroLoteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string cantProductosLote {
            get {
                return this.cantProductosLoteField;
            }
            set {
                this.cantProductosLoteField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="pedidoComercialItem", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0"
    )]
    public class pedidoComercialItem : object {
        
        private string nroPedidoCompraItemField;
        
        private string nroItemField;
        
        private string infoItemField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string nroPedidoCompraItem {
            get {
                return this.nroPedidoCompraItemField;
            }
            set {
                this.nroPedidoCompraItemField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string nroItem {
            get {
                return this.nroItemField;
            }
            set {
                this.nroItemField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string infoItem {
            get {
                return this.infoItemField;
            }
            set {
                this.infoItemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Oti", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0"
    )]
    public class Oti : object {
        
        private string tasaOTIField;
        
        private string valorTasaField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tasaOTI {
            get {
                return this.tasaOTIField;
            }
            set {
                this.tasaOTIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string valorTasa {
            get {
                return this.valorTasaField;
            }
            set {
                this.valorTasaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="retencion", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0"
    )]
    public class Retencion : object {
        
        private string codigoRetencionField;
        
        private string montoRetencionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string codigoRetencion {
            get {
                return this.codigoRetencionField;
            }
            set {
                this.codigoRetencionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string montoRetencion {
            get {
                return this.montoRetencionField;
            }
            set {
                this.montoRetencionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DescuentoBonificacion", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0"
    )]
    public class DescuentoBonificacion : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string descDescuento { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string montoDescuento { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FormaPago", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0"
    )]
    public class FormaPago : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string formaPagoFact { get; set; } = "02";
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string descFormaPago { get; set; } = "";
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string valorCuotaPagada { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="pagoPlazo", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0"
    )]
    public class pagoPlazo : object {
        
        private string fechaVenceCuotaField;
        
        private string valorCuotaField;
        
        private string infoPagoCuotaField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fechaVenceCuota {
            get {
                return this.fechaVenceCuotaField;
            }
            set {
                this.fechaVenceCuotaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string valorCuota {
            get {
                return this.valorCuotaField;
            }
            set {
                this.valorCuotaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string infoPagoCuota {
            get {
                return this.infoPagoCuotaField;
            }
            set {
                this.infoPagoCuotaField = value;
            }
        }
    }
}
