namespace Analytics_Excel_Add_In.ExcelAddInWS {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://exceladdin.schooldata.example")]
    public enum FilterType_ID {
        
        OBRIREXDefault,
        
        OBRIREXHidden,
        
        UserCreated,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    public delegate void GetSchoolNameCompletedEventHandler(object sender, GetSchoolNameCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    public delegate void GetStuDataTemplateCompletedEventHandler(object sender, GetStuDataTemplateCompletedEventArgs e);
}
