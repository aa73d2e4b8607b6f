namespace ASV_NV_Export {
    // The types of the export that the split xsd output left out, with the elements the import reads.

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
    public partial class asv_exportLehrkraftdaten_nicht_schulbezogen {
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string xml_id { get; set; }
        public string lokales_differenzierungsmerkmal { get; set; }
        public string familienname { get; set; }
        public string rufname { get; set; }
        public string geschlecht { get; set; }
        public string amtsbezeichnung { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
    public partial class asv_exportSchule5 {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
    public partial class asv_exportSchuleLehrkraft {
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string xml_id { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string lehrkraftdaten_nicht_schulbezogen_id { get; set; }
        public string namenskuerzel { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
    public partial class asv_exportSchuleUnterrichtselement {
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string xml_id { get; set; }
        public string unterrichtsart { get; set; }
        public string bezeichnung { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string lehrkraft_id { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string fach_id { get; set; }
        public string in_matrix { get; set; }
        public string stunden { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
    public partial class asv_exportSchuleFach {
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string xml_id { get; set; }
        public string kurzform { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
    public partial class asv_exportSchuleKlasseKlassengruppeSchuelerinSchullaufbahn {
    }
}
