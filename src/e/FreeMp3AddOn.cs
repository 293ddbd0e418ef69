namespace alleTia.e
{
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// Cliente SOAP del servicio web de alleTia (versiones, descargas y registro), con la forma
    /// que genera una referencia web. La dirección sale de la configuración.
    /// </summary>
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "FreeMp3AddOnSoap", Namespace = "http://tempuri.org/")]
    public partial class FreeMp3AddOn : SoapHttpClientProtocol
    {
        public FreeMp3AddOn()
        {
            this.Url = alleTia.Properties.Settings.Default.alleTia_e_FreeMp3AddOn;
        }

        /// <summary>
        /// Devuelve "id|version|fecha|urlGratis|urlComercial", o "pirata" si la clave fue dada de baja.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/getVersionAlleTia", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string getVersionAlleTia(string clave)
        {
            object[] results = this.Invoke("getVersionAlleTia", new object[] { clave });
            return ((string)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/esUsuario", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool esUsuario(string mail)
        {
            object[] results = this.Invoke("esUsuario", new object[] { mail });
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Registra la descarga y devuelve el id de la versión descargada.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/registrarDescarga", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public long registrarDescarga(string mail, bool esGratis)
        {
            object[] results = this.Invoke("registrarDescarga", new object[] { mail, esGratis });
            return ((long)(results[0]));
        }

        /// <summary>
        /// Devuelve el mail si el registro fue aceptado; si no, el mensaje del servidor.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/registrarAlleTia", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string registrarAlleTia(string mail, string serial)
        {
            object[] results = this.Invoke("registrarAlleTia", new object[] { mail, serial });
            return ((string)(results[0]));
        }
    }
}
