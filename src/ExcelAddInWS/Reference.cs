namespace Analytics_Excel_Add_In.ExcelAddInWS {
    using System;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// Client of the add-in's web service (SOAP 1.1, document/literal). Its address is the setting
    /// Analytics_Excel_Add_In_ExcelAddInWS_ExcelAddinWS.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ExcelAddinWSSoap", Namespace="http://exceladdin.schooldata.example")]
    public partial class ExcelAddinWS : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public ExcelAddinWS() {
            this.Url = global::Analytics_Excel_Add_In.Properties.Settings.Default.Analytics_Excel_Add_In_ExcelAddInWS_ExcelAddinWS;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://exceladdin.schooldata.example/GetStuDataTemplate", RequestNamespace="http://exceladdin.schooldata.example", ResponseNamespace="http://exceladdin.schooldata.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StudentDataFilterRowBO[] GetStuDataTemplate(string addInCode) {
            object[] results = this.Invoke("GetStuDataTemplate", new object[] { addInCode });
            return ((StudentDataFilterRowBO[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://exceladdin.schooldata.example/GetSchoolName", RequestNamespace="http://exceladdin.schooldata.example", ResponseNamespace="http://exceladdin.schooldata.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSchoolName(string addInCode) {
            object[] results = this.Invoke("GetSchoolName", new object[] { addInCode });
            return ((string)(results[0]));
        }
    }

    /// <summary>
    /// One column of a school's student data template.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://exceladdin.schooldata.example")]
    public partial class StudentDataFilterRowBO {

        public int ColumnNumber { get; set; }

        public string FilterName { get; set; }

        public int FilterID { get; set; }

        public global::Analytics_Excel_Add_In.FilterType_ID FilterType { get; set; }

        public int MaxLength { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    public partial class GetSchoolNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetSchoolNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    public partial class GetStuDataTemplateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetStuDataTemplateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public StudentDataFilterRowBO[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((StudentDataFilterRowBO[])(this.results[0]));
            }
        }
    }
}
