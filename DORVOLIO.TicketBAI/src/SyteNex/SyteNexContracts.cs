/*
 * Declares the data-contract types that DataContractSerializer uses for the messages of a remote
 * electronic-document service. They are collection types that rename their list and item elements,
 * contracts without members, and reply classes that share a codigo field through RespuestaBase.
 * Every contract uses the same namespace, which must match the service's exactly or the serializer
 * will not recognize the elements.
 */
namespace SyteNex
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    // The lists and replies that IService and the documents name (Services.ObjComprobante.v1_0 contract).
    [CollectionDataContract(Name = "listaItems", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0", ItemName = "Item")]
    public class listaItems : List<Item> { }

    /// <summary>
    /// Serializes as a listaFormaPago element with one FormaPago element per entry; the other
    /// collection types follow the same Name/ItemName scheme.
    /// </summary>
    [CollectionDataContract(Name = "listaFormaPago", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0", ItemName = "FormaPago")]
    public class listaFormaPago : List<FormaPago> { }

    /// <summary>
    /// The element names on the wire are the attribute strings, here "Oti" for items, so their case
    /// must stay exactly as written.
    /// </summary>
    [CollectionDataContract(Name = "listaItemOTI", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0", ItemName = "Oti")]
    public class listaItemOTI : List<Oti> { }

    [CollectionDataContract(Name = "listaDescBonificacion", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0", ItemName = "DescuentoBonificacion")]
    public class listaDescBonificacion : List<DescuentoBonificacion> { }

    [CollectionDataContract(Name = "listaPagoPlazo", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0", ItemName = "pagoPlazo")]
    public class listaPagoPlazo : List<pagoPlazo> { }

    [CollectionDataContract(Name = "listaDocsFiscalReferenciados", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0", ItemName = "docFiscalReferenciado")]
    public class listaDocsFiscalReferenciados : List<docFiscalReferenciado> { }

    [CollectionDataContract(Name = "listaAutorizadosDescargaFEyEventos", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0", ItemName = "AutorizadoDescargaFEyEventos")]
    public class listaAutorizadosDescargaFEyEventos : List<AutorizadoDescargaFEyEventos> { }

    /// <summary>
    /// Entries are plain strings, each written as an nroAceptacion element.
    /// </summary>
    [CollectionDataContract(Name = "listaNumeroAceptacion", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0", ItemName = "nroAceptacion")]
    public class listaNumeroAceptacion : List<string> { }

    [CollectionDataContract(Name = "listaTotalOTI", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0", ItemName = "totalOTI")]
    public class listaTotalOTI : List<totalOTI> { }

    /// <summary>
    /// Also plain strings, each written as an extra element.
    /// </summary>
    [CollectionDataContract(Name = "listaExtras", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0", ItemName = "extra")]
    public class listaExtras : List<string> { }

    /// <summary>
    /// A contract with no data members is written as an empty element, and when reading, any child
    /// elements are skipped.
    /// </summary>
    [DataContract(Name = "totalOTI", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class totalOTI { }

    [DataContract(Name = "usoPosterior", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class usoPosterior { }

    [DataContract(Name = "DatosDocumento", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class DatosDocumento { }

    /// <summary>
    /// Names are matched case-sensitively; this request keeps a lowercase first letter while its
    /// reply, ConsultarRucDVResponse, is capitalized.
    /// </summary>
    [DataContract(Name = "consultarRucDVRequest", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class consultarRucDVRequest { }

    /// <summary>Reply fields every operation of the service returns.</summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class RespuestaBase
    {
        /// <summary>
        /// The contract gives no Name, so the type is named RespuestaBase, and the member takes the
        /// property name codigo; every reply below inherits it.
        /// </summary>
        [DataMember] public string codigo { get; set; }
    }

    /// <summary>
    /// Base-class members come first in the serialized order, so codigo precedes qr.
    /// </summary>
    [DataContract(Name = "EnviarResponse", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class EnviarResponse : RespuestaBase
    {
        /// <summary>
        /// Order = 1 places qr after any member of this class without an Order; the serializer
        /// expects members in this sequence when reading.
        /// </summary>
        [DataMember(Order = 1)] public string qr { get; set; }
    }

    /// <summary>
    /// Like the replies that follow, this adds no members of its own, so only codigo is bound from
    /// it.
    /// </summary>
    [DataContract(Name = "FoliosRestantesResponse", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class FoliosRestantesResponse : RespuestaBase { }

    [DataContract(Name = "DescargaXMLResponse", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class DescargaXMLResponse : RespuestaBase { }

    [DataContract(Name = "DescargaPDFResponse", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class DescargaPDFResponse : RespuestaBase { }

    [DataContract(Name = "EnvioCorreoResponse", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class EnvioCorreoResponse : RespuestaBase { }

    [DataContract(Name = "RastreoCorreoResponse", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class RastreoCorreoResponse : RespuestaBase { }

    [DataContract(Name = "EstadoDocumentoResponse", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class EstadoDocumentoResponse : RespuestaBase { }

    [DataContract(Name = "AnulacionDocumentoResponse", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class AnulacionDocumentoResponse : RespuestaBase { }

    /// <summary>
    /// Pairs with the lowercase consultarRucDVRequest above; only the inherited codigo is bound.
    /// </summary>
    [DataContract(Name = "ConsultarRucDVResponse", Namespace = "http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class ConsultarRucDVResponse : RespuestaBase { }
}
