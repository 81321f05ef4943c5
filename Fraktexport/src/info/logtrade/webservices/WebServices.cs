namespace Fraktexport.info.logtrade.webservices {
    using System;
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using log4net;
    using System.Text;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.ComponentModel.Design;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServicesSoap", Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public class WebServices : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private System.Threading.SendOrPostCallback CreateShipmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateShipmentExOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateShipmentTestOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeShipmentStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback BookShipmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShipmentStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShipmentStatusExOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintShipmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPriceQuoteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTimeTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAgentAddressesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLicensedForwardersAndProductsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllowableShipmentServicesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllowablePackageTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllowableTermsOfDeliveryCodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrintQueueIdsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShipmentTemplatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSenderAddressTemplatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRecipientAddressTemplatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateOrUpdateUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogtradeAdviceOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public bool EnableSoapLogging => Fraktexport.Models.GeneralAppSettings.Instance.SoapLoggingEnabled;

        public log4net.ILog SoapLogger => LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        
        protected override WebRequest GetWebRequest(Uri uri)
        {
            var req = base.GetWebRequest(uri);            // WebReferences gives WebRequest
            if (!EnableSoapLogging) return req;

            if (req is HttpWebRequest http)
                return new LoggingHttpWebRequest(http, Log);

            return req; // no logging for non-HTTP schemes
        }

        protected override WebResponse GetWebResponse(WebRequest request)
        {
            try
            {
                var resp = base.GetWebResponse(request);
                if (!EnableSoapLogging) return resp;

                if (resp is HttpWebResponse http)
                    return new LoggingHttpWebResponse(http, Log, "SOAP RESPONSE");

                return resp;
            }
            catch (WebException ex)
            {
                if (EnableSoapLogging && ex.Response is HttpWebResponse errHttp)
                {
                    try { _ = new LoggingHttpWebResponse(errHttp, Log, "SOAP FAULT RESPONSE"); } catch { }
                }
                throw;
            }
        }

        private log4net.ILog GetLogger() => SoapLogger ?? LogManager.GetLogger(typeof(WebServices));

        private void Log(string text)
        {
            try { GetLogger().Debug(RedactSensitiveInfo(text)); } catch { /* never throw from logger */ }
        }

        public string[] RedactXmlElementNames { get; set; } = new[]
        {
            "Password", "Token", "ApiKey", "Authorization", "LicenseNumber"
        };

        private string RedactSensitiveInfo(string xml)
        {
            if (string.IsNullOrEmpty(xml) || RedactXmlElementNames == null || RedactXmlElementNames.Length == 0)
                return xml;

            try
            {
                foreach (var name in RedactXmlElementNames.Where(n => !string.IsNullOrWhiteSpace(n)))
                    xml = RedactElement(xml, name.Trim());
            }
            catch
            {
                // Never break logging due to redaction issues
            }

            return xml;
        }

        /// <summary>
        /// Replaces the inner text of each element whose local name matches <paramref name="localName"/>
        /// (namespace prefix ignored), e.g. matches &lt;Password&gt;, &lt;ns:Password&gt;, &lt;Password attr="x"&gt;.
        /// </summary>
        private static string RedactElement(string xml, string localName)
        {
            var sb = new StringBuilder(xml.Length);
            int pos = 0;

            while (pos < xml.Length)
            {
                int lt = xml.IndexOf('<', pos);
                if (lt < 0) { sb.Append(xml, pos, xml.Length - pos); break; }

                // Copy up to '<'
                sb.Append(xml, pos, lt - pos);

                int gt = xml.IndexOf('>', lt + 1);
                if (gt < 0) { sb.Append(xml, lt, xml.Length - lt); break; }

                string tag = xml.Substring(lt + 1, gt - (lt + 1)); // inside <>

                // Skip closing tags
                if (tag.StartsWith("/", StringComparison.Ordinal))
                {
                    sb.Append(xml, lt, gt - lt + 1);
                    pos = gt + 1;
                    continue;
                }

                // Get the element name up to first whitespace
                int ws = tag.IndexOfAny(new[] { ' ', '\t', '\r', '\n' });
                string rawName = ws >= 0 ? tag.Substring(0, ws) : tag;

                // Self-closing: nothing to redact; copy and advance
                if (tag.EndsWith("/", StringComparison.Ordinal))
                {
                    sb.Append(xml, lt, gt - lt + 1);
                    pos = gt + 1;
                    continue;
                }

                // Compare local name (ignore prefix)
                int colon = rawName.IndexOf(':');
                string local = colon >= 0 ? rawName.Substring(colon + 1) : rawName;

                if (!local.Equals(localName, StringComparison.OrdinalIgnoreCase))
                {
                    // Not our element; copy open tag and continue
                    sb.Append(xml, lt, gt - lt + 1);
                    pos = gt + 1;
                    continue;
                }

                // We have the target open tag. Copy it.
                sb.Append(xml, lt, gt - lt + 1);

                // Find the closing tag </...>
                int close = xml.IndexOf("</", gt + 1, StringComparison.Ordinal);
                if (close < 0) { sb.Append(xml, gt + 1, xml.Length - (gt + 1)); break; }

                // Replace inner text
                sb.Append("***");

                // Append the closing tag as-is, and advance
                int closeGt = xml.IndexOf('>', close + 2);
                if (closeGt < 0) { sb.Append(xml, close, xml.Length - close); break; }
                sb.Append(xml, close, closeGt - close + 1);
                pos = closeGt + 1;
            }

            return sb.ToString();
        }

        // Helper to decode text using Content-Type charset
        private static string TryDecode(byte[] bytes, string contentType)
        {
            try
            {
                string charset = "utf-8";
                if (!string.IsNullOrWhiteSpace(contentType))
                {
                    // e.g. "text/xml; charset=utf-8"
                    foreach (var part in contentType.Split(';'))
                    {
                        var p = part.Trim();
                        if (p.StartsWith("charset=", StringComparison.OrdinalIgnoreCase))
                            charset = p.Substring("charset=".Length).Trim();
                    }
                }
                return Encoding.GetEncoding(charset).GetString(bytes);
            }
            catch { return Encoding.UTF8.GetString(bytes); }
        }
        /// <remarks/>
        public WebServices() {
            this.Url = Fraktexport.Models.GeneralAppSettings.Instance.LogTradeDistrURL;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event CreateShipmentCompletedEventHandler CreateShipmentCompleted;
        
        /// <remarks/>
        public event CreateShipmentExCompletedEventHandler CreateShipmentExCompleted;
        
        /// <remarks/>
        public event CreateShipmentTestCompletedEventHandler CreateShipmentTestCompleted;
        
        /// <remarks/>
        public event ChangeShipmentStatusCompletedEventHandler ChangeShipmentStatusCompleted;
        
        /// <remarks/>
        public event BookShipmentsCompletedEventHandler BookShipmentsCompleted;
        
        /// <remarks/>
        public event GetShipmentStatusCompletedEventHandler GetShipmentStatusCompleted;
        
        /// <remarks/>
        public event GetShipmentStatusExCompletedEventHandler GetShipmentStatusExCompleted;
        
        /// <remarks/>
        public event PrintShipmentsCompletedEventHandler PrintShipmentsCompleted;
        
        /// <remarks/>
        public event GetPriceQuoteCompletedEventHandler GetPriceQuoteCompleted;
        
        /// <remarks/>
        public event GetTimeTableCompletedEventHandler GetTimeTableCompleted;
        
        /// <remarks/>
        public event GetAgentAddressesCompletedEventHandler GetAgentAddressesCompleted;
        
        /// <remarks/>
        public event GetLicensedForwardersAndProductsCompletedEventHandler GetLicensedForwardersAndProductsCompleted;
        
        /// <remarks/>
        public event GetAllowableShipmentServicesCompletedEventHandler GetAllowableShipmentServicesCompleted;
        
        /// <remarks/>
        public event GetAllowablePackageTypesCompletedEventHandler GetAllowablePackageTypesCompleted;
        
        /// <remarks/>
        public event GetAllowableTermsOfDeliveryCodesCompletedEventHandler GetAllowableTermsOfDeliveryCodesCompleted;
        
        /// <remarks/>
        public event GetPrintQueueIdsCompletedEventHandler GetPrintQueueIdsCompleted;
        
        /// <remarks/>
        public event GetShipmentTemplatesCompletedEventHandler GetShipmentTemplatesCompleted;
        
        /// <remarks/>
        public event GetSenderAddressTemplatesCompletedEventHandler GetSenderAddressTemplatesCompleted;
        
        /// <remarks/>
        public event GetRecipientAddressTemplatesCompletedEventHandler GetRecipientAddressTemplatesCompleted;
        
        /// <remarks/>
        public event CreateOrUpdateUserCompletedEventHandler CreateOrUpdateUserCompleted;
        
        /// <remarks/>
        public event LogtradeAdviceCompletedEventHandler LogtradeAdviceCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/CreateShipment", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CreateShipmentResponse CreateShipment(Authorization authorization, ShipmentCommandEnum command, ShipmentActionEnum action, Shipment shipment) {
            object[] results = this.Invoke("CreateShipment", new object[] {
                        authorization,
                        command,
                        action,
                        shipment});
            return ((CreateShipmentResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CreateShipmentAsync(Authorization authorization, ShipmentCommandEnum command, ShipmentActionEnum action, Shipment shipment) {
            this.CreateShipmentAsync(authorization, command, action, shipment, null);
        }
        
        /// <remarks/>
        public void CreateShipmentAsync(Authorization authorization, ShipmentCommandEnum command, ShipmentActionEnum action, Shipment shipment, object userState) {
            if ((this.CreateShipmentOperationCompleted == null)) {
                this.CreateShipmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateShipmentOperationCompleted);
            }
            this.InvokeAsync("CreateShipment", new object[] {
                        authorization,
                        command,
                        action,
                        shipment}, this.CreateShipmentOperationCompleted, userState);
        }
        
        private void OnCreateShipmentOperationCompleted(object arg) {
            if ((this.CreateShipmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateShipmentCompleted(this, new CreateShipmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/CreateShipmentEx", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CreateShipmentExResponse CreateShipmentEx(Authorization authorization, ShipmentCommandEnum command, ShipmentActionEnum action, Shipment shipment) {
            object[] results = this.Invoke("CreateShipmentEx", new object[] {
                        authorization,
                        command,
                        action,
                        shipment});
            return ((CreateShipmentExResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CreateShipmentExAsync(Authorization authorization, ShipmentCommandEnum command, ShipmentActionEnum action, Shipment shipment) {
            this.CreateShipmentExAsync(authorization, command, action, shipment, null);
        }
        
        /// <remarks/>
        public void CreateShipmentExAsync(Authorization authorization, ShipmentCommandEnum command, ShipmentActionEnum action, Shipment shipment, object userState) {
            if ((this.CreateShipmentExOperationCompleted == null)) {
                this.CreateShipmentExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateShipmentExOperationCompleted);
            }
            this.InvokeAsync("CreateShipmentEx", new object[] {
                        authorization,
                        command,
                        action,
                        shipment}, this.CreateShipmentExOperationCompleted, userState);
        }
        
        private void OnCreateShipmentExOperationCompleted(object arg) {
            if ((this.CreateShipmentExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateShipmentExCompleted(this, new CreateShipmentExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/CreateShipmentTest", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CreateShipmentTestResponse CreateShipmentTest(Authorization authorization, ShipmentCommandEnum command, ShipmentActionEnum action, Shipment shipment) {
            object[] results = this.Invoke("CreateShipmentTest", new object[] {
                        authorization,
                        command,
                        action,
                        shipment});
            return ((CreateShipmentTestResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CreateShipmentTestAsync(Authorization authorization, ShipmentCommandEnum command, ShipmentActionEnum action, Shipment shipment) {
            this.CreateShipmentTestAsync(authorization, command, action, shipment, null);
        }
        
        /// <remarks/>
        public void CreateShipmentTestAsync(Authorization authorization, ShipmentCommandEnum command, ShipmentActionEnum action, Shipment shipment, object userState) {
            if ((this.CreateShipmentTestOperationCompleted == null)) {
                this.CreateShipmentTestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateShipmentTestOperationCompleted);
            }
            this.InvokeAsync("CreateShipmentTest", new object[] {
                        authorization,
                        command,
                        action,
                        shipment}, this.CreateShipmentTestOperationCompleted, userState);
        }
        
        private void OnCreateShipmentTestOperationCompleted(object arg) {
            if ((this.CreateShipmentTestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateShipmentTestCompleted(this, new CreateShipmentTestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/ChangeShipmentStatus", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ShipmentStatusResponse ChangeShipmentStatus(Authorization authorization, ChangeShipmentStatusEnum command, ShipmentsSelectionCriteria criteria) {
            object[] results = this.Invoke("ChangeShipmentStatus", new object[] {
                        authorization,
                        command,
                        criteria});
            return ((ShipmentStatusResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ChangeShipmentStatusAsync(Authorization authorization, ChangeShipmentStatusEnum command, ShipmentsSelectionCriteria criteria) {
            this.ChangeShipmentStatusAsync(authorization, command, criteria, null);
        }
        
        /// <remarks/>
        public void ChangeShipmentStatusAsync(Authorization authorization, ChangeShipmentStatusEnum command, ShipmentsSelectionCriteria criteria, object userState) {
            if ((this.ChangeShipmentStatusOperationCompleted == null)) {
                this.ChangeShipmentStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangeShipmentStatusOperationCompleted);
            }
            this.InvokeAsync("ChangeShipmentStatus", new object[] {
                        authorization,
                        command,
                        criteria}, this.ChangeShipmentStatusOperationCompleted, userState);
        }
        
        private void OnChangeShipmentStatusOperationCompleted(object arg) {
            if ((this.ChangeShipmentStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangeShipmentStatusCompleted(this, new ChangeShipmentStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/BookShipments", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BookShipmentResponse BookShipments(Authorization authorization, ShipmentsSelectionCriteria criteria) {
            object[] results = this.Invoke("BookShipments", new object[] {
                        authorization,
                        criteria});
            return ((BookShipmentResponse)(results[0]));
        }
        
        /// <remarks/>
        public void BookShipmentsAsync(Authorization authorization, ShipmentsSelectionCriteria criteria) {
            this.BookShipmentsAsync(authorization, criteria, null);
        }
        
        /// <remarks/>
        public void BookShipmentsAsync(Authorization authorization, ShipmentsSelectionCriteria criteria, object userState) {
            if ((this.BookShipmentsOperationCompleted == null)) {
                this.BookShipmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBookShipmentsOperationCompleted);
            }
            this.InvokeAsync("BookShipments", new object[] {
                        authorization,
                        criteria}, this.BookShipmentsOperationCompleted, userState);
        }
        
        private void OnBookShipmentsOperationCompleted(object arg) {
            if ((this.BookShipmentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BookShipmentsCompleted(this, new BookShipmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/GetShipmentStatus", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ShipmentStatusResponse GetShipmentStatus(Authorization authorization, ShipmentsSelectionCriteria criteria) {
            object[] results = this.Invoke("GetShipmentStatus", new object[] {
                        authorization,
                        criteria});
            return ((ShipmentStatusResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetShipmentStatusAsync(Authorization authorization, ShipmentsSelectionCriteria criteria) {
            this.GetShipmentStatusAsync(authorization, criteria, null);
        }
        
        /// <remarks/>
        public void GetShipmentStatusAsync(Authorization authorization, ShipmentsSelectionCriteria criteria, object userState) {
            if ((this.GetShipmentStatusOperationCompleted == null)) {
                this.GetShipmentStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetShipmentStatusOperationCompleted);
            }
            this.InvokeAsync("GetShipmentStatus", new object[] {
                        authorization,
                        criteria}, this.GetShipmentStatusOperationCompleted, userState);
        }
        
        private void OnGetShipmentStatusOperationCompleted(object arg) {
            if ((this.GetShipmentStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetShipmentStatusCompleted(this, new GetShipmentStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/GetShipmentStatusEx", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ShipmentStatusExResponse GetShipmentStatusEx(Authorization authorization, ShipmentsSelectionCriteria criteria) {
            object[] results = this.Invoke("GetShipmentStatusEx", new object[] {
                        authorization,
                        criteria});
            return ((ShipmentStatusExResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetShipmentStatusExAsync(Authorization authorization, ShipmentsSelectionCriteria criteria) {
            this.GetShipmentStatusExAsync(authorization, criteria, null);
        }
        
        /// <remarks/>
        public void GetShipmentStatusExAsync(Authorization authorization, ShipmentsSelectionCriteria criteria, object userState) {
            if ((this.GetShipmentStatusExOperationCompleted == null)) {
                this.GetShipmentStatusExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetShipmentStatusExOperationCompleted);
            }
            this.InvokeAsync("GetShipmentStatusEx", new object[] {
                        authorization,
                        criteria}, this.GetShipmentStatusExOperationCompleted, userState);
        }
        
        private void OnGetShipmentStatusExOperationCompleted(object arg) {
            if ((this.GetShipmentStatusExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetShipmentStatusExCompleted(this, new GetShipmentStatusExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/PrintShipments", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintShipmentResponse PrintShipments(Authorization authorization, PrintCommandEnum printCommand, PrintSettings printSettings, PrintShipmentsSelectionCriteria criteria) {
            object[] results = this.Invoke("PrintShipments", new object[] {
                        authorization,
                        printCommand,
                        printSettings,
                        criteria});
            return ((PrintShipmentResponse)(results[0]));
        }
        
        /// <remarks/>
        public void PrintShipmentsAsync(Authorization authorization, PrintCommandEnum printCommand, PrintSettings printSettings, PrintShipmentsSelectionCriteria criteria) {
            this.PrintShipmentsAsync(authorization, printCommand, printSettings, criteria, null);
        }
        
        /// <remarks/>
        public void PrintShipmentsAsync(Authorization authorization, PrintCommandEnum printCommand, PrintSettings printSettings, PrintShipmentsSelectionCriteria criteria, object userState) {
            if ((this.PrintShipmentsOperationCompleted == null)) {
                this.PrintShipmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrintShipmentsOperationCompleted);
            }
            this.InvokeAsync("PrintShipments", new object[] {
                        authorization,
                        printCommand,
                        printSettings,
                        criteria}, this.PrintShipmentsOperationCompleted, userState);
        }
        
        private void OnPrintShipmentsOperationCompleted(object arg) {
            if ((this.PrintShipmentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PrintShipmentsCompleted(this, new PrintShipmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/GetPriceQuote", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PriceQuoteResponse GetPriceQuote(Authorization authorization, Shipment shipment) {
            object[] results = this.Invoke("GetPriceQuote", new object[] {
                        authorization,
                        shipment});
            return ((PriceQuoteResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetPriceQuoteAsync(Authorization authorization, Shipment shipment) {
            this.GetPriceQuoteAsync(authorization, shipment, null);
        }
        
        /// <remarks/>
        public void GetPriceQuoteAsync(Authorization authorization, Shipment shipment, object userState) {
            if ((this.GetPriceQuoteOperationCompleted == null)) {
                this.GetPriceQuoteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPriceQuoteOperationCompleted);
            }
            this.InvokeAsync("GetPriceQuote", new object[] {
                        authorization,
                        shipment}, this.GetPriceQuoteOperationCompleted, userState);
        }
        
        private void OnGetPriceQuoteOperationCompleted(object arg) {
            if ((this.GetPriceQuoteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPriceQuoteCompleted(this, new GetPriceQuoteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/GetTimeTable", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TimeTableResponse GetTimeTable(Authorization authorization, Shipment shipment) {
            object[] results = this.Invoke("GetTimeTable", new object[] {
                        authorization,
                        shipment});
            return ((TimeTableResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetTimeTableAsync(Authorization authorization, Shipment shipment) {
            this.GetTimeTableAsync(authorization, shipment, null);
        }
        
        /// <remarks/>
        public void GetTimeTableAsync(Authorization authorization, Shipment shipment, object userState) {
            if ((this.GetTimeTableOperationCompleted == null)) {
                this.GetTimeTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTimeTableOperationCompleted);
            }
            this.InvokeAsync("GetTimeTable", new object[] {
                        authorization,
                        shipment}, this.GetTimeTableOperationCompleted, userState);
        }
        
        private void OnGetTimeTableOperationCompleted(object arg) {
            if ((this.GetTimeTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTimeTableCompleted(this, new GetTimeTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/GetAgentAddresses", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AgentAddressResponse GetAgentAddresses(Authorization authorization, Shipment shipment) {
            object[] results = this.Invoke("GetAgentAddresses", new object[] {
                        authorization,
                        shipment});
            return ((AgentAddressResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetAgentAddressesAsync(Authorization authorization, Shipment shipment) {
            this.GetAgentAddressesAsync(authorization, shipment, null);
        }
        
        /// <remarks/>
        public void GetAgentAddressesAsync(Authorization authorization, Shipment shipment, object userState) {
            if ((this.GetAgentAddressesOperationCompleted == null)) {
                this.GetAgentAddressesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAgentAddressesOperationCompleted);
            }
            this.InvokeAsync("GetAgentAddresses", new object[] {
                        authorization,
                        shipment}, this.GetAgentAddressesOperationCompleted, userState);
        }
        
        private void OnGetAgentAddressesOperationCompleted(object arg) {
            if ((this.GetAgentAddressesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAgentAddressesCompleted(this, new GetAgentAddressesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/GetLicensedForwardersAndProducts", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetLicensedForwardersAndProductsResponse GetLicensedForwardersAndProducts(Authorization authorization) {
            object[] results = this.Invoke("GetLicensedForwardersAndProducts", new object[] {
                        authorization});
            return ((GetLicensedForwardersAndProductsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetLicensedForwardersAndProductsAsync(Authorization authorization) {
            this.GetLicensedForwardersAndProductsAsync(authorization, null);
        }
        
        /// <remarks/>
        public void GetLicensedForwardersAndProductsAsync(Authorization authorization, object userState) {
            if ((this.GetLicensedForwardersAndProductsOperationCompleted == null)) {
                this.GetLicensedForwardersAndProductsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLicensedForwardersAndProductsOperationCompleted);
            }
            this.InvokeAsync("GetLicensedForwardersAndProducts", new object[] {
                        authorization}, this.GetLicensedForwardersAndProductsOperationCompleted, userState);
        }
        
        private void OnGetLicensedForwardersAndProductsOperationCompleted(object arg) {
            if ((this.GetLicensedForwardersAndProductsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLicensedForwardersAndProductsCompleted(this, new GetLicensedForwardersAndProductsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/GetAllowableShipmentServices", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAllowableShipmentServicesResponse GetAllowableShipmentServices(Authorization authorization, Shipment criteria) {
            object[] results = this.Invoke("GetAllowableShipmentServices", new object[] {
                        authorization,
                        criteria});
            return ((GetAllowableShipmentServicesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetAllowableShipmentServicesAsync(Authorization authorization, Shipment criteria) {
            this.GetAllowableShipmentServicesAsync(authorization, criteria, null);
        }
        
        /// <remarks/>
        public void GetAllowableShipmentServicesAsync(Authorization authorization, Shipment criteria, object userState) {
            if ((this.GetAllowableShipmentServicesOperationCompleted == null)) {
                this.GetAllowableShipmentServicesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllowableShipmentServicesOperationCompleted);
            }
            this.InvokeAsync("GetAllowableShipmentServices", new object[] {
                        authorization,
                        criteria}, this.GetAllowableShipmentServicesOperationCompleted, userState);
        }
        
        private void OnGetAllowableShipmentServicesOperationCompleted(object arg) {
            if ((this.GetAllowableShipmentServicesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllowableShipmentServicesCompleted(this, new GetAllowableShipmentServicesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/GetAllowablePackageTypes", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAllowablePackageTypesResponse GetAllowablePackageTypes(Authorization authorization, Shipment criteria) {
            object[] results = this.Invoke("GetAllowablePackageTypes", new object[] {
                        authorization,
                        criteria});
            return ((GetAllowablePackageTypesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetAllowablePackageTypesAsync(Authorization authorization, Shipment criteria) {
            this.GetAllowablePackageTypesAsync(authorization, criteria, null);
        }
        
        /// <remarks/>
        public void GetAllowablePackageTypesAsync(Authorization authorization, Shipment criteria, object userState) {
            if ((this.GetAllowablePackageTypesOperationCompleted == null)) {
                this.GetAllowablePackageTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllowablePackageTypesOperationCompleted);
            }
            this.InvokeAsync("GetAllowablePackageTypes", new object[] {
                        authorization,
                        criteria}, this.GetAllowablePackageTypesOperationCompleted, userState);
        }
        
        private void OnGetAllowablePackageTypesOperationCompleted(object arg) {
            if ((this.GetAllowablePackageTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllowablePackageTypesCompleted(this, new GetAllowablePackageTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/GetAllowableTermsOfDeliveryCodes", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAllowableTermsOfDeliveryCodesResponse GetAllowableTermsOfDeliveryCodes(Authorization authorization, Shipment criteria) {
            object[] results = this.Invoke("GetAllowableTermsOfDeliveryCodes", new object[] {
                        authorization,
                        criteria});
            return ((GetAllowableTermsOfDeliveryCodesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetAllowableTermsOfDeliveryCodesAsync(Authorization authorization, Shipment criteria) {
            this.GetAllowableTermsOfDeliveryCodesAsync(authorization, criteria, null);
        }
        
        /// <remarks/>
        public void GetAllowableTermsOfDeliveryCodesAsync(Authorization authorization, Shipment criteria, object userState) {
            if ((this.GetAllowableTermsOfDeliveryCodesOperationCompleted == null)) {
                this.GetAllowableTermsOfDeliveryCodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllowableTermsOfDeliveryCodesOperationCompleted);
            }
            this.InvokeAsync("GetAllowableTermsOfDeliveryCodes", new object[] {
                        authorization,
                        criteria}, this.GetAllowableTermsOfDeliveryCodesOperationCompleted, userState);
        }
        
        private void OnGetAllowableTermsOfDeliveryCodesOperationCompleted(object arg) {
            if ((this.GetAllowableTermsOfDeliveryCodesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllowableTermsOfDeliveryCodesCompleted(this, new GetAllowableTermsOfDeliveryCodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/GetPrintQueueIds", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetPrintQueueIdsResponse GetPrintQueueIds(Authorization authorization) {
            object[] results = this.Invoke("GetPrintQueueIds", new object[] {
                        authorization});
            return ((GetPrintQueueIdsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetPrintQueueIdsAsync(Authorization authorization) {
            this.GetPrintQueueIdsAsync(authorization, null);
        }
        
        /// <remarks/>
        public void GetPrintQueueIdsAsync(Authorization authorization, object userState) {
            if ((this.GetPrintQueueIdsOperationCompleted == null)) {
                this.GetPrintQueueIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrintQueueIdsOperationCompleted);
            }
            this.InvokeAsync("GetPrintQueueIds", new object[] {
                        authorization}, this.GetPrintQueueIdsOperationCompleted, userState);
        }
        
        private void OnGetPrintQueueIdsOperationCompleted(object arg) {
            if ((this.GetPrintQueueIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrintQueueIdsCompleted(this, new GetPrintQueueIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/GetShipmentTemplates", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetShipmentTemplatesResponse GetShipmentTemplates(Authorization authorization) {
            object[] results = this.Invoke("GetShipmentTemplates", new object[] {
                        authorization});
            return ((GetShipmentTemplatesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetShipmentTemplatesAsync(Authorization authorization) {
            this.GetShipmentTemplatesAsync(authorization, null);
        }
        
        /// <remarks/>
        public void GetShipmentTemplatesAsync(Authorization authorization, object userState) {
            if ((this.GetShipmentTemplatesOperationCompleted == null)) {
                this.GetShipmentTemplatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetShipmentTemplatesOperationCompleted);
            }
            this.InvokeAsync("GetShipmentTemplates", new object[] {
                        authorization}, this.GetShipmentTemplatesOperationCompleted, userState);
        }
        
        private void OnGetShipmentTemplatesOperationCompleted(object arg) {
            if ((this.GetShipmentTemplatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetShipmentTemplatesCompleted(this, new GetShipmentTemplatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/GetSenderAddressTemplates", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSenderAddressTemplatesResponse GetSenderAddressTemplates(Authorization authorization) {
            object[] results = this.Invoke("GetSenderAddressTemplates", new object[] {
                        authorization});
            return ((GetSenderAddressTemplatesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetSenderAddressTemplatesAsync(Authorization authorization) {
            this.GetSenderAddressTemplatesAsync(authorization, null);
        }
        
        /// <remarks/>
        public void GetSenderAddressTemplatesAsync(Authorization authorization, object userState) {
            if ((this.GetSenderAddressTemplatesOperationCompleted == null)) {
                this.GetSenderAddressTemplatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSenderAddressTemplatesOperationCompleted);
            }
            this.InvokeAsync("GetSenderAddressTemplates", new object[] {
                        authorization}, this.GetSenderAddressTemplatesOperationCompleted, userState);
        }
        
        private void OnGetSenderAddressTemplatesOperationCompleted(object arg) {
            if ((this.GetSenderAddressTemplatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSenderAddressTemplatesCompleted(this, new GetSenderAddressTemplatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/GetRecipientAddressTemplates", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetRecipientAddressTemplatesResponse GetRecipientAddressTemplates(Authorization authorization) {
            object[] results = this.Invoke("GetRecipientAddressTemplates", new object[] {
                        authorization});
            return ((GetRecipientAddressTemplatesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetRecipientAddressTemplatesAsync(Authorization authorization) {
            this.GetRecipientAddressTemplatesAsync(authorization, null);
        }
        
        /// <remarks/>
        public void GetRecipientAddressTemplatesAsync(Authorization authorization, object userState) {
            if ((this.GetRecipientAddressTemplatesOperationCompleted == null)) {
                this.GetRecipientAddressTemplatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRecipientAddressTemplatesOperationCompleted);
            }
            this.InvokeAsync("GetRecipientAddressTemplates", new object[] {
                        authorization}, this.GetRecipientAddressTemplatesOperationCompleted, userState);
        }
        
        private void OnGetRecipientAddressTemplatesOperationCompleted(object arg) {
            if ((this.GetRecipientAddressTemplatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRecipientAddressTemplatesCompleted(this, new GetRecipientAddressTemplatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/CreateOrUpdateUser", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CreateOrUpdateUserResponse CreateOrUpdateUser(Authorization authorization, User user) {
            object[] results = this.Invoke("CreateOrUpdateUser", new object[] {
                        authorization,
                        user});
            return ((CreateOrUpdateUserResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CreateOrUpdateUserAsync(Authorization authorization, User user) {
            this.CreateOrUpdateUserAsync(authorization, user, null);
        }
        
        /// <remarks/>
        public void CreateOrUpdateUserAsync(Authorization authorization, User user, object userState) {
            if ((this.CreateOrUpdateUserOperationCompleted == null)) {
                this.CreateOrUpdateUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateOrUpdateUserOperationCompleted);
            }
            this.InvokeAsync("CreateOrUpdateUser", new object[] {
                        authorization,
                        user}, this.CreateOrUpdateUserOperationCompleted, userState);
        }
        
        private void OnCreateOrUpdateUserOperationCompleted(object arg) {
            if ((this.CreateOrUpdateUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateOrUpdateUserCompleted(this, new CreateOrUpdateUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.logtrade.info/Logtrade.Distribution.v3/LogtradeAdvice", RequestNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", ResponseNamespace="http://services.logtrade.info/Logtrade.Distribution.v3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LogtradeAdviceResponse LogtradeAdvice(Authorization authorization, LogtradeAdviceItem AdviceItem) {
            object[] results = this.Invoke("LogtradeAdvice", new object[] {
                        authorization,
                        AdviceItem});
            return ((LogtradeAdviceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void LogtradeAdviceAsync(Authorization authorization, LogtradeAdviceItem AdviceItem) {
            this.LogtradeAdviceAsync(authorization, AdviceItem, null);
        }
        
        /// <remarks/>
        public void LogtradeAdviceAsync(Authorization authorization, LogtradeAdviceItem AdviceItem, object userState) {
            if ((this.LogtradeAdviceOperationCompleted == null)) {
                this.LogtradeAdviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogtradeAdviceOperationCompleted);
            }
            this.InvokeAsync("LogtradeAdvice", new object[] {
                        authorization,
                        AdviceItem}, this.LogtradeAdviceOperationCompleted, userState);
        }
        
        private void OnLogtradeAdviceOperationCompleted(object arg) {
            if ((this.LogtradeAdviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogtradeAdviceCompleted(this, new LogtradeAdviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }

        private sealed class LoggingHttpWebRequest : System.Net.WebRequest
        {
            private readonly System.Net.HttpWebRequest _inner;
            private readonly System.Action<string> _log;
            private readonly System.IO.MemoryStream _requestCopy = new System.IO.MemoryStream();

            public LoggingHttpWebRequest(System.Net.HttpWebRequest inner, System.Action<string> log)
            {
                _inner = inner ?? throw new ArgumentNullException(nameof(inner));
                _log = log ?? (_ => { });
            }

            public override string Method { get => _inner.Method; set => _inner.Method = value; }
            public override Uri RequestUri => _inner.RequestUri;
            public override System.Net.WebHeaderCollection Headers { get => _inner.Headers; set => _inner.Headers = value; }
            public override string ContentType { get => _inner.ContentType; set => _inner.ContentType = value; }
            public override long ContentLength { get => _inner.ContentLength; set => _inner.ContentLength = value; }

            public override System.Net.ICredentials Credentials { get => _inner.Credentials; set => _inner.Credentials = value; }
            public override bool PreAuthenticate { get => _inner.PreAuthenticate; set => _inner.PreAuthenticate = value; }
            public override System.Net.IWebProxy Proxy { get => _inner.Proxy; set => _inner.Proxy = value; }
            public override int Timeout { get => _inner.Timeout; set => _inner.Timeout = value; }

            public override System.IO.Stream GetRequestStream()
            {
                var rs = _inner.GetRequestStream();
                return new TeeWriteStream(rs, _requestCopy, () =>
                {
                    var body = TryDecode(_requestCopy.ToArray(), _inner.ContentType);
                    _log(BuildRequestLog(_inner, body));
                });
            }

            public override System.Net.WebResponse GetResponse() => _inner.GetResponse();

            public override IAsyncResult BeginGetRequestStream(AsyncCallback callback, object state) => _inner.BeginGetRequestStream(callback, state);

            public override System.IO.Stream EndGetRequestStream(IAsyncResult asyncResult) =>
                new TeeWriteStream(_inner.EndGetRequestStream(asyncResult), _requestCopy, () => _log(BuildRequestLog(_inner, TryDecode(_requestCopy.ToArray(), _inner.ContentType))));

            public override IAsyncResult BeginGetResponse(AsyncCallback callback, object state) => _inner.BeginGetResponse(callback, state);

            public override System.Net.WebResponse EndGetResponse(IAsyncResult asyncResult) => _inner.EndGetResponse(asyncResult);

            private static string BuildRequestLog(System.Net.HttpWebRequest req, string body)
            {
                var headers = req.Headers.AllKeys.Select(k => $"{k}: {req.Headers[k]}").ToArray();
                return "===== SOAP REQUEST =====" + Environment.NewLine +
                       $"Time: {DateTime.Now:O}" + Environment.NewLine +
                       $"URL: {req.Method} {req.RequestUri}" + Environment.NewLine +
                       $"Content-Type: {req.ContentType}" + Environment.NewLine +
                       $"Headers:{Environment.NewLine}{string.Join(Environment.NewLine, headers)}" + Environment.NewLine +
                       $"Body:{Environment.NewLine}{body}" + Environment.NewLine +
                       "========================";
            }
        }

        private sealed class LoggingHttpWebResponse : System.Net.WebResponse
        {
            private readonly System.Net.HttpWebResponse _inner;
            private readonly byte[] _buffer;
            private readonly System.Action<string> _log;

            public LoggingHttpWebResponse(System.Net.HttpWebResponse inner, System.Action<string> log, string prefix = "SOAP RESPONSE")
            {
                _inner = inner ?? throw new ArgumentNullException(nameof(inner));
                _log = log ?? (_ => { });

                using (var rs = _inner.GetResponseStream())
                using (var ms = new System.IO.MemoryStream())
                {
                    rs.CopyTo(ms);
                    _buffer = ms.ToArray();
                }

                var body = TryDecode(_buffer, _inner.ContentType);
                _log(BuildResponseLog(_inner, body, prefix));
            }

            public override System.Net.WebHeaderCollection Headers => _inner.Headers;
            public override long ContentLength => _inner.ContentLength;
            public override string ContentType => _inner.ContentType;
            public override Uri ResponseUri => _inner.ResponseUri;

            public override System.IO.Stream GetResponseStream() => new System.IO.MemoryStream(_buffer, false);

            public override void Close()
            {
                _inner.Close();
                base.Close();
            }

            private static string BuildResponseLog(System.Net.HttpWebResponse resp, string body, string prefix)
            {
                var headers = resp.Headers.AllKeys.Select(k => $"{k}: {resp.Headers[k]}").ToArray();
                return $"===== {prefix} =====" + Environment.NewLine +
                       $"Time: {DateTime.Now:O}" + Environment.NewLine +
                       $"HTTP: {(int)resp.StatusCode} {resp.StatusDescription}" + Environment.NewLine +
                       $"Content-Type: {resp.ContentType}" + Environment.NewLine +
                       $"Headers:{Environment.NewLine}{string.Join(Environment.NewLine, headers)}" + Environment.NewLine +
                       $"Body:{Environment.NewLine}{body}" + Environment.NewLine +
                       "========================";
            }
        }

        private sealed class TeeWriteStream : System.IO.Stream
        {
            private readonly System.IO.Stream _inner;
            private readonly System.IO.Stream _copy;
            private readonly Action _onClose;

            public TeeWriteStream(System.IO.Stream inner, System.IO.Stream copy, Action onClose)
            {
                _inner  = inner  ?? throw new ArgumentNullException(nameof(inner));
                _copy   = copy   ?? throw new ArgumentNullException(nameof(copy));
                _onClose = onClose ?? (() => { });
            }

            public override bool CanRead => false;
            public override bool CanSeek => false;
            public override bool CanWrite => true;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

            public override void Flush() { _inner.Flush(); _copy.Flush(); }
            public override void Write(byte[] buffer, int offset, int count) { _inner.Write(buffer, offset, count); _copy.Write(buffer, offset, count); }
            public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();
            public override long Seek(long offset, System.IO.SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();

            public override void Close()
            {
                try { _onClose(); } catch { }
                finally { _inner.Close(); _copy.Close(); base.Close(); }
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void CreateShipmentCompletedEventHandler(object sender, CreateShipmentCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CreateShipmentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CreateShipmentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CreateShipmentResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CreateShipmentResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void CreateShipmentExCompletedEventHandler(object sender, CreateShipmentExCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CreateShipmentExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CreateShipmentExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CreateShipmentExResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CreateShipmentExResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void CreateShipmentTestCompletedEventHandler(object sender, CreateShipmentTestCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CreateShipmentTestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CreateShipmentTestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CreateShipmentTestResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CreateShipmentTestResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ChangeShipmentStatusCompletedEventHandler(object sender, ChangeShipmentStatusCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ChangeShipmentStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ChangeShipmentStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ShipmentStatusResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ShipmentStatusResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void BookShipmentsCompletedEventHandler(object sender, BookShipmentsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BookShipmentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal BookShipmentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public BookShipmentResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((BookShipmentResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetShipmentStatusCompletedEventHandler(object sender, GetShipmentStatusCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetShipmentStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetShipmentStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ShipmentStatusResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ShipmentStatusResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetShipmentStatusExCompletedEventHandler(object sender, GetShipmentStatusExCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetShipmentStatusExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetShipmentStatusExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ShipmentStatusExResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ShipmentStatusExResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void PrintShipmentsCompletedEventHandler(object sender, PrintShipmentsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PrintShipmentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PrintShipmentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PrintShipmentResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PrintShipmentResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPriceQuoteCompletedEventHandler(object sender, GetPriceQuoteCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPriceQuoteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPriceQuoteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PriceQuoteResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PriceQuoteResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetTimeTableCompletedEventHandler(object sender, GetTimeTableCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetTimeTableCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetTimeTableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public TimeTableResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TimeTableResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetAgentAddressesCompletedEventHandler(object sender, GetAgentAddressesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAgentAddressesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAgentAddressesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public AgentAddressResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AgentAddressResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetLicensedForwardersAndProductsCompletedEventHandler(object sender, GetLicensedForwardersAndProductsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetLicensedForwardersAndProductsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetLicensedForwardersAndProductsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public GetLicensedForwardersAndProductsResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetLicensedForwardersAndProductsResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetAllowableShipmentServicesCompletedEventHandler(object sender, GetAllowableShipmentServicesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAllowableShipmentServicesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAllowableShipmentServicesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public GetAllowableShipmentServicesResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetAllowableShipmentServicesResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetAllowablePackageTypesCompletedEventHandler(object sender, GetAllowablePackageTypesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAllowablePackageTypesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAllowablePackageTypesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public GetAllowablePackageTypesResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetAllowablePackageTypesResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetAllowableTermsOfDeliveryCodesCompletedEventHandler(object sender, GetAllowableTermsOfDeliveryCodesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAllowableTermsOfDeliveryCodesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAllowableTermsOfDeliveryCodesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public GetAllowableTermsOfDeliveryCodesResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetAllowableTermsOfDeliveryCodesResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPrintQueueIdsCompletedEventHandler(object sender, GetPrintQueueIdsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPrintQueueIdsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPrintQueueIdsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public GetPrintQueueIdsResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetPrintQueueIdsResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetShipmentTemplatesCompletedEventHandler(object sender, GetShipmentTemplatesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetShipmentTemplatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetShipmentTemplatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public GetShipmentTemplatesResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetShipmentTemplatesResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetSenderAddressTemplatesCompletedEventHandler(object sender, GetSenderAddressTemplatesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetSenderAddressTemplatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSenderAddressTemplatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public GetSenderAddressTemplatesResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetSenderAddressTemplatesResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetRecipientAddressTemplatesCompletedEventHandler(object sender, GetRecipientAddressTemplatesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetRecipientAddressTemplatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetRecipientAddressTemplatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public GetRecipientAddressTemplatesResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetRecipientAddressTemplatesResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void CreateOrUpdateUserCompletedEventHandler(object sender, CreateOrUpdateUserCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CreateOrUpdateUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CreateOrUpdateUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CreateOrUpdateUserResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CreateOrUpdateUserResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void LogtradeAdviceCompletedEventHandler(object sender, LogtradeAdviceCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LogtradeAdviceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LogtradeAdviceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public LogtradeAdviceResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((LogtradeAdviceResponse)(this.results[0]));
            }
        }
    }
}
