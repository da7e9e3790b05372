using Newtonsoft.Json;
using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace SyteNex
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SyteNex.IService")]
    public interface IService
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/Enviar", ReplyAction="http://tempuri.org/IService/EnviarResponse")]
        System.Threading.Tasks.Task<EnviarResponse> EnviarAsync(string tokenEmpresa, string tokenPassword, DocumentoElectronico documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/FoliosRestantes", ReplyAction="http://tempuri.org/IService/FoliosRestantesResponse")]
        System.Threading.Tasks.Task<FoliosRestantesResponse> FoliosRestantesAsync(string tokenEmpresa, string tokenPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DescargaXML", ReplyAction="http://tempuri.org/IService/DescargaXMLResponse")]
        System.Threading.Tasks.Task<DescargaXMLResponse> DescargaXMLAsync(string tokenEmpresa, string tokenPassword, DatosDocumento datosDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DescargaPDF", ReplyAction="http://tempuri.org/IService/DescargaPDFResponse")]
        System.Threading.Tasks.Task<DescargaPDFResponse> DescargaPDFAsync(string tokenEmpresa, string tokenPassword, DatosDocumento datosDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/EnvioCorreo", ReplyAction="http://tempuri.org/IService/EnvioCorreoResponse")]
        System.Threading.Tasks.Task<EnvioCorreoResponse> EnvioCorreoAsync(string tokenEmpresa, string tokenPassword, DatosDocumento datosDocumento, string correo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/RastreoCorreo", ReplyAction="http://tempuri.org/IService/RastreoCorreoResponse")]
        System.Threading.Tasks.Task<RastreoCorreoResponse> RastreoCorreoAsync(string tokenEmpresa, string tokenPassword, string cufe);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/EstadoDocumento", ReplyAction="http://tempuri.org/IService/EstadoDocumentoResponse")]
        System.Threading.Tasks.Task<EstadoDocumentoResponse> EstadoDocumentoAsync(string tokenEmpresa, string tokenPassword, DatosDocumento datosDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/AnulacionDocumento", ReplyAction="http://tempuri.org/IService/AnulacionDocumentoResponse")]
        System.Threading.Tasks.Task<AnulacionDocumentoResponse> AnulacionDocumentoAsync(string tokenEmpresa, string tokenPassword, string motivoAnulacion, DatosDocumento datosDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ConsultarRucDV", ReplyAction="http://tempuri.org/IService/ConsultarRucDVResponse")]
        System.Threading.Tasks.Task<ConsultarRucDVResponse> ConsultarRucDVAsync(consultarRucDVRequest consultarRucDVRequest);
    }
}
