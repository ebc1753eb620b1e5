namespace CalveTix.Droid.AppService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class MobileServices_2_2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks>Each call gets a state object of its own, so calls started without one can be outstanding together.</remarks>
        new void InvokeAsync(string methodName, object[] parameters, System.Threading.SendOrPostCallback callback, object userState) {
            base.InvokeAsync(methodName, parameters, callback, userState ?? new object());
        }
        
        /// <remarks/>
        public void ValidateAuthorisationAsync(AuthorisationAuditData authorisationData, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.ValidateAuthorisationOperationCompleted == null)) {
                this.ValidateAuthorisationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateAuthorisationOperationCompleted);
            }
            this.InvokeAsync("ValidateAuthorisation", new object[] {
                        authorisationData,
                        authorisationRequirements}, this.ValidateAuthorisationOperationCompleted, userState);
        }
        
        private void OnValidateAuthorisationOperationCompleted(object arg) {
            if ((this.ValidateAuthorisationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateAuthorisationCompleted(this, new ValidateAuthorisationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUserAlert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUserAlert(AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetUserAlert", new object[] {
                        authorisationRequirements});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserAlertAsync(AuthorisationRequirements authorisationRequirements) {
            this.GetUserAlertAsync(authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetUserAlertAsync(AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetUserAlertOperationCompleted == null)) {
                this.GetUserAlertOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserAlertOperationCompleted);
            }
            this.InvokeAsync("GetUserAlert", new object[] {
                        authorisationRequirements}, this.GetUserAlertOperationCompleted, userState);
        }
        
        private void OnGetUserAlertOperationCompleted(object arg) {
            if ((this.GetUserAlertCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserAlertCompleted(this, new GetUserAlertCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatient", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Patient GetPatient(string domain, string patientId, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetPatient", new object[] {
                        domain,
                        patientId,
                        authorisationRequirements});
            return ((Patient)(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientAsync(string domain, string patientId, AuthorisationRequirements authorisationRequirements) {
            this.GetPatientAsync(domain, patientId, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetPatientAsync(string domain, string patientId, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetPatientOperationCompleted == null)) {
                this.GetPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientOperationCompleted);
            }
            this.InvokeAsync("GetPatient", new object[] {
                        domain,
                        patientId,
                        authorisationRequirements}, this.GetPatientOperationCompleted, userState);
        }
        
        private void OnGetPatientOperationCompleted(object arg) {
            if ((this.GetPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientCompleted(this, new GetPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SearchForPatient", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Patient[] SearchForPatient(string domain, string patientId, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("SearchForPatient", new object[] {
                        domain,
                        patientId,
                        authorisationRequirements});
            return ((Patient[])(results[0]));
        }
        
        /// <remarks/>
        public void SearchForPatientAsync(string domain, string patientId, AuthorisationRequirements authorisationRequirements) {
            this.SearchForPatientAsync(domain, patientId, authorisationRequirements, null);
        }
                /// <remarks/>
        public void SearchForPatientAsync(string domain, string patientId, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.SearchForPatientOperationCompleted == null)) {
                this.SearchForPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchForPatientOperationCompleted);
            }
            this.InvokeAsync("SearchForPatient", new object[] {
                        domain,
                        patientId,
                        authorisationRequirements}, this.SearchForPatientOperationCompleted, userState);
        }
        
        private void OnSearchForPatientOperationCompleted(object arg) {
            if ((this.SearchForPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchForPatientCompleted(this, new SearchForPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SearchForPatientSimple", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientSimple[] SearchForPatientSimple(string domain, string patientId, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("SearchForPatientSimple", new object[] {
                        domain,
                        patientId,
                        authorisationRequirements});
            return ((PatientSimple[])(results[0]));
        }
        
        /// <remarks/>
        public void SearchForPatientSimpleAsync(string domain, string patientId, AuthorisationRequirements authorisationRequirements) {
            this.SearchForPatientSimpleAsync(domain, patientId, authorisationRequirements, null);
        }
                /// <remarks/>
        public void SearchForPatientSimpleAsync(string domain, string patientId, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.SearchForPatientSimpleOperationCompleted == null)) {
                this.SearchForPatientSimpleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchForPatientSimpleOperationCompleted);
            }
            this.InvokeAsync("SearchForPatientSimple", new object[] {
                        domain,
                        patientId,
                        authorisationRequirements}, this.SearchForPatientSimpleOperationCompleted, userState);
        }
        
        private void OnSearchForPatientSimpleOperationCompleted(object arg) {
            if ((this.SearchForPatientSimpleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchForPatientSimpleCompleted(this, new SearchForPatientSimpleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientsByWard", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PagedPatientList GetPatientsByWard(string wardCode, int page, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetPatientsByWard", new object[] {
                        wardCode,
                        page,
                        authorisationRequirements});
            return ((PagedPatientList)(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientsByWardAsync(string wardCode, int page, AuthorisationRequirements authorisationRequirements) {
            this.GetPatientsByWardAsync(wardCode, page, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetPatientsByWardAsync(string wardCode, int page, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetPatientsByWardOperationCompleted == null)) {
                this.GetPatientsByWardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientsByWardOperationCompleted);
            }
            this.InvokeAsync("GetPatientsByWard", new object[] {
                        wardCode,
                        page,
                        authorisationRequirements}, this.GetPatientsByWardOperationCompleted, userState);
        }
        
        private void OnGetPatientsByWardOperationCompleted(object arg) {
            if ((this.GetPatientsByWardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientsByWardCompleted(this, new GetPatientsByWardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientsByWardSimple", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PagedPatientList GetPatientsByWardSimple(string wardCode, int page, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetPatientsByWardSimple", new object[] {
                        wardCode,
                        page,
                        authorisationRequirements});
            return ((PagedPatientList)(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientsByWardSimpleAsync(string wardCode, int page, AuthorisationRequirements authorisationRequirements) {
            this.GetPatientsByWardSimpleAsync(wardCode, page, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetPatientsByWardSimpleAsync(string wardCode, int page, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetPatientsByWardSimpleOperationCompleted == null)) {
                this.GetPatientsByWardSimpleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientsByWardSimpleOperationCompleted);
            }
            this.InvokeAsync("GetPatientsByWardSimple", new object[] {
                        wardCode,
                        page,
                        authorisationRequirements}, this.GetPatientsByWardSimpleOperationCompleted, userState);
        }
        
        private void OnGetPatientsByWardSimpleOperationCompleted(object arg) {
            if ((this.GetPatientsByWardSimpleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientsByWardSimpleCompleted(this, new GetPatientsByWardSimpleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientsByWardMultiple", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PagedPatientList GetPatientsByWardMultiple(string[] wardCodes, int page, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetPatientsByWardMultiple", new object[] {
                        wardCodes,
                        page,
                        authorisationRequirements});
            return ((PagedPatientList)(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientsByWardMultipleAsync(string[] wardCodes, int page, AuthorisationRequirements authorisationRequirements) {
            this.GetPatientsByWardMultipleAsync(wardCodes, page, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetPatientsByWardMultipleAsync(string[] wardCodes, int page, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetPatientsByWardMultipleOperationCompleted == null)) {
                this.GetPatientsByWardMultipleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientsByWardMultipleOperationCompleted);
            }
            this.InvokeAsync("GetPatientsByWardMultiple", new object[] {
                        wardCodes,
                        page,
                        authorisationRequirements}, this.GetPatientsByWardMultipleOperationCompleted, userState);
        }
        
        private void OnGetPatientsByWardMultipleOperationCompleted(object arg) {
            if ((this.GetPatientsByWardMultipleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientsByWardMultipleCompleted(this, new GetPatientsByWardMultipleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientsByWardMultipleSimple", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PagedPatientList GetPatientsByWardMultipleSimple(string[] wardCodes, int page, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetPatientsByWardMultipleSimple", new object[] {
                        wardCodes,
                        page,
                        authorisationRequirements});
            return ((PagedPatientList)(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientsByWardMultipleSimpleAsync(string[] wardCodes, int page, AuthorisationRequirements authorisationRequirements) {
            this.GetPatientsByWardMultipleSimpleAsync(wardCodes, page, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetPatientsByWardMultipleSimpleAsync(string[] wardCodes, int page, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetPatientsByWardMultipleSimpleOperationCompleted == null)) {
                this.GetPatientsByWardMultipleSimpleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientsByWardMultipleSimpleOperationCompleted);
            }
            this.InvokeAsync("GetPatientsByWardMultipleSimple", new object[] {
                        wardCodes,
                        page,
                        authorisationRequirements}, this.GetPatientsByWardMultipleSimpleOperationCompleted, userState);
        }
        
        private void OnGetPatientsByWardMultipleSimpleOperationCompleted(object arg) {
            if ((this.GetPatientsByWardMultipleSimpleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientsByWardMultipleSimpleCompleted(this, new GetPatientsByWardMultipleSimpleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientsByClinician", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PagedPatientList GetPatientsByClinician(string clinicianCode, int page, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetPatientsByClinician", new object[] {
                        clinicianCode,
                        page,
                        authorisationRequirements});
            return ((PagedPatientList)(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientsByClinicianAsync(string clinicianCode, int page, AuthorisationRequirements authorisationRequirements) {
            this.GetPatientsByClinicianAsync(clinicianCode, page, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetPatientsByClinicianAsync(string clinicianCode, int page, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetPatientsByClinicianOperationCompleted == null)) {
                this.GetPatientsByClinicianOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientsByClinicianOperationCompleted);
            }
            this.InvokeAsync("GetPatientsByClinician", new object[] {
                        clinicianCode,
                        page,
                        authorisationRequirements}, this.GetPatientsByClinicianOperationCompleted, userState);
        }
        
        private void OnGetPatientsByClinicianOperationCompleted(object arg) {
            if ((this.GetPatientsByClinicianCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientsByClinicianCompleted(this, new GetPatientsByClinicianCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientsByClinicianSimple", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PagedPatientList GetPatientsByClinicianSimple(string clinicianCode, int page, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetPatientsByClinicianSimple", new object[] {
                        clinicianCode,
                        page,
                        authorisationRequirements});
            return ((PagedPatientList)(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientsByClinicianSimpleAsync(string clinicianCode, int page, AuthorisationRequirements authorisationRequirements) {
            this.GetPatientsByClinicianSimpleAsync(clinicianCode, page, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetPatientsByClinicianSimpleAsync(string clinicianCode, int page, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetPatientsByClinicianSimpleOperationCompleted == null)) {
                this.GetPatientsByClinicianSimpleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientsByClinicianSimpleOperationCompleted);
            }
            this.InvokeAsync("GetPatientsByClinicianSimple", new object[] {
                        clinicianCode,
                        page,
                        authorisationRequirements}, this.GetPatientsByClinicianSimpleOperationCompleted, userState);
        }
        
        private void OnGetPatientsByClinicianSimpleOperationCompleted(object arg) {
            if ((this.GetPatientsByClinicianSimpleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientsByClinicianSimpleCompleted(this, new GetPatientsByClinicianSimpleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientsByClinicianMultiple", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PagedPatientList GetPatientsByClinicianMultiple(string[] clinicianCode, int page, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetPatientsByClinicianMultiple", new object[] {
                        clinicianCode,
                        page,
                        authorisationRequirements});
            return ((PagedPatientList)(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientsByClinicianMultipleAsync(string[] clinicianCode, int page, AuthorisationRequirements authorisationRequirements) {
            this.GetPatientsByClinicianMultipleAsync(clinicianCode, page, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetPatientsByClinicianMultipleAsync(string[] clinicianCode, int page, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetPatientsByClinicianMultipleOperationCompleted == null)) {
                this.GetPatientsByClinicianMultipleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientsByClinicianMultipleOperationCompleted);
            }
            this.InvokeAsync("GetPatientsByClinicianMultiple", new object[] {
                        clinicianCode,
                        page,
                        authorisationRequirements}, this.GetPatientsByClinicianMultipleOperationCompleted, userState);
        }
        
        private void OnGetPatientsByClinicianMultipleOperationCompleted(object arg) {
            if ((this.GetPatientsByClinicianMultipleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientsByClinicianMultipleCompleted(this, new GetPatientsByClinicianMultipleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientsByClinicianMultipleSimple", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PagedPatientList GetPatientsByClinicianMultipleSimple(string[] clinicianCode, int page, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetPatientsByClinicianMultipleSimple", new object[] {
                        clinicianCode,
                        page,
                        authorisationRequirements});
            return ((PagedPatientList)(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientsByClinicianMultipleSimpleAsync(string[] clinicianCode, int page, AuthorisationRequirements authorisationRequirements) {
            this.GetPatientsByClinicianMultipleSimpleAsync(clinicianCode, page, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetPatientsByClinicianMultipleSimpleAsync(string[] clinicianCode, int page, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetPatientsByClinicianMultipleSimpleOperationCompleted == null)) {
                this.GetPatientsByClinicianMultipleSimpleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientsByClinicianMultipleSimpleOperationCompleted);
            }
            this.InvokeAsync("GetPatientsByClinicianMultipleSimple", new object[] {
                        clinicianCode,
                        page,
                        authorisationRequirements}, this.GetPatientsByClinicianMultipleSimpleOperationCompleted, userState);
        }
        
        private void OnGetPatientsByClinicianMultipleSimpleOperationCompleted(object arg) {
            if ((this.GetPatientsByClinicianMultipleSimpleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientsByClinicianMultipleSimpleCompleted(this, new GetPatientsByClinicianMultipleSimpleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientsBySpecialty", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PagedPatientList GetPatientsBySpecialty(string specialtyCode, int page, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetPatientsBySpecialty", new object[] {
                        specialtyCode,
                        page,
                        authorisationRequirements});
            return ((PagedPatientList)(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientsBySpecialtyAsync(string specialtyCode, int page, AuthorisationRequirements authorisationRequirements) {
            this.GetPatientsBySpecialtyAsync(specialtyCode, page, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetPatientsBySpecialtyAsync(string specialtyCode, int page, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetPatientsBySpecialtyOperationCompleted == null)) {
                this.GetPatientsBySpecialtyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientsBySpecialtyOperationCompleted);
            }
            this.InvokeAsync("GetPatientsBySpecialty", new object[] {
                        specialtyCode,
                        page,
                        authorisationRequirements}, this.GetPatientsBySpecialtyOperationCompleted, userState);
        }
        
        private void OnGetPatientsBySpecialtyOperationCompleted(object arg) {
            if ((this.GetPatientsBySpecialtyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientsBySpecialtyCompleted(this, new GetPatientsBySpecialtyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientsBySpecialtySimple", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PagedPatientList GetPatientsBySpecialtySimple(string specialtyCode, int page, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetPatientsBySpecialtySimple", new object[] {
                        specialtyCode,
                        page,
                        authorisationRequirements});
            return ((PagedPatientList)(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientsBySpecialtySimpleAsync(string specialtyCode, int page, AuthorisationRequirements authorisationRequirements) {
            this.GetPatientsBySpecialtySimpleAsync(specialtyCode, page, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetPatientsBySpecialtySimpleAsync(string specialtyCode, int page, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetPatientsBySpecialtySimpleOperationCompleted == null)) {
                this.GetPatientsBySpecialtySimpleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientsBySpecialtySimpleOperationCompleted);
            }
            this.InvokeAsync("GetPatientsBySpecialtySimple", new object[] {
                        specialtyCode,
                        page,
                        authorisationRequirements}, this.GetPatientsBySpecialtySimpleOperationCompleted, userState);
        }
        
        private void OnGetPatientsBySpecialtySimpleOperationCompleted(object arg) {
            if ((this.GetPatientsBySpecialtySimpleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientsBySpecialtySimpleCompleted(this, new GetPatientsBySpecialtySimpleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientsBySpecialtyMultiple", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PagedPatientList GetPatientsBySpecialtyMultiple(string[] specialtyCode, int page, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetPatientsBySpecialtyMultiple", new object[] {
                        specialtyCode,
                        page,
                        authorisationRequirements});
            return ((PagedPatientList)(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientsBySpecialtyMultipleAsync(string[] specialtyCode, int page, AuthorisationRequirements authorisationRequirements) {
            this.GetPatientsBySpecialtyMultipleAsync(specialtyCode, page, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetPatientsBySpecialtyMultipleAsync(string[] specialtyCode, int page, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetPatientsBySpecialtyMultipleOperationCompleted == null)) {
                this.GetPatientsBySpecialtyMultipleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientsBySpecialtyMultipleOperationCompleted);
            }
            this.InvokeAsync("GetPatientsBySpecialtyMultiple", new object[] {
                        specialtyCode,
                        page,
                        authorisationRequirements}, this.GetPatientsBySpecialtyMultipleOperationCompleted, userState);
        }
        
        private void OnGetPatientsBySpecialtyMultipleOperationCompleted(object arg) {
            if ((this.GetPatientsBySpecialtyMultipleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientsBySpecialtyMultipleCompleted(this, new GetPatientsBySpecialtyMultipleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientsBySpecialtyMultipleSimple", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PagedPatientList GetPatientsBySpecialtyMultipleSimple(string[] specialtyCode, int page, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetPatientsBySpecialtyMultipleSimple", new object[] {
                        specialtyCode,
                        page,
                        authorisationRequirements});
            return ((PagedPatientList)(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientsBySpecialtyMultipleSimpleAsync(string[] specialtyCode, int page, AuthorisationRequirements authorisationRequirements) {
            this.GetPatientsBySpecialtyMultipleSimpleAsync(specialtyCode, page, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetPatientsBySpecialtyMultipleSimpleAsync(string[] specialtyCode, int page, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetPatientsBySpecialtyMultipleSimpleOperationCompleted == null)) {
                this.GetPatientsBySpecialtyMultipleSimpleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientsBySpecialtyMultipleSimpleOperationCompleted);
            }
            this.InvokeAsync("GetPatientsBySpecialtyMultipleSimple", new object[] {
                        specialtyCode,
                        page,
                        authorisationRequirements}, this.GetPatientsBySpecialtyMultipleSimpleOperationCompleted, userState);
        }
        
        private void OnGetPatientsBySpecialtyMultipleSimpleOperationCompleted(object arg) {
            if ((this.GetPatientsBySpecialtyMultipleSimpleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientsBySpecialtyMultipleSimpleCompleted(this, new GetPatientsBySpecialtyMultipleSimpleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDocumentTypes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DocumentType[] GetDocumentTypes(AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetDocumentTypes", new object[] {
                        authorisationRequirements});
            return ((DocumentType[])(results[0]));
        }
        
        /// <remarks/>
        public void GetDocumentTypesAsync(AuthorisationRequirements authorisationRequirements) {
            this.GetDocumentTypesAsync(authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetDocumentTypesAsync(AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetDocumentTypesOperationCompleted == null)) {
                this.GetDocumentTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentTypesOperationCompleted);
            }
            this.InvokeAsync("GetDocumentTypes", new object[] {
                        authorisationRequirements}, this.GetDocumentTypesOperationCompleted, userState);
        }
        
        private void OnGetDocumentTypesOperationCompleted(object arg) {
            if ((this.GetDocumentTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentTypesCompleted(this, new GetDocumentTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AcknowledgeNotifications", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AcknowledgeNotifications(string[] reportIds, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("AcknowledgeNotifications", new object[] {
                        reportIds,
                        authorisationRequirements});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AcknowledgeNotificationsAsync(string[] reportIds, AuthorisationRequirements authorisationRequirements) {
            this.AcknowledgeNotificationsAsync(reportIds, authorisationRequirements, null);
        }
                /// <remarks/>
        public void AcknowledgeNotificationsAsync(string[] reportIds, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.AcknowledgeNotificationsOperationCompleted == null)) {
                this.AcknowledgeNotificationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAcknowledgeNotificationsOperationCompleted);
            }
            this.InvokeAsync("AcknowledgeNotifications", new object[] {
                        reportIds,
                        authorisationRequirements}, this.AcknowledgeNotificationsOperationCompleted, userState);
        }
        
        private void OnAcknowledgeNotificationsOperationCompleted(object arg) {
            if ((this.AcknowledgeNotificationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AcknowledgeNotificationsCompleted(this, new AcknowledgeNotificationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReferralsAwaitingPrioritisationCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetReferralsAwaitingPrioritisationCount(AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetReferralsAwaitingPrioritisationCount", new object[] {
                        authorisationRequirements});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetReferralsAwaitingPrioritisationCountAsync(AuthorisationRequirements authorisationRequirements) {
            this.GetReferralsAwaitingPrioritisationCountAsync(authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetReferralsAwaitingPrioritisationCountAsync(AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetReferralsAwaitingPrioritisationCountOperationCompleted == null)) {
                this.GetReferralsAwaitingPrioritisationCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReferralsAwaitingPrioritisationCountOperationCompleted);
            }
            this.InvokeAsync("GetReferralsAwaitingPrioritisationCount", new object[] {
                        authorisationRequirements}, this.GetReferralsAwaitingPrioritisationCountOperationCompleted, userState);
        }
        
        private void OnGetReferralsAwaitingPrioritisationCountOperationCompleted(object arg) {
            if ((this.GetReferralsAwaitingPrioritisationCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReferralsAwaitingPrioritisationCountCompleted(this, new GetReferralsAwaitingPrioritisationCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDALsAwaitingSignOffCountByGMC", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDALsAwaitingSignOffCountByGMC(string gmcCode, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetDALsAwaitingSignOffCountByGMC", new object[] {
                        gmcCode,
                        authorisationRequirements});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetDALsAwaitingSignOffCountByGMCAsync(string gmcCode, AuthorisationRequirements authorisationRequirements) {
            this.GetDALsAwaitingSignOffCountByGMCAsync(gmcCode, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetDALsAwaitingSignOffCountByGMCAsync(string gmcCode, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetDALsAwaitingSignOffCountByGMCOperationCompleted == null)) {
                this.GetDALsAwaitingSignOffCountByGMCOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDALsAwaitingSignOffCountByGMCOperationCompleted);
            }
            this.InvokeAsync("GetDALsAwaitingSignOffCountByGMC", new object[] {
                        gmcCode,
                        authorisationRequirements}, this.GetDALsAwaitingSignOffCountByGMCOperationCompleted, userState);
        }
        
        private void OnGetDALsAwaitingSignOffCountByGMCOperationCompleted(object arg) {
            if ((this.GetDALsAwaitingSignOffCountByGMCCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDALsAwaitingSignOffCountByGMCCompleted(this, new GetDALsAwaitingSignOffCountByGMCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResultsAwaitingSingOffCountByGMC", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetResultsAwaitingSingOffCountByGMC(string gmcCode, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetResultsAwaitingSingOffCountByGMC", new object[] {
                        gmcCode,
                        authorisationRequirements});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetResultsAwaitingSingOffCountByGMCAsync(string gmcCode, AuthorisationRequirements authorisationRequirements) {
            this.GetResultsAwaitingSingOffCountByGMCAsync(gmcCode, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetResultsAwaitingSingOffCountByGMCAsync(string gmcCode, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetResultsAwaitingSingOffCountByGMCOperationCompleted == null)) {
                this.GetResultsAwaitingSingOffCountByGMCOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResultsAwaitingSingOffCountByGMCOperationCompleted);
            }
            this.InvokeAsync("GetResultsAwaitingSingOffCountByGMC", new object[] {
                        gmcCode,
                        authorisationRequirements}, this.GetResultsAwaitingSingOffCountByGMCOperationCompleted, userState);
        }
        
        private void OnGetResultsAwaitingSingOffCountByGMCOperationCompleted(object arg) {
            if ((this.GetResultsAwaitingSingOffCountByGMCCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResultsAwaitingSingOffCountByGMCCompleted(this, new GetResultsAwaitingSingOffCountByGMCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTestResultPublisher", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetTestResultPublisher(AuthorisationRequirements authorisationRequirements, string specNumber, string orgId, string site, string department) {
            object[] results = this.Invoke("GetTestResultPublisher", new object[] {
                        authorisationRequirements,
                        specNumber,
                        orgId,
                        site,
                        department});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetTestResultPublisherAsync(AuthorisationRequirements authorisationRequirements, string specNumber, string orgId, string site, string department) {
            this.GetTestResultPublisherAsync(authorisationRequirements, specNumber, orgId, site, department, null);
        }
                /// <remarks/>
        public void GetTestResultPublisherAsync(AuthorisationRequirements authorisationRequirements, string specNumber, string orgId, string site, string department, object userState) {
            if ((this.GetTestResultPublisherOperationCompleted == null)) {
                this.GetTestResultPublisherOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTestResultPublisherOperationCompleted);
            }
            this.InvokeAsync("GetTestResultPublisher", new object[] {
                        authorisationRequirements,
                        specNumber,
                        orgId,
                        site,
                        department}, this.GetTestResultPublisherOperationCompleted, userState);
        }
        
        private void OnGetTestResultPublisherOperationCompleted(object arg) {
            if ((this.GetTestResultPublisherCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTestResultPublisherCompleted(this, new GetTestResultPublisherCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResultsAwaitingSignOfListByGMC", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UnsignedNotificationStructure[] GetResultsAwaitingSignOfListByGMC(string gmcCode, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetResultsAwaitingSignOfListByGMC", new object[] {
                        gmcCode,
                        authorisationRequirements});
            return ((UnsignedNotificationStructure[])(results[0]));
        }
        
        /// <remarks/>
        public void GetResultsAwaitingSignOfListByGMCAsync(string gmcCode, AuthorisationRequirements authorisationRequirements) {
            this.GetResultsAwaitingSignOfListByGMCAsync(gmcCode, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetResultsAwaitingSignOfListByGMCAsync(string gmcCode, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetResultsAwaitingSignOfListByGMCOperationCompleted == null)) {
                this.GetResultsAwaitingSignOfListByGMCOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResultsAwaitingSignOfListByGMCOperationCompleted);
            }
            this.InvokeAsync("GetResultsAwaitingSignOfListByGMC", new object[] {
                        gmcCode,
                        authorisationRequirements}, this.GetResultsAwaitingSignOfListByGMCOperationCompleted, userState);
        }
        
        private void OnGetResultsAwaitingSignOfListByGMCOperationCompleted(object arg) {
            if ((this.GetResultsAwaitingSignOfListByGMCCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResultsAwaitingSignOfListByGMCCompleted(this, new GetResultsAwaitingSignOfListByGMCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResultsAwaitingSignOfListByUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UnsignedNotificationStructure[] GetResultsAwaitingSignOfListByUser(AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetResultsAwaitingSignOfListByUser", new object[] {
                        authorisationRequirements});
            return ((UnsignedNotificationStructure[])(results[0]));
        }
        
        /// <remarks/>
        public void GetResultsAwaitingSignOfListByUserAsync(AuthorisationRequirements authorisationRequirements) {
            this.GetResultsAwaitingSignOfListByUserAsync(authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetResultsAwaitingSignOfListByUserAsync(AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetResultsAwaitingSignOfListByUserOperationCompleted == null)) {
                this.GetResultsAwaitingSignOfListByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResultsAwaitingSignOfListByUserOperationCompleted);
            }
            this.InvokeAsync("GetResultsAwaitingSignOfListByUser", new object[] {
                        authorisationRequirements}, this.GetResultsAwaitingSignOfListByUserOperationCompleted, userState);
        }
        
        private void OnGetResultsAwaitingSignOfListByUserOperationCompleted(object arg) {
            if ((this.GetResultsAwaitingSignOfListByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResultsAwaitingSignOfListByUserCompleted(this, new GetResultsAwaitingSignOfListByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResultsAwaitingSignOfListByTeam", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UnsignedNotificationStructure[] GetResultsAwaitingSignOfListByTeam(AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetResultsAwaitingSignOfListByTeam", new object[] {
                        authorisationRequirements});
            return ((UnsignedNotificationStructure[])(results[0]));
        }
        
        /// <remarks/>
        public void GetResultsAwaitingSignOfListByTeamAsync(AuthorisationRequirements authorisationRequirements) {
            this.GetResultsAwaitingSignOfListByTeamAsync(authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetResultsAwaitingSignOfListByTeamAsync(AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetResultsAwaitingSignOfListByTeamOperationCompleted == null)) {
                this.GetResultsAwaitingSignOfListByTeamOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResultsAwaitingSignOfListByTeamOperationCompleted);
            }
            this.InvokeAsync("GetResultsAwaitingSignOfListByTeam", new object[] {
                        authorisationRequirements}, this.GetResultsAwaitingSignOfListByTeamOperationCompleted, userState);
        }
        
        private void OnGetResultsAwaitingSignOfListByTeamOperationCompleted(object arg) {
            if ((this.GetResultsAwaitingSignOfListByTeamCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResultsAwaitingSignOfListByTeamCompleted(this, new GetResultsAwaitingSignOfListByTeamCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWatchListCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetWatchListCount(AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetWatchListCount", new object[] {
                        authorisationRequirements});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetWatchListCountAsync(AuthorisationRequirements authorisationRequirements) {
            this.GetWatchListCountAsync(authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetWatchListCountAsync(AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetWatchListCountOperationCompleted == null)) {
                this.GetWatchListCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWatchListCountOperationCompleted);
            }
            this.InvokeAsync("GetWatchListCount", new object[] {
                        authorisationRequirements}, this.GetWatchListCountOperationCompleted, userState);
        }
        
        private void OnGetWatchListCountOperationCompleted(object arg) {
            if ((this.GetWatchListCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWatchListCountCompleted(this, new GetWatchListCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWatchListTestResultCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetWatchListTestResultCount(AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetWatchListTestResultCount", new object[] {
                        authorisationRequirements});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetWatchListTestResultCountAsync(AuthorisationRequirements authorisationRequirements) {
            this.GetWatchListTestResultCountAsync(authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetWatchListTestResultCountAsync(AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetWatchListTestResultCountOperationCompleted == null)) {
                this.GetWatchListTestResultCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWatchListTestResultCountOperationCompleted);
            }
            this.InvokeAsync("GetWatchListTestResultCount", new object[] {
                        authorisationRequirements}, this.GetWatchListTestResultCountOperationCompleted, userState);
        }
        
        private void OnGetWatchListTestResultCountOperationCompleted(object arg) {
            if ((this.GetWatchListTestResultCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWatchListTestResultCountCompleted(this, new GetWatchListTestResultCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWatchListOverDueToDoCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetWatchListOverDueToDoCount(AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetWatchListOverDueToDoCount", new object[] {
                        authorisationRequirements});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetWatchListOverDueToDoCountAsync(AuthorisationRequirements authorisationRequirements) {
            this.GetWatchListOverDueToDoCountAsync(authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetWatchListOverDueToDoCountAsync(AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetWatchListOverDueToDoCountOperationCompleted == null)) {
                this.GetWatchListOverDueToDoCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWatchListOverDueToDoCountOperationCompleted);
            }
            this.InvokeAsync("GetWatchListOverDueToDoCount", new object[] {
                        authorisationRequirements}, this.GetWatchListOverDueToDoCountOperationCompleted, userState);
        }
        
        private void OnGetWatchListOverDueToDoCountOperationCompleted(object arg) {
            if ((this.GetWatchListOverDueToDoCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWatchListOverDueToDoCountCompleted(this, new GetWatchListOverDueToDoCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveToDoItem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ToDoItem SaveToDoItem(ToDoItem toDoItem, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("SaveToDoItem", new object[] {
                        toDoItem,
                        authorisationRequirements});
            return ((ToDoItem)(results[0]));
        }
        
        /// <remarks/>
        public void SaveToDoItemAsync(ToDoItem toDoItem, AuthorisationRequirements authorisationRequirements) {
            this.SaveToDoItemAsync(toDoItem, authorisationRequirements, null);
        }
                /// <remarks/>
        public void SaveToDoItemAsync(ToDoItem toDoItem, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.SaveToDoItemOperationCompleted == null)) {
                this.SaveToDoItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveToDoItemOperationCompleted);
            }
            this.InvokeAsync("SaveToDoItem", new object[] {
                        toDoItem,
                        authorisationRequirements}, this.SaveToDoItemOperationCompleted, userState);
        }
        
        private void OnSaveToDoItemOperationCompleted(object arg) {
            if ((this.SaveToDoItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveToDoItemCompleted(this, new SaveToDoItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetToDoItemsByPatient", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ToDoItem[] GetToDoItemsByPatient(string patientId, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetToDoItemsByPatient", new object[] {
                        patientId,
                        authorisationRequirements});
            return ((ToDoItem[])(results[0]));
        }
        
        /// <remarks/>
        public void GetToDoItemsByPatientAsync(string patientId, AuthorisationRequirements authorisationRequirements) {
            this.GetToDoItemsByPatientAsync(patientId, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetToDoItemsByPatientAsync(string patientId, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetToDoItemsByPatientOperationCompleted == null)) {
                this.GetToDoItemsByPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetToDoItemsByPatientOperationCompleted);
            }
            this.InvokeAsync("GetToDoItemsByPatient", new object[] {
                        patientId,
                        authorisationRequirements}, this.GetToDoItemsByPatientOperationCompleted, userState);
        }
        
        private void OnGetToDoItemsByPatientOperationCompleted(object arg) {
            if ((this.GetToDoItemsByPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetToDoItemsByPatientCompleted(this, new GetToDoItemsByPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddPatientInformation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddPatientInformation(string patientId, string text, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("AddPatientInformation", new object[] {
                        patientId,
                        text,
                        authorisationRequirements});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AddPatientInformationAsync(string patientId, string text, AuthorisationRequirements authorisationRequirements) {
            this.AddPatientInformationAsync(patientId, text, authorisationRequirements, null);
        }
                /// <remarks/>
        public void AddPatientInformationAsync(string patientId, string text, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.AddPatientInformationOperationCompleted == null)) {
                this.AddPatientInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddPatientInformationOperationCompleted);
            }
            this.InvokeAsync("AddPatientInformation", new object[] {
                        patientId,
                        text,
                        authorisationRequirements}, this.AddPatientInformationOperationCompleted, userState);
        }
        
        private void OnAddPatientInformationOperationCompleted(object arg) {
            if ((this.AddPatientInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddPatientInformationCompleted(this, new AddPatientInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientInformationHistoryByPatient", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientInformation[] GetPatientInformationHistoryByPatient(string patientId, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetPatientInformationHistoryByPatient", new object[] {
                        patientId,
                        authorisationRequirements});
            return ((PatientInformation[])(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientInformationHistoryByPatientAsync(string patientId, AuthorisationRequirements authorisationRequirements) {
            this.GetPatientInformationHistoryByPatientAsync(patientId, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetPatientInformationHistoryByPatientAsync(string patientId, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetPatientInformationHistoryByPatientOperationCompleted == null)) {
                this.GetPatientInformationHistoryByPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientInformationHistoryByPatientOperationCompleted);
            }
            this.InvokeAsync("GetPatientInformationHistoryByPatient", new object[] {
                        patientId,
                        authorisationRequirements}, this.GetPatientInformationHistoryByPatientOperationCompleted, userState);
        }
        
        private void OnGetPatientInformationHistoryByPatientOperationCompleted(object arg) {
            if ((this.GetPatientInformationHistoryByPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientInformationHistoryByPatientCompleted(this, new GetPatientInformationHistoryByPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNotificationsByPatient", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NotificationDetail[] GetNotificationsByPatient(Patient patient, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetNotificationsByPatient", new object[] {
                        patient,
                        authorisationRequirements});
            return ((NotificationDetail[])(results[0]));
        }
        
        /// <remarks/>
        public void GetNotificationsByPatientAsync(Patient patient, AuthorisationRequirements authorisationRequirements) {
            this.GetNotificationsByPatientAsync(patient, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetNotificationsByPatientAsync(Patient patient, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetNotificationsByPatientOperationCompleted == null)) {
                this.GetNotificationsByPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNotificationsByPatientOperationCompleted);
            }
            this.InvokeAsync("GetNotificationsByPatient", new object[] {
                        patient,
                        authorisationRequirements}, this.GetNotificationsByPatientOperationCompleted, userState);
        }
        
        private void OnGetNotificationsByPatientOperationCompleted(object arg) {
            if ((this.GetNotificationsByPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNotificationsByPatientCompleted(this, new GetNotificationsByPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientAdmissionDetails", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AdmissionDetailsStructure[] GetPatientAdmissionDetails(string hospitalNumber, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetPatientAdmissionDetails", new object[] {
                        hospitalNumber,
                        authorisationRequirements});
            return ((AdmissionDetailsStructure[])(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientAdmissionDetailsAsync(string hospitalNumber, AuthorisationRequirements authorisationRequirements) {
            this.GetPatientAdmissionDetailsAsync(hospitalNumber, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetPatientAdmissionDetailsAsync(string hospitalNumber, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetPatientAdmissionDetailsOperationCompleted == null)) {
                this.GetPatientAdmissionDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientAdmissionDetailsOperationCompleted);
            }
            this.InvokeAsync("GetPatientAdmissionDetails", new object[] {
                        hospitalNumber,
                        authorisationRequirements}, this.GetPatientAdmissionDetailsOperationCompleted, userState);
        }
        
        private void OnGetPatientAdmissionDetailsOperationCompleted(object arg) {
            if ((this.GetPatientAdmissionDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientAdmissionDetailsCompleted(this, new GetPatientAdmissionDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPASEntities", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PASEntities GetPASEntities(AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetPASEntities", new object[] {
                        authorisationRequirements});
            return ((PASEntities)(results[0]));
        }
        
        /// <remarks/>
        public void GetPASEntitiesAsync(AuthorisationRequirements authorisationRequirements) {
            this.GetPASEntitiesAsync(authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetPASEntitiesAsync(AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetPASEntitiesOperationCompleted == null)) {
                this.GetPASEntitiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPASEntitiesOperationCompleted);
            }
            this.InvokeAsync("GetPASEntities", new object[] {
                        authorisationRequirements}, this.GetPASEntitiesOperationCompleted, userState);
        }
        
        private void OnGetPASEntitiesOperationCompleted(object arg) {
            if ((this.GetPASEntitiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPASEntitiesCompleted(this, new GetPASEntitiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPASEntitiesFresh", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PASEntities GetPASEntitiesFresh(AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetPASEntitiesFresh", new object[] {
                        authorisationRequirements});
            return ((PASEntities)(results[0]));
        }
        
        /// <remarks/>
        public void GetPASEntitiesFreshAsync(AuthorisationRequirements authorisationRequirements) {
            this.GetPASEntitiesFreshAsync(authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetPASEntitiesFreshAsync(AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetPASEntitiesFreshOperationCompleted == null)) {
                this.GetPASEntitiesFreshOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPASEntitiesFreshOperationCompleted);
            }
            this.InvokeAsync("GetPASEntitiesFresh", new object[] {
                        authorisationRequirements}, this.GetPASEntitiesFreshOperationCompleted, userState);
        }
        
        private void OnGetPASEntitiesFreshOperationCompleted(object arg) {
            if ((this.GetPASEntitiesFreshCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPASEntitiesFreshCompleted(this, new GetPASEntitiesFreshCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TransferPatient", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TransferPatient(Patient patient, AdtModel adtModel, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("TransferPatient", new object[] {
                        patient,
                        adtModel,
                        authorisationRequirements});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void TransferPatientAsync(Patient patient, AdtModel adtModel, AuthorisationRequirements authorisationRequirements) {
            this.TransferPatientAsync(patient, adtModel, authorisationRequirements, null);
        }
                /// <remarks/>
        public void TransferPatientAsync(Patient patient, AdtModel adtModel, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.TransferPatientOperationCompleted == null)) {
                this.TransferPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTransferPatientOperationCompleted);
            }
            this.InvokeAsync("TransferPatient", new object[] {
                        patient,
                        adtModel,
                        authorisationRequirements}, this.TransferPatientOperationCompleted, userState);
        }
        
        private void OnTransferPatientOperationCompleted(object arg) {
            if ((this.TransferPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TransferPatientCompleted(this, new TransferPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWatchListPatients", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PagedPatientList GetWatchListPatients(int page, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetWatchListPatients", new object[] {
                        page,
                        authorisationRequirements});
            return ((PagedPatientList)(results[0]));
        }
        
        /// <remarks/>
        public void GetWatchListPatientsAsync(int page, AuthorisationRequirements authorisationRequirements) {
            this.GetWatchListPatientsAsync(page, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetWatchListPatientsAsync(int page, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetWatchListPatientsOperationCompleted == null)) {
                this.GetWatchListPatientsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWatchListPatientsOperationCompleted);
            }
            this.InvokeAsync("GetWatchListPatients", new object[] {
                        page,
                        authorisationRequirements}, this.GetWatchListPatientsOperationCompleted, userState);
        }
        
        private void OnGetWatchListPatientsOperationCompleted(object arg) {
            if ((this.GetWatchListPatientsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWatchListPatientsCompleted(this, new GetWatchListPatientsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWatchListPatientsByUsedIdSimple", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PagedPatientList GetWatchListPatientsByUsedIdSimple(int page, string userId, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetWatchListPatientsByUsedIdSimple", new object[] {
                        page,
                        userId,
                        authorisationRequirements});
            return ((PagedPatientList)(results[0]));
        }
        
        /// <remarks/>
        public void GetWatchListPatientsByUsedIdSimpleAsync(int page, string userId, AuthorisationRequirements authorisationRequirements) {
            this.GetWatchListPatientsByUsedIdSimpleAsync(page, userId, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetWatchListPatientsByUsedIdSimpleAsync(int page, string userId, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetWatchListPatientsByUsedIdSimpleOperationCompleted == null)) {
                this.GetWatchListPatientsByUsedIdSimpleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWatchListPatientsByUsedIdSimpleOperationCompleted);
            }
            this.InvokeAsync("GetWatchListPatientsByUsedIdSimple", new object[] {
                        page,
                        userId,
                        authorisationRequirements}, this.GetWatchListPatientsByUsedIdSimpleOperationCompleted, userState);
        }
        
        private void OnGetWatchListPatientsByUsedIdSimpleOperationCompleted(object arg) {
            if ((this.GetWatchListPatientsByUsedIdSimpleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWatchListPatientsByUsedIdSimpleCompleted(this, new GetWatchListPatientsByUsedIdSimpleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWatchListPatientsByUsedId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PagedPatientList GetWatchListPatientsByUsedId(int page, string userId, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetWatchListPatientsByUsedId", new object[] {
                        page,
                        userId,
                        authorisationRequirements});
            return ((PagedPatientList)(results[0]));
        }
        
        /// <remarks/>
        public void GetWatchListPatientsByUsedIdAsync(int page, string userId, AuthorisationRequirements authorisationRequirements) {
            this.GetWatchListPatientsByUsedIdAsync(page, userId, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetWatchListPatientsByUsedIdAsync(int page, string userId, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetWatchListPatientsByUsedIdOperationCompleted == null)) {
                this.GetWatchListPatientsByUsedIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWatchListPatientsByUsedIdOperationCompleted);
            }
            this.InvokeAsync("GetWatchListPatientsByUsedId", new object[] {
                        page,
                        userId,
                        authorisationRequirements}, this.GetWatchListPatientsByUsedIdOperationCompleted, userState);
        }
        
        private void OnGetWatchListPatientsByUsedIdOperationCompleted(object arg) {
            if ((this.GetWatchListPatientsByUsedIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWatchListPatientsByUsedIdCompleted(this, new GetWatchListPatientsByUsedIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddPatientToWatchList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddPatientToWatchList(Patient patient, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("AddPatientToWatchList", new object[] {
                        patient,
                        authorisationRequirements});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AddPatientToWatchListAsync(Patient patient, AuthorisationRequirements authorisationRequirements) {
            this.AddPatientToWatchListAsync(patient, authorisationRequirements, null);
        }
                /// <remarks/>
        public void AddPatientToWatchListAsync(Patient patient, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.AddPatientToWatchListOperationCompleted == null)) {
                this.AddPatientToWatchListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddPatientToWatchListOperationCompleted);
            }
            this.InvokeAsync("AddPatientToWatchList", new object[] {
                        patient,
                        authorisationRequirements}, this.AddPatientToWatchListOperationCompleted, userState);
        }
        
        private void OnAddPatientToWatchListOperationCompleted(object arg) {
            if ((this.AddPatientToWatchListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddPatientToWatchListCompleted(this, new AddPatientToWatchListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RemovePatientFromWatchList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RemovePatientFromWatchList(string domain, string patientId, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("RemovePatientFromWatchList", new object[] {
                        domain,
                        patientId,
                        authorisationRequirements});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void RemovePatientFromWatchListAsync(string domain, string patientId, AuthorisationRequirements authorisationRequirements) {
            this.RemovePatientFromWatchListAsync(domain, patientId, authorisationRequirements, null);
        }
                /// <remarks/>
        public void RemovePatientFromWatchListAsync(string domain, string patientId, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.RemovePatientFromWatchListOperationCompleted == null)) {
                this.RemovePatientFromWatchListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemovePatientFromWatchListOperationCompleted);
            }
            this.InvokeAsync("RemovePatientFromWatchList", new object[] {
                        domain,
                        patientId,
                        authorisationRequirements}, this.RemovePatientFromWatchListOperationCompleted, userState);
        }
        
        private void OnRemovePatientFromWatchListOperationCompleted(object arg) {
            if ((this.RemovePatientFromWatchListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemovePatientFromWatchListCompleted(this, new RemovePatientFromWatchListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWatchListUsers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PickerItem[] GetWatchListUsers(AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetWatchListUsers", new object[] {
                        authorisationRequirements});
            return ((PickerItem[])(results[0]));
        }
        
        /// <remarks/>
        public void GetWatchListUsersAsync(AuthorisationRequirements authorisationRequirements) {
            this.GetWatchListUsersAsync(authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetWatchListUsersAsync(AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetWatchListUsersOperationCompleted == null)) {
                this.GetWatchListUsersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWatchListUsersOperationCompleted);
            }
            this.InvokeAsync("GetWatchListUsers", new object[] {
                        authorisationRequirements}, this.GetWatchListUsersOperationCompleted, userState);
        }
        
        private void OnGetWatchListUsersOperationCompleted(object arg) {
            if ((this.GetWatchListUsersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWatchListUsersCompleted(this, new GetWatchListUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePatientOnWatchList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdatePatientOnWatchList(Patient patient, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("UpdatePatientOnWatchList", new object[] {
                        patient,
                        authorisationRequirements});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdatePatientOnWatchListAsync(Patient patient, AuthorisationRequirements authorisationRequirements) {
            this.UpdatePatientOnWatchListAsync(patient, authorisationRequirements, null);
        }
                /// <remarks/>
        public void UpdatePatientOnWatchListAsync(Patient patient, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.UpdatePatientOnWatchListOperationCompleted == null)) {
                this.UpdatePatientOnWatchListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePatientOnWatchListOperationCompleted);
            }
            this.InvokeAsync("UpdatePatientOnWatchList", new object[] {
                        patient,
                        authorisationRequirements}, this.UpdatePatientOnWatchListOperationCompleted, userState);
        }
        
        private void OnUpdatePatientOnWatchListOperationCompleted(object arg) {
            if ((this.UpdatePatientOnWatchListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePatientOnWatchListCompleted(this, new UpdatePatientOnWatchListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsPatientOnWatchList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsPatientOnWatchList(string domain, string patientId, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("IsPatientOnWatchList", new object[] {
                        domain,
                        patientId,
                        authorisationRequirements});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsPatientOnWatchListAsync(string domain, string patientId, AuthorisationRequirements authorisationRequirements) {
            this.IsPatientOnWatchListAsync(domain, patientId, authorisationRequirements, null);
        }
                /// <remarks/>
        public void IsPatientOnWatchListAsync(string domain, string patientId, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.IsPatientOnWatchListOperationCompleted == null)) {
                this.IsPatientOnWatchListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsPatientOnWatchListOperationCompleted);
            }
            this.InvokeAsync("IsPatientOnWatchList", new object[] {
                        domain,
                        patientId,
                        authorisationRequirements}, this.IsPatientOnWatchListOperationCompleted, userState);
        }
        
        private void OnIsPatientOnWatchListOperationCompleted(object arg) {
            if ((this.IsPatientOnWatchListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsPatientOnWatchListCompleted(this, new IsPatientOnWatchListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AuditUserScreenshot", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AuditUserScreenshot(ScreenshotAudit screenshotAudit, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("AuditUserScreenshot", new object[] {
                        screenshotAudit,
                        authorisationRequirements});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AuditUserScreenshotAsync(ScreenshotAudit screenshotAudit, AuthorisationRequirements authorisationRequirements) {
            this.AuditUserScreenshotAsync(screenshotAudit, authorisationRequirements, null);
        }
                /// <remarks/>
        public void AuditUserScreenshotAsync(ScreenshotAudit screenshotAudit, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.AuditUserScreenshotOperationCompleted == null)) {
                this.AuditUserScreenshotOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAuditUserScreenshotOperationCompleted);
            }
            this.InvokeAsync("AuditUserScreenshot", new object[] {
                        screenshotAudit,
                        authorisationRequirements}, this.AuditUserScreenshotOperationCompleted, userState);
        }
        
        private void OnAuditUserScreenshotOperationCompleted(object arg) {
            if ((this.AuditUserScreenshotCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AuditUserScreenshotCompleted(this, new AuditUserScreenshotCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AuditUserScreenshots", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AuditUserScreenshots(ScreenshotAudit[] screenshotAudits, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("AuditUserScreenshots", new object[] {
                        screenshotAudits,
                        authorisationRequirements});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AuditUserScreenshotsAsync(ScreenshotAudit[] screenshotAudits, AuthorisationRequirements authorisationRequirements) {
            this.AuditUserScreenshotsAsync(screenshotAudits, authorisationRequirements, null);
        }
                /// <remarks/>
        public void AuditUserScreenshotsAsync(ScreenshotAudit[] screenshotAudits, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.AuditUserScreenshotsOperationCompleted == null)) {
                this.AuditUserScreenshotsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAuditUserScreenshotsOperationCompleted);
            }
            this.InvokeAsync("AuditUserScreenshots", new object[] {
                        screenshotAudits,
                        authorisationRequirements}, this.AuditUserScreenshotsOperationCompleted, userState);
        }
        
        private void OnAuditUserScreenshotsOperationCompleted(object arg) {
            if ((this.AuditUserScreenshotsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AuditUserScreenshotsCompleted(this, new AuditUserScreenshotsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LogOut", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LogOut(AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("LogOut", new object[] {
                        authorisationRequirements});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void LogOutAsync(AuthorisationRequirements authorisationRequirements) {
            this.LogOutAsync(authorisationRequirements, null);
        }
                /// <remarks/>
        public void LogOutAsync(AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.LogOutOperationCompleted == null)) {
                this.LogOutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogOutOperationCompleted);
            }
            this.InvokeAsync("LogOut", new object[] {
                        authorisationRequirements}, this.LogOutOperationCompleted, userState);
        }
        
        private void OnLogOutOperationCompleted(object arg) {
            if ((this.LogOutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogOutCompleted(this, new LogOutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AuditResultSummaryViewed", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AuditResultSummaryViewed(Patient patient, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("AuditResultSummaryViewed", new object[] {
                        patient,
                        authorisationRequirements});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AuditResultSummaryViewedAsync(Patient patient, AuthorisationRequirements authorisationRequirements) {
            this.AuditResultSummaryViewedAsync(patient, authorisationRequirements, null);
        }
                /// <remarks/>
        public void AuditResultSummaryViewedAsync(Patient patient, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.AuditResultSummaryViewedOperationCompleted == null)) {
                this.AuditResultSummaryViewedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAuditResultSummaryViewedOperationCompleted);
            }
            this.InvokeAsync("AuditResultSummaryViewed", new object[] {
                        patient,
                        authorisationRequirements}, this.AuditResultSummaryViewedOperationCompleted, userState);
        }
        
        private void OnAuditResultSummaryViewedOperationCompleted(object arg) {
            if ((this.AuditResultSummaryViewedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AuditResultSummaryViewedCompleted(this, new AuditResultSummaryViewedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRequestResultItemsByPatient", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RequestResultResponse GetRequestResultItemsByPatient(Patient patient, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetRequestResultItemsByPatient", new object[] {
                        patient,
                        authorisationRequirements});
            return ((RequestResultResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetRequestResultItemsByPatientAsync(Patient patient, AuthorisationRequirements authorisationRequirements) {
            this.GetRequestResultItemsByPatientAsync(patient, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetRequestResultItemsByPatientAsync(Patient patient, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetRequestResultItemsByPatientOperationCompleted == null)) {
                this.GetRequestResultItemsByPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRequestResultItemsByPatientOperationCompleted);
            }
            this.InvokeAsync("GetRequestResultItemsByPatient", new object[] {
                        patient,
                        authorisationRequirements}, this.GetRequestResultItemsByPatientOperationCompleted, userState);
        }
        
        private void OnGetRequestResultItemsByPatientOperationCompleted(object arg) {
            if ((this.GetRequestResultItemsByPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRequestResultItemsByPatientCompleted(this, new GetRequestResultItemsByPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRequestResultItemsByPatientSimple", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RequestResultResponse GetRequestResultItemsByPatientSimple(Patient patient, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetRequestResultItemsByPatientSimple", new object[] {
                        patient,
                        authorisationRequirements});
            return ((RequestResultResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetRequestResultItemsByPatientSimpleAsync(Patient patient, AuthorisationRequirements authorisationRequirements) {
            this.GetRequestResultItemsByPatientSimpleAsync(patient, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetRequestResultItemsByPatientSimpleAsync(Patient patient, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetRequestResultItemsByPatientSimpleOperationCompleted == null)) {
                this.GetRequestResultItemsByPatientSimpleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRequestResultItemsByPatientSimpleOperationCompleted);
            }
            this.InvokeAsync("GetRequestResultItemsByPatientSimple", new object[] {
                        patient,
                        authorisationRequirements}, this.GetRequestResultItemsByPatientSimpleOperationCompleted, userState);
        }
        
        private void OnGetRequestResultItemsByPatientSimpleOperationCompleted(object arg) {
            if ((this.GetRequestResultItemsByPatientSimpleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRequestResultItemsByPatientSimpleCompleted(this, new GetRequestResultItemsByPatientSimpleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResult", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnhancedTestResult GetResult(string reportID, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetResult", new object[] {
                        reportID,
                        authorisationRequirements});
            return ((EnhancedTestResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetResultAsync(string reportID, AuthorisationRequirements authorisationRequirements) {
            this.GetResultAsync(reportID, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetResultAsync(string reportID, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetResultOperationCompleted == null)) {
                this.GetResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResultOperationCompleted);
            }
            this.InvokeAsync("GetResult", new object[] {
                        reportID,
                        authorisationRequirements}, this.GetResultOperationCompleted, userState);
        }
        
        private void OnGetResultOperationCompleted(object arg) {
            if ((this.GetResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResultCompleted(this, new GetResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResultBySpecimenNumber", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnhancedTestResult GetResultBySpecimenNumber(string specimenNumber, string site, string department, string orgCode, AuthorisationRequirements authorisationRequirements, string reportID) {
            object[] results = this.Invoke("GetResultBySpecimenNumber", new object[] {
                        specimenNumber,
                        site,
                        department,
                        orgCode,
                        authorisationRequirements,
                        reportID});
            return ((EnhancedTestResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetResultBySpecimenNumberAsync(string specimenNumber, string site, string department, string orgCode, AuthorisationRequirements authorisationRequirements, string reportID) {
            this.GetResultBySpecimenNumberAsync(specimenNumber, site, department, orgCode, authorisationRequirements, reportID, null);
        }
                /// <remarks/>
        public void GetResultBySpecimenNumberAsync(string specimenNumber, string site, string department, string orgCode, AuthorisationRequirements authorisationRequirements, string reportID, object userState) {
            if ((this.GetResultBySpecimenNumberOperationCompleted == null)) {
                this.GetResultBySpecimenNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResultBySpecimenNumberOperationCompleted);
            }
            this.InvokeAsync("GetResultBySpecimenNumber", new object[] {
                        specimenNumber,
                        site,
                        department,
                        orgCode,
                        authorisationRequirements,
                        reportID}, this.GetResultBySpecimenNumberOperationCompleted, userState);
        }
        
        private void OnGetResultBySpecimenNumberOperationCompleted(object arg) {
            if ((this.GetResultBySpecimenNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResultBySpecimenNumberCompleted(this, new GetResultBySpecimenNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRequest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ClinicalObservations GetRequest(string requestNumber, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetRequest", new object[] {
                        requestNumber,
                        authorisationRequirements});
            return ((ClinicalObservations)(results[0]));
        }
        
        /// <remarks/>
        public void GetRequestAsync(string requestNumber, AuthorisationRequirements authorisationRequirements) {
            this.GetRequestAsync(requestNumber, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetRequestAsync(string requestNumber, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetRequestOperationCompleted == null)) {
                this.GetRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRequestOperationCompleted);
            }
            this.InvokeAsync("GetRequest", new object[] {
                        requestNumber,
                        authorisationRequirements}, this.GetRequestOperationCompleted, userState);
        }
        
        private void OnGetRequestOperationCompleted(object arg) {
            if ((this.GetRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRequestCompleted(this, new GetRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRequestRad", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WRRSRequest GetRequestRad(string requestNumber, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetRequestRad", new object[] {
                        requestNumber,
                        authorisationRequirements});
            return ((WRRSRequest)(results[0]));
        }
        
        /// <remarks/>
        public void GetRequestRadAsync(string requestNumber, AuthorisationRequirements authorisationRequirements) {
            this.GetRequestRadAsync(requestNumber, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetRequestRadAsync(string requestNumber, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetRequestRadOperationCompleted == null)) {
                this.GetRequestRadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRequestRadOperationCompleted);
            }
            this.InvokeAsync("GetRequestRad", new object[] {
                        requestNumber,
                        authorisationRequirements}, this.GetRequestRadOperationCompleted, userState);
        }
        
        private void OnGetRequestRadOperationCompleted(object arg) {
            if ((this.GetRequestRadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRequestRadCompleted(this, new GetRequestRadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SignOffTestReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SignOffTestReport(string reportID, string specimenNumber, bool actionTaken, string additionalInformation, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("SignOffTestReport", new object[] {
                        reportID,
                        specimenNumber,
                        actionTaken,
                        additionalInformation,
                        authorisationRequirements});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SignOffTestReportAsync(string reportID, string specimenNumber, bool actionTaken, string additionalInformation, AuthorisationRequirements authorisationRequirements) {
            this.SignOffTestReportAsync(reportID, specimenNumber, actionTaken, additionalInformation, authorisationRequirements, null);
        }
                /// <remarks/>
        public void SignOffTestReportAsync(string reportID, string specimenNumber, bool actionTaken, string additionalInformation, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.SignOffTestReportOperationCompleted == null)) {
                this.SignOffTestReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSignOffTestReportOperationCompleted);
            }
            this.InvokeAsync("SignOffTestReport", new object[] {
                        reportID,
                        specimenNumber,
                        actionTaken,
                        additionalInformation,
                        authorisationRequirements}, this.SignOffTestReportOperationCompleted, userState);
        }
        
        private void OnSignOffTestReportOperationCompleted(object arg) {
            if ((this.SignOffTestReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SignOffTestReportCompleted(this, new SignOffTestReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateErrorLogs", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateErrorLogs(ErrorLog[] errorLogs, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("UpdateErrorLogs", new object[] {
                        errorLogs,
                        authorisationRequirements});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateErrorLogsAsync(ErrorLog[] errorLogs, AuthorisationRequirements authorisationRequirements) {
            this.UpdateErrorLogsAsync(errorLogs, authorisationRequirements, null);
        }
                /// <remarks/>
        public void UpdateErrorLogsAsync(ErrorLog[] errorLogs, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.UpdateErrorLogsOperationCompleted == null)) {
                this.UpdateErrorLogsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateErrorLogsOperationCompleted);
            }
            this.InvokeAsync("UpdateErrorLogs", new object[] {
                        errorLogs,
                        authorisationRequirements}, this.UpdateErrorLogsOperationCompleted, userState);
        }
        
        private void OnUpdateErrorLogsOperationCompleted(object arg) {
            if ((this.UpdateErrorLogsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateErrorLogsCompleted(this, new UpdateErrorLogsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReferenceData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReferenceData[] GetReferenceData(string type, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetReferenceData", new object[] {
                        type,
                        authorisationRequirements});
            return ((ReferenceData[])(results[0]));
        }
        
        /// <remarks/>
        public void GetReferenceDataAsync(string type, AuthorisationRequirements authorisationRequirements) {
            this.GetReferenceDataAsync(type, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetReferenceDataAsync(string type, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetReferenceDataOperationCompleted == null)) {
                this.GetReferenceDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReferenceDataOperationCompleted);
            }
            this.InvokeAsync("GetReferenceData", new object[] {
                        type,
                        authorisationRequirements}, this.GetReferenceDataOperationCompleted, userState);
        }
        
        private void OnGetReferenceDataOperationCompleted(object arg) {
            if ((this.GetReferenceDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReferenceDataCompleted(this, new GetReferenceDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetToDoCategories", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ToDoCategory[] GetToDoCategories(AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetToDoCategories", new object[] {
                        authorisationRequirements});
            return ((ToDoCategory[])(results[0]));
        }
        
        /// <remarks/>
        public void GetToDoCategoriesAsync(AuthorisationRequirements authorisationRequirements) {
            this.GetToDoCategoriesAsync(authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetToDoCategoriesAsync(AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetToDoCategoriesOperationCompleted == null)) {
                this.GetToDoCategoriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetToDoCategoriesOperationCompleted);
            }
            this.InvokeAsync("GetToDoCategories", new object[] {
                        authorisationRequirements}, this.GetToDoCategoriesOperationCompleted, userState);
        }
        
        private void OnGetToDoCategoriesOperationCompleted(object arg) {
            if ((this.GetToDoCategoriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetToDoCategoriesCompleted(this, new GetToDoCategoriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNotificationSettings", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NotificationSetting GetNotificationSettings(AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetNotificationSettings", new object[] {
                        authorisationRequirements});
            return ((NotificationSetting)(results[0]));
        }
        
        /// <remarks/>
        public void GetNotificationSettingsAsync(AuthorisationRequirements authorisationRequirements) {
            this.GetNotificationSettingsAsync(authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetNotificationSettingsAsync(AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetNotificationSettingsOperationCompleted == null)) {
                this.GetNotificationSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNotificationSettingsOperationCompleted);
            }
            this.InvokeAsync("GetNotificationSettings", new object[] {
                        authorisationRequirements}, this.GetNotificationSettingsOperationCompleted, userState);
        }
        
        private void OnGetNotificationSettingsOperationCompleted(object arg) {
            if ((this.GetNotificationSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNotificationSettingsCompleted(this, new GetNotificationSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveNotificationSettings", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveNotificationSettings(NotificationSetting notificationSettings, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("SaveNotificationSettings", new object[] {
                        notificationSettings,
                        authorisationRequirements});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SaveNotificationSettingsAsync(NotificationSetting notificationSettings, AuthorisationRequirements authorisationRequirements) {
            this.SaveNotificationSettingsAsync(notificationSettings, authorisationRequirements, null);
        }
                /// <remarks/>
        public void SaveNotificationSettingsAsync(NotificationSetting notificationSettings, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.SaveNotificationSettingsOperationCompleted == null)) {
                this.SaveNotificationSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveNotificationSettingsOperationCompleted);
            }
            this.InvokeAsync("SaveNotificationSettings", new object[] {
                        notificationSettings,
                        authorisationRequirements}, this.SaveNotificationSettingsOperationCompleted, userState);
        }
        
        private void OnSaveNotificationSettingsOperationCompleted(object arg) {
            if ((this.SaveNotificationSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveNotificationSettingsCompleted(this, new SaveNotificationSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPDFLink", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPDFLink(string path, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetPDFLink", new object[] {
                        path,
                        authorisationRequirements});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetPDFLinkAsync(string path, AuthorisationRequirements authorisationRequirements) {
            this.GetPDFLinkAsync(path, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetPDFLinkAsync(string path, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetPDFLinkOperationCompleted == null)) {
                this.GetPDFLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPDFLinkOperationCompleted);
            }
            this.InvokeAsync("GetPDFLink", new object[] {
                        path,
                        authorisationRequirements}, this.GetPDFLinkOperationCompleted, userState);
        }
        
        private void OnGetPDFLinkOperationCompleted(object arg) {
            if ((this.GetPDFLinkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPDFLinkCompleted(this, new GetPDFLinkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUserSettings", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserSetting GetUserSettings(AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetUserSettings", new object[] {
                        authorisationRequirements});
            return ((UserSetting)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserSettingsAsync(AuthorisationRequirements authorisationRequirements) {
            this.GetUserSettingsAsync(authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetUserSettingsAsync(AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetUserSettingsOperationCompleted == null)) {
                this.GetUserSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserSettingsOperationCompleted);
            }
            this.InvokeAsync("GetUserSettings", new object[] {
                        authorisationRequirements}, this.GetUserSettingsOperationCompleted, userState);
        }
        
        private void OnGetUserSettingsOperationCompleted(object arg) {
            if ((this.GetUserSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserSettingsCompleted(this, new GetUserSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveUserSettings", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveUserSettings(UserSetting userSettings, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("SaveUserSettings", new object[] {
                        userSettings,
                        authorisationRequirements});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SaveUserSettingsAsync(UserSetting userSettings, AuthorisationRequirements authorisationRequirements) {
            this.SaveUserSettingsAsync(userSettings, authorisationRequirements, null);
        }
                /// <remarks/>
        public void SaveUserSettingsAsync(UserSetting userSettings, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.SaveUserSettingsOperationCompleted == null)) {
                this.SaveUserSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveUserSettingsOperationCompleted);
            }
            this.InvokeAsync("SaveUserSettings", new object[] {
                        userSettings,
                        authorisationRequirements}, this.SaveUserSettingsOperationCompleted, userState);
        }
        
        private void OnSaveUserSettingsOperationCompleted(object arg) {
            if ((this.SaveUserSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveUserSettingsCompleted(this, new SaveUserSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPDFBytes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[] GetPDFBytes(string url, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetPDFBytes", new object[] {
                        url,
                        authorisationRequirements});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetPDFBytesAsync(string url, AuthorisationRequirements authorisationRequirements) {
            this.GetPDFBytesAsync(url, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetPDFBytesAsync(string url, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetPDFBytesOperationCompleted == null)) {
                this.GetPDFBytesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPDFBytesOperationCompleted);
            }
            this.InvokeAsync("GetPDFBytes", new object[] {
                        url,
                        authorisationRequirements}, this.GetPDFBytesOperationCompleted, userState);
        }
        
        private void OnGetPDFBytesOperationCompleted(object arg) {
            if ((this.GetPDFBytesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPDFBytesCompleted(this, new GetPDFBytesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUserHealthBoards", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HealthBoard[] GetUserHealthBoards(AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetUserHealthBoards", new object[] {
                        authorisationRequirements});
            return ((HealthBoard[])(results[0]));
        }
        
        /// <remarks/>
        public void GetUserHealthBoardsAsync(AuthorisationRequirements authorisationRequirements) {
            this.GetUserHealthBoardsAsync(authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetUserHealthBoardsAsync(AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetUserHealthBoardsOperationCompleted == null)) {
                this.GetUserHealthBoardsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserHealthBoardsOperationCompleted);
            }
            this.InvokeAsync("GetUserHealthBoards", new object[] {
                        authorisationRequirements}, this.GetUserHealthBoardsOperationCompleted, userState);
        }
        
        private void OnGetUserHealthBoardsOperationCompleted(object arg) {
            if ((this.GetUserHealthBoardsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserHealthBoardsCompleted(this, new GetUserHealthBoardsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SearchEMPIByNHSNumber", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Patient[] SearchEMPIByNHSNumber(string nhsNumber, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("SearchEMPIByNHSNumber", new object[] {
                        nhsNumber,
                        authorisationRequirements});
            return ((Patient[])(results[0]));
        }
        
        /// <remarks/>
        public void SearchEMPIByNHSNumberAsync(string nhsNumber, AuthorisationRequirements authorisationRequirements) {
            this.SearchEMPIByNHSNumberAsync(nhsNumber, authorisationRequirements, null);
        }
                /// <remarks/>
        public void SearchEMPIByNHSNumberAsync(string nhsNumber, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.SearchEMPIByNHSNumberOperationCompleted == null)) {
                this.SearchEMPIByNHSNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchEMPIByNHSNumberOperationCompleted);
            }
            this.InvokeAsync("SearchEMPIByNHSNumber", new object[] {
                        nhsNumber,
                        authorisationRequirements}, this.SearchEMPIByNHSNumberOperationCompleted, userState);
        }
        
        private void OnSearchEMPIByNHSNumberOperationCompleted(object arg) {
            if ((this.SearchEMPIByNHSNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchEMPIByNHSNumberCompleted(this, new SearchEMPIByNHSNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SearchEMPIBySearchCriteria", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Patient[] SearchEMPIBySearchCriteria(EMPISearchCriteria searchCriteria, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("SearchEMPIBySearchCriteria", new object[] {
                        searchCriteria,
                        authorisationRequirements});
            return ((Patient[])(results[0]));
        }
        
        /// <remarks/>
        public void SearchEMPIBySearchCriteriaAsync(EMPISearchCriteria searchCriteria, AuthorisationRequirements authorisationRequirements) {
            this.SearchEMPIBySearchCriteriaAsync(searchCriteria, authorisationRequirements, null);
        }
                /// <remarks/>
        public void SearchEMPIBySearchCriteriaAsync(EMPISearchCriteria searchCriteria, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.SearchEMPIBySearchCriteriaOperationCompleted == null)) {
                this.SearchEMPIBySearchCriteriaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchEMPIBySearchCriteriaOperationCompleted);
            }
            this.InvokeAsync("SearchEMPIBySearchCriteria", new object[] {
                        searchCriteria,
                        authorisationRequirements}, this.SearchEMPIBySearchCriteriaOperationCompleted, userState);
        }
        
        private void OnSearchEMPIBySearchCriteriaOperationCompleted(object arg) {
            if ((this.SearchEMPIBySearchCriteriaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchEMPIBySearchCriteriaCompleted(this, new SearchEMPIBySearchCriteriaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDocumentDetailsByPatient", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DocumentDetail[] GetDocumentDetailsByPatient(string patientId, string domain, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetDocumentDetailsByPatient", new object[] {
                        patientId,
                        domain,
                        authorisationRequirements});
            return ((DocumentDetail[])(results[0]));
        }
        
        /// <remarks/>
        public void GetDocumentDetailsByPatientAsync(string patientId, string domain, AuthorisationRequirements authorisationRequirements) {
            this.GetDocumentDetailsByPatientAsync(patientId, domain, authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetDocumentDetailsByPatientAsync(string patientId, string domain, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetDocumentDetailsByPatientOperationCompleted == null)) {
                this.GetDocumentDetailsByPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentDetailsByPatientOperationCompleted);
            }
            this.InvokeAsync("GetDocumentDetailsByPatient", new object[] {
                        patientId,
                        domain,
                        authorisationRequirements}, this.GetDocumentDetailsByPatientOperationCompleted, userState);
        }
        
        private void OnGetDocumentDetailsByPatientOperationCompleted(object arg) {
            if ((this.GetDocumentDetailsByPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentDetailsByPatientCompleted(this, new GetDocumentDetailsByPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveNotificationTimeSettings", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveNotificationTimeSettings(NotificationTimeSetting timeSetting, AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("SaveNotificationTimeSettings", new object[] {
                        timeSetting,
                        authorisationRequirements});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SaveNotificationTimeSettingsAsync(NotificationTimeSetting timeSetting, AuthorisationRequirements authorisationRequirements) {
            this.SaveNotificationTimeSettingsAsync(timeSetting, authorisationRequirements, null);
        }
                /// <remarks/>
        public void SaveNotificationTimeSettingsAsync(NotificationTimeSetting timeSetting, AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.SaveNotificationTimeSettingsOperationCompleted == null)) {
                this.SaveNotificationTimeSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveNotificationTimeSettingsOperationCompleted);
            }
            this.InvokeAsync("SaveNotificationTimeSettings", new object[] {
                        timeSetting,
                        authorisationRequirements}, this.SaveNotificationTimeSettingsOperationCompleted, userState);
        }
        
        private void OnSaveNotificationTimeSettingsOperationCompleted(object arg) {
            if ((this.SaveNotificationTimeSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveNotificationTimeSettingsCompleted(this, new SaveNotificationTimeSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTimeSetting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NotificationTimeSetting GetTimeSetting(AuthorisationRequirements authorisationRequirements) {
            object[] results = this.Invoke("GetTimeSetting", new object[] {
                        authorisationRequirements});
            return ((NotificationTimeSetting)(results[0]));
        }
        
        /// <remarks/>
        public void GetTimeSettingAsync(AuthorisationRequirements authorisationRequirements) {
            this.GetTimeSettingAsync(authorisationRequirements, null);
        }
                /// <remarks/>
        public void GetTimeSettingAsync(AuthorisationRequirements authorisationRequirements, object userState) {
            if ((this.GetTimeSettingOperationCompleted == null)) {
                this.GetTimeSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTimeSettingOperationCompleted);
            }
            this.InvokeAsync("GetTimeSetting", new object[] {
                        authorisationRequirements}, this.GetTimeSettingOperationCompleted, userState);
        }
        
        private void OnGetTimeSettingOperationCompleted(object arg) {
            if ((this.GetTimeSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTimeSettingCompleted(this, new GetTimeSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void AuthoriseUserCompletedEventHandler(object sender, AuthoriseUserCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AuthoriseUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AuthoriseUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public AuthorisationResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AuthorisationResult)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void AuthoriseUserDebugModeCompletedEventHandler(object sender, AuthoriseUserDebugModeCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AuthoriseUserDebugModeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AuthoriseUserDebugModeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public AuthorisationResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AuthorisationResult)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetScreenTimeoutCompletedEventHandler(object sender, GetScreenTimeoutCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetScreenTimeoutCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetScreenTimeoutCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetMaximumMultiSelectCompletedEventHandler(object sender, GetMaximumMultiSelectCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetMaximumMultiSelectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetMaximumMultiSelectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void UpdateNotificationTokenCompletedEventHandler(object sender, UpdateNotificationTokenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateNotificationTokenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateNotificationTokenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void UpdateAzureTokenCompletedEventHandler(object sender, UpdateAzureTokenCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateAzureTokenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateAzureTokenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ValidateAuthorisationCompletedEventHandler(object sender, ValidateAuthorisationCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ValidateAuthorisationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ValidateAuthorisationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetUserAlertCompletedEventHandler(object sender, GetUserAlertCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetUserAlertCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetUserAlertCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPatientCompletedEventHandler(object sender, GetPatientCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPatientCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPatientCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Patient Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Patient)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void SearchForPatientCompletedEventHandler(object sender, SearchForPatientCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SearchForPatientCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SearchForPatientCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Patient[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Patient[])(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void SearchForPatientSimpleCompletedEventHandler(object sender, SearchForPatientSimpleCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SearchForPatientSimpleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SearchForPatientSimpleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PatientSimple[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PatientSimple[])(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPatientsByWardCompletedEventHandler(object sender, GetPatientsByWardCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPatientsByWardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPatientsByWardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PagedPatientList Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PagedPatientList)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPatientsByWardSimpleCompletedEventHandler(object sender, GetPatientsByWardSimpleCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPatientsByWardSimpleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPatientsByWardSimpleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PagedPatientList Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PagedPatientList)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPatientsByWardMultipleCompletedEventHandler(object sender, GetPatientsByWardMultipleCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPatientsByWardMultipleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPatientsByWardMultipleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PagedPatientList Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PagedPatientList)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPatientsByWardMultipleSimpleCompletedEventHandler(object sender, GetPatientsByWardMultipleSimpleCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPatientsByWardMultipleSimpleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPatientsByWardMultipleSimpleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PagedPatientList Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PagedPatientList)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPatientsByClinicianCompletedEventHandler(object sender, GetPatientsByClinicianCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPatientsByClinicianCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPatientsByClinicianCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PagedPatientList Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PagedPatientList)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPatientsByClinicianSimpleCompletedEventHandler(object sender, GetPatientsByClinicianSimpleCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPatientsByClinicianSimpleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPatientsByClinicianSimpleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PagedPatientList Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PagedPatientList)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPatientsByClinicianMultipleCompletedEventHandler(object sender, GetPatientsByClinicianMultipleCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPatientsByClinicianMultipleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPatientsByClinicianMultipleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PagedPatientList Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PagedPatientList)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPatientsByClinicianMultipleSimpleCompletedEventHandler(object sender, GetPatientsByClinicianMultipleSimpleCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPatientsByClinicianMultipleSimpleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPatientsByClinicianMultipleSimpleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PagedPatientList Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PagedPatientList)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPatientsBySpecialtyCompletedEventHandler(object sender, GetPatientsBySpecialtyCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPatientsBySpecialtyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPatientsBySpecialtyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PagedPatientList Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PagedPatientList)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPatientsBySpecialtySimpleCompletedEventHandler(object sender, GetPatientsBySpecialtySimpleCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPatientsBySpecialtySimpleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPatientsBySpecialtySimpleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PagedPatientList Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PagedPatientList)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPatientsBySpecialtyMultipleCompletedEventHandler(object sender, GetPatientsBySpecialtyMultipleCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPatientsBySpecialtyMultipleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPatientsBySpecialtyMultipleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PagedPatientList Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PagedPatientList)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPatientsBySpecialtyMultipleSimpleCompletedEventHandler(object sender, GetPatientsBySpecialtyMultipleSimpleCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPatientsBySpecialtyMultipleSimpleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPatientsBySpecialtyMultipleSimpleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PagedPatientList Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PagedPatientList)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetDocumentTypesCompletedEventHandler(object sender, GetDocumentTypesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetDocumentTypesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDocumentTypesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public DocumentType[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DocumentType[])(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void AcknowledgeNotificationsCompletedEventHandler(object sender, AcknowledgeNotificationsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AcknowledgeNotificationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AcknowledgeNotificationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetReferralsAwaitingPrioritisationCountCompletedEventHandler(object sender, GetReferralsAwaitingPrioritisationCountCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetReferralsAwaitingPrioritisationCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetReferralsAwaitingPrioritisationCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetDALsAwaitingSignOffCountByGMCCompletedEventHandler(object sender, GetDALsAwaitingSignOffCountByGMCCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetDALsAwaitingSignOffCountByGMCCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDALsAwaitingSignOffCountByGMCCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetResultsAwaitingSingOffCountByGMCCompletedEventHandler(object sender, GetResultsAwaitingSingOffCountByGMCCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetResultsAwaitingSingOffCountByGMCCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetResultsAwaitingSingOffCountByGMCCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetTestResultPublisherCompletedEventHandler(object sender, GetTestResultPublisherCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetTestResultPublisherCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetTestResultPublisherCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetResultsAwaitingSignOfListByGMCCompletedEventHandler(object sender, GetResultsAwaitingSignOfListByGMCCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetResultsAwaitingSignOfListByGMCCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetResultsAwaitingSignOfListByGMCCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public UnsignedNotificationStructure[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UnsignedNotificationStructure[])(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetResultsAwaitingSignOfListByUserCompletedEventHandler(object sender, GetResultsAwaitingSignOfListByUserCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetResultsAwaitingSignOfListByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetResultsAwaitingSignOfListByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public UnsignedNotificationStructure[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UnsignedNotificationStructure[])(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetResultsAwaitingSignOfListByTeamCompletedEventHandler(object sender, GetResultsAwaitingSignOfListByTeamCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetResultsAwaitingSignOfListByTeamCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetResultsAwaitingSignOfListByTeamCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public UnsignedNotificationStructure[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UnsignedNotificationStructure[])(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetWatchListCountCompletedEventHandler(object sender, GetWatchListCountCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetWatchListCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetWatchListCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetWatchListTestResultCountCompletedEventHandler(object sender, GetWatchListTestResultCountCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetWatchListTestResultCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetWatchListTestResultCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetWatchListOverDueToDoCountCompletedEventHandler(object sender, GetWatchListOverDueToDoCountCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetWatchListOverDueToDoCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetWatchListOverDueToDoCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void SaveToDoItemCompletedEventHandler(object sender, SaveToDoItemCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SaveToDoItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SaveToDoItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ToDoItem Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ToDoItem)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetToDoItemsByPatientCompletedEventHandler(object sender, GetToDoItemsByPatientCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetToDoItemsByPatientCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetToDoItemsByPatientCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ToDoItem[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ToDoItem[])(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void AddPatientInformationCompletedEventHandler(object sender, AddPatientInformationCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddPatientInformationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddPatientInformationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPatientInformationHistoryByPatientCompletedEventHandler(object sender, GetPatientInformationHistoryByPatientCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPatientInformationHistoryByPatientCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPatientInformationHistoryByPatientCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PatientInformation[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PatientInformation[])(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetNotificationsByPatientCompletedEventHandler(object sender, GetNotificationsByPatientCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetNotificationsByPatientCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetNotificationsByPatientCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public NotificationDetail[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((NotificationDetail[])(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPatientAdmissionDetailsCompletedEventHandler(object sender, GetPatientAdmissionDetailsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPatientAdmissionDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPatientAdmissionDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public AdmissionDetailsStructure[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AdmissionDetailsStructure[])(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPASEntitiesCompletedEventHandler(object sender, GetPASEntitiesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPASEntitiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPASEntitiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PASEntities Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PASEntities)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPASEntitiesFreshCompletedEventHandler(object sender, GetPASEntitiesFreshCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPASEntitiesFreshCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPASEntitiesFreshCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PASEntities Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PASEntities)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void TransferPatientCompletedEventHandler(object sender, TransferPatientCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TransferPatientCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal TransferPatientCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetWatchListPatientsCompletedEventHandler(object sender, GetWatchListPatientsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetWatchListPatientsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetWatchListPatientsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PagedPatientList Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PagedPatientList)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetWatchListPatientsSimpleCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetWatchListPatientsByUsedIdSimpleCompletedEventHandler(object sender, GetWatchListPatientsByUsedIdSimpleCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetWatchListPatientsByUsedIdSimpleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetWatchListPatientsByUsedIdSimpleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PagedPatientList Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PagedPatientList)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetWatchListPatientsByUsedIdCompletedEventHandler(object sender, GetWatchListPatientsByUsedIdCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetWatchListPatientsByUsedIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetWatchListPatientsByUsedIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PagedPatientList Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PagedPatientList)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void AddPatientToWatchListCompletedEventHandler(object sender, AddPatientToWatchListCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddPatientToWatchListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddPatientToWatchListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void RemovePatientFromWatchListCompletedEventHandler(object sender, RemovePatientFromWatchListCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RemovePatientFromWatchListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RemovePatientFromWatchListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetWatchListUsersCompletedEventHandler(object sender, GetWatchListUsersCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetWatchListUsersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetWatchListUsersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PickerItem[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PickerItem[])(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void UpdatePatientOnWatchListCompletedEventHandler(object sender, UpdatePatientOnWatchListCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdatePatientOnWatchListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdatePatientOnWatchListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void UpdateCallbackWatchListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void IsPatientOnWatchListCompletedEventHandler(object sender, IsPatientOnWatchListCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class IsPatientOnWatchListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal IsPatientOnWatchListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void AuditUserScreenshotCompletedEventHandler(object sender, AuditUserScreenshotCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AuditUserScreenshotCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AuditUserScreenshotCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void AuditUserScreenshotsCompletedEventHandler(object sender, AuditUserScreenshotsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AuditUserScreenshotsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AuditUserScreenshotsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void MarkScreenshotDeletedCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void LogOutCompletedEventHandler(object sender, LogOutCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LogOutCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LogOutCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void AuditResultSummaryViewedCompletedEventHandler(object sender, AuditResultSummaryViewedCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AuditResultSummaryViewedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AuditResultSummaryViewedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetRequestResultItemsByPatientIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetRequestResultItemsByPatientCompletedEventHandler(object sender, GetRequestResultItemsByPatientCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetRequestResultItemsByPatientCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetRequestResultItemsByPatientCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RequestResultResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RequestResultResponse)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetRequestResultItemsByPatientSimpleCompletedEventHandler(object sender, GetRequestResultItemsByPatientSimpleCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetRequestResultItemsByPatientSimpleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetRequestResultItemsByPatientSimpleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RequestResultResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RequestResultResponse)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetResultCompletedEventHandler(object sender, GetResultCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetResultCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetResultCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public EnhancedTestResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EnhancedTestResult)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetResultBySpecimenNumberCompletedEventHandler(object sender, GetResultBySpecimenNumberCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetResultBySpecimenNumberCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetResultBySpecimenNumberCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public EnhancedTestResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EnhancedTestResult)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetRequestCompletedEventHandler(object sender, GetRequestCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ClinicalObservations Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ClinicalObservations)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetRequestRadCompletedEventHandler(object sender, GetRequestRadCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetRequestRadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetRequestRadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WRRSRequest Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WRRSRequest)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void SignOffTestReportCompletedEventHandler(object sender, SignOffTestReportCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SignOffTestReportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SignOffTestReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void UpdateErrorLogsCompletedEventHandler(object sender, UpdateErrorLogsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateErrorLogsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateErrorLogsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetReferenceDataCompletedEventHandler(object sender, GetReferenceDataCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetReferenceDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetReferenceDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ReferenceData[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ReferenceData[])(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetToDoCategoriesCompletedEventHandler(object sender, GetToDoCategoriesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetToDoCategoriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetToDoCategoriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ToDoCategory[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ToDoCategory[])(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetNotificationSettingsCompletedEventHandler(object sender, GetNotificationSettingsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetNotificationSettingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetNotificationSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public NotificationSetting Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((NotificationSetting)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void SaveNotificationSettingsCompletedEventHandler(object sender, SaveNotificationSettingsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SaveNotificationSettingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SaveNotificationSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPDFLinkCompletedEventHandler(object sender, GetPDFLinkCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPDFLinkCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPDFLinkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetUserSettingsCompletedEventHandler(object sender, GetUserSettingsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetUserSettingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetUserSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public UserSetting Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UserSetting)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void SaveUserSettingsCompletedEventHandler(object sender, SaveUserSettingsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SaveUserSettingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SaveUserSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPDFBytesCompletedEventHandler(object sender, GetPDFBytesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPDFBytesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPDFBytesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ClearCacheCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetUserHealthBoardsCompletedEventHandler(object sender, GetUserHealthBoardsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetUserHealthBoardsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetUserHealthBoardsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public HealthBoard[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((HealthBoard[])(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void SearchEMPIByNHSNumberCompletedEventHandler(object sender, SearchEMPIByNHSNumberCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SearchEMPIByNHSNumberCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SearchEMPIByNHSNumberCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Patient[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Patient[])(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void SearchEMPIBySearchCriteriaCompletedEventHandler(object sender, SearchEMPIBySearchCriteriaCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SearchEMPIBySearchCriteriaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SearchEMPIBySearchCriteriaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Patient[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Patient[])(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetDocumentDetailsByPatientCompletedEventHandler(object sender, GetDocumentDetailsByPatientCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetDocumentDetailsByPatientCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDocumentDetailsByPatientCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public DocumentDetail[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DocumentDetail[])(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void SaveNotificationTimeSettingsCompletedEventHandler(object sender, SaveNotificationTimeSettingsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SaveNotificationTimeSettingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SaveNotificationTimeSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetTimeSettingCompletedEventHandler(object sender, GetTimeSettingCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetTimeSettingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetTimeSettingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public NotificationTimeSetting Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((NotificationTimeSetting)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void SaveMessageOfTheDayCompletedEventHandler(object sender, SaveMessageOfTheDayCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SaveMessageOfTheDayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SaveMessageOfTheDayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetMessageOfTheDayCompletedEventHandler(object sender, GetMessageOfTheDayCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetMessageOfTheDayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetMessageOfTheDayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public MessageOfTheDay Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MessageOfTheDay)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetPatientHistoryCompletedEventHandler(object sender, GetPatientHistoryCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPatientHistoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPatientHistoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public UserPatientAccessHistory[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UserPatientAccessHistory[])(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void SetPatientHistoryCompletedEventHandler(object sender, SetPatientHistoryCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetPatientHistoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetPatientHistoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetVersionCheckCompletedEventHandler(object sender, GetVersionCheckCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetVersionCheckCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetVersionCheckCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public VersionCheck Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VersionCheck)(this.results[0]));
            }
        }
    }
}
