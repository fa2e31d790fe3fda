/*
 * Client proxy for a SOAP service with a single operation, Consulta, which sends one string and
 * returns one string. The constructor sets a default endpoint that callers can replace through Url
 * before calling. Consulta blocks until the reply arrives. BeginConsulta starts the same call
 * without blocking, and its IAsyncResult must later go to EndConsulta to get the reply or the
 * call's exception.
 */
#pragma warning disable 1591

namespace Kiosco590.ConsultaSimple {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ConsultaSimpleSoap", Namespace="http://service.example/")]
    public class ConsultaSimple : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public ConsultaSimple() {
            // This is only the default; assigning Url on the instance targets another server.
            this.Url = "http://192.168.100.252:7008/ServidorKiosco/ConsultaSimple.asmx";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/Consulta", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Consulta(string mensaje) {
            // The first element of the returned array is the service's string reply.
            object[] results = this.Invoke("Consulta", new object[] {
                        mensaje});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginConsulta(string mensaje, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Consulta", new object[] {
                        mensaje}, callback, asyncState);
        }
        
        public string EndConsulta(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}

#pragma warning restore 1591
