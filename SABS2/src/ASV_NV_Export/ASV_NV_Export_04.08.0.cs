namespace ASV_NV_Export {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.asv.bayern.de/import", IsNullable=false)]
    public partial class asv_export {
        
        private asv_exportSchule[] schulenField;
        
        private asv_exportLehrkraftdaten_nicht_schulbezogen[] lehrkraftdaten_nicht_schulbezogen_listeField;
        
        private asv_exportSchule5[] schulverzeichnis_listeField;
        
        private string data_model_versionField;
        
        private string export_formatField;
        
        private string export_format_versionField;

        public asv_export() {
            this.data_model_versionField = "0.81";
            this.export_formatField = "notenverwaltung";
            this.export_format_versionField = "0.95";
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("schule", IsNullable=false)]
        public asv_exportSchule[] schulen {
            get {
                return this.schulenField;
            }
            set {
                this.schulenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("lehrkraftdaten_nicht_schulbezogen", IsNullable=false)]
        public asv_exportLehrkraftdaten_nicht_schulbezogen[] lehrkraftdaten_nicht_schulbezogen_liste {
            get {
                return this.lehrkraftdaten_nicht_schulbezogen_listeField;
            }
            set {
                this.lehrkraftdaten_nicht_schulbezogen_listeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("schule", IsNullable=false)]
        public asv_exportSchule5[] schulverzeichnis_liste {
            get {
                return this.schulverzeichnis_listeField;
            }
            set {
                this.schulverzeichnis_listeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string data_model_version {
            get {
                return this.data_model_versionField;
            }
            set {
                this.data_model_versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string export_format {
            get {
                return this.export_formatField;
            }
            set {
                this.export_formatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string export_format_version {
            get {
                return this.export_format_versionField;
            }
            set {
                this.export_format_versionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
    public partial class asv_exportSchule {
        
        private string schulnummerField;
        
        private string schuljahrField;
        
        private string schulartField;
        
        private string amtliche_bezeichnung1Field;
        
        private string amtliche_bezeichnung2Field;
        
        private string amtliche_bezeichnung3Field;
        
        private string amtliche_bezeichnung4Field;
        
        private string kurznameField;
        
        private string kurznameZusatzField;
        
        private string dienststellennameField;
        
        private string bezeichnung_genitivField;
        
        private string bezeichnung_akkusativField;
        
        private string bezeichnung_dativField;
        
        private string zusatzbezeichnung_zeugnisField;
        
        private string schulname_berufsbildungszentrum1Field;
        
        private string schulname_berufsbildungszentrum2Field;
        
        private string schultraegerField;
        
        private string schulaufwandstraegerField;
        
        private asv_exportSchuleAnschrift anschriftField;
        
        private asv_exportSchuleKlasse[] klassenField;
        
        private asv_exportSchuleLehrkraft[] lehrkraefteField;
        
        private asv_exportSchuleUnterrichtselement[] unterrichtselementeField;
        
        private asv_exportSchuleFach[] faecherField;
        
        public string schulnummer {
            get {
                return this.schulnummerField;
            }
            set {
                this.schulnummerField = value;
            }
        }
        
        public string schuljahr {
            get {
                return this.schuljahrField;
            }
            set {
                this.schuljahrField = value;
            }
        }
        
        public string schulart {
            get {
                return this.schulartField;
            }
            set {
                this.schulartField = value;
            }
        }
        
        public string amtliche_bezeichnung1 {
            get {
                return this.amtliche_bezeichnung1Field;
            }
            set {
                this.amtliche_bezeichnung1Field = value;
            }
        }
        
        public string amtliche_bezeichnung2 {
            get {
                return this.amtliche_bezeichnung2Field;
            }
            set {
                this.amtliche_bezeichnung2Field = value;
            }
        }
        
        public string amtliche_bezeichnung3 {
            get {
                return this.amtliche_bezeichnung3Field;
            }
            set {
                this.amtliche_bezeichnung3Field = value;
            }
        }
        
        public string amtliche_bezeichnung4 {
            get {
                return this.amtliche_bezeichnung4Field;
            }
            set {
                this.amtliche_bezeichnung4Field = value;
            }
        }
        
        public string kurzname {
            get {
                return this.kurznameField;
            }
            set {
                this.kurznameField = value;
            }
        }
        
        public string kurznameZusatz {
            get {
                return this.kurznameZusatzField;
            }
            set {
                this.kurznameZusatzField = value;
            }
        }
        
        public string dienststellenname {
            get {
                return this.dienststellennameField;
            }
            set {
                this.dienststellennameField = value;
            }
        }
        
        public string bezeichnung_genitiv {
            get {
                return this.bezeichnung_genitivField;
            }
            set {
                this.bezeichnung_genitivField = value;
            }
        }
        
        public string bezeichnung_akkusativ {
            get {
                return this.bezeichnung_akkusativField;
            }
            set {
                this.bezeichnung_akkusativField = value;
            }
        }
        
        public string bezeichnung_dativ {
            get {
                return this.bezeichnung_dativField;
            }
            set {
                this.bezeichnung_dativField = value;
            }
        }
        
        public string zusatzbezeichnung_zeugnis {
            get {
                return this.zusatzbezeichnung_zeugnisField;
            }
            set {
                this.zusatzbezeichnung_zeugnisField = value;
            }
        }
        
        public string schulname_berufsbildungszentrum1 {
            get {
                return this.schulname_berufsbildungszentrum1Field;
            }
            set {
                this.schulname_berufsbildungszentrum1Field = value;
            }
        }
        
        public string schulname_berufsbildungszentrum2 {
            get {
                return this.schulname_berufsbildungszentrum2Field;
            }
            set {
                this.schulname_berufsbildungszentrum2Field = value;
            }
        }
        
        public string schultraeger {
            get {
                return this.schultraegerField;
            }
            set {
                this.schultraegerField = value;
            }
        }
        
        public string Schulaufwandstraeger {
            get {
                return this.schulaufwandstraegerField;
            }
            set {
                this.schulaufwandstraegerField = value;
            }
        }
        
        public asv_exportSchuleAnschrift anschrift {
            get {
                return this.anschriftField;
            }
            set {
                this.anschriftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("klasse", IsNullable=false)]
        public asv_exportSchuleKlasse[] klassen {
            get {
                return this.klassenField;
            }
            set {
                this.klassenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("lehrkraft", IsNullable=false)]
        public asv_exportSchuleLehrkraft[] lehrkraefte {
            get {
                return this.lehrkraefteField;
            }
            set {
                this.lehrkraefteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("unterrichtselement", IsNullable=false)]
        public asv_exportSchuleUnterrichtselement[] unterrichtselemente {
            get {
                return this.unterrichtselementeField;
            }
            set {
                this.unterrichtselementeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("fach", IsNullable=false)]
        public asv_exportSchuleFach[] faecher {
            get {
                return this.faecherField;
            }
            set {
                this.faecherField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
    public partial class asv_exportSchuleAnschrift {
        
        private string anschriftstypField;
        
        private string kennungField;
        
        private string strasseField;
        
        private string nummerField;
        
        private string postleitzahlField;
        
        private string postfachField;
        
        private string postleitzahl_postfachField;
        
        private string ortsbezeichnungField;
        
        private string ortsbezeichnung_zusatzField;
        
        private string ortsteilField;
        
        private string ortsteil_zusatzField;
        
        private string anredetextField;
        
        private string anschrifttextField;
        
        private string staatField;
        
        private string gemeindeField;
        
        private asv_exportSchuleAnschriftKommunikation[] kommunikationsdatenField;
        
        private string im_verteiler_schriftverkehrField;
        
        public string anschriftstyp {
            get {
                return this.anschriftstypField;
            }
            set {
                this.anschriftstypField = value;
            }
        }
        
        public string kennung {
            get {
                return this.kennungField;
            }
            set {
                this.kennungField = value;
            }
        }
        
        public string strasse {
            get {
                return this.strasseField;
            }
            set {
                this.strasseField = value;
            }
        }
        
        public string nummer {
            get {
                return this.nummerField;
            }
            set {
                this.nummerField = value;
            }
        }
        
        public string postleitzahl {
            get {
                return this.postleitzahlField;
            }
            set {
                this.postleitzahlField = value;
            }
        }
        
        public string postfach {
            get {
                return this.postfachField;
            }
            set {
                this.postfachField = value;
            }
        }
        
        public string postleitzahl_postfach {
            get {
                return this.postleitzahl_postfachField;
            }
            set {
                this.postleitzahl_postfachField = value;
            }
        }
        
        public string ortsbezeichnung {
            get {
                return this.ortsbezeichnungField;
            }
            set {
                this.ortsbezeichnungField = value;
            }
        }
        
        public string ortsbezeichnung_zusatz {
            get {
                return this.ortsbezeichnung_zusatzField;
            }
            set {
                this.ortsbezeichnung_zusatzField = value;
            }
        }
        
        public string ortsteil {
            get {
                return this.ortsteilField;
            }
            set {
                this.ortsteilField = value;
            }
        }
        
        public string ortsteil_zusatz {
            get {
                return this.ortsteil_zusatzField;
            }
            set {
                this.ortsteil_zusatzField = value;
            }
        }
        
        public string anredetext {
            get {
                return this.anredetextField;
            }
            set {
                this.anredetextField = value;
            }
        }
        
        public string anschrifttext {
            get {
                return this.anschrifttextField;
            }
            set {
                this.anschrifttextField = value;
            }
        }
        
        public string staat {
            get {
                return this.staatField;
            }
            set {
                this.staatField = value;
            }
        }
        
        public string gemeinde {
            get {
                return this.gemeindeField;
            }
            set {
                this.gemeindeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("kommunikation", IsNullable=false)]
        public asv_exportSchuleAnschriftKommunikation[] kommunikationsdaten {
            get {
                return this.kommunikationsdatenField;
            }
            set {
                this.kommunikationsdatenField = value;
            }
        }
        
        public string im_verteiler_schriftverkehr {
            get {
                return this.im_verteiler_schriftverkehrField;
            }
            set {
                this.im_verteiler_schriftverkehrField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
    public partial class asv_exportSchuleAnschriftKommunikation {
        
        private string typField;
        
        private string nummer_adresseField;
        
        private string bemerkungField;
        
        public string typ {
            get {
                return this.typField;
            }
            set {
                this.typField = value;
            }
        }
        
        public string nummer_adresse {
            get {
                return this.nummer_adresseField;
            }
            set {
                this.nummer_adresseField = value;
            }
        }
        
        public string bemerkung {
            get {
                return this.bemerkungField;
            }
            set {
                this.bemerkungField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
    public partial class asv_exportSchuleKlasse {
        
        private string xml_idField;
        
        private string klassennameField;
        
        private string klassenname_langField;
        
        private string klassenname_naechstes_schuljahrField;
        
        private string klassenname_zeugnisField;
        
        private string klassenartField;
        
        private string organisationsformField;
        
        private string klassenbesonderheitField;
        
        private string foerderschwerpunktField;
        
        private string ausgelagertField;
        
        private string ausgelagert_ortField;
        
        private string aussenklasseField;
        
        private string unterrichtstageField;
        
        private string berufsfeldField;
        
        private string fachklassengliederungsnummerField;
        
        private asv_exportSchuleKlasseAnschrift anschriftField;
        
        private string abteilungField;
        
        private string differenzierter_foerderschwerpunktField;
        
        private asv_exportSchuleKlasseKlassenleitung[] klassenleitungenField;
        
        private asv_exportSchuleKlasseKlassengruppe[] klassengruppenField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        [System.ComponentModel.DataAnnotations.Key]
        public string xml_id {
            get {
                return this.xml_idField;
            }
            set {
                this.xml_idField = value;
            }
        }
        
        public string klassenname {
            get {
                return this.klassennameField;
            }
            set {
                this.klassennameField = value;
            }
        }
        
        public string klassenname_lang {
            get {
                return this.klassenname_langField;
            }
            set {
                this.klassenname_langField = value;
            }
        }
        
        public string klassenname_naechstes_schuljahr {
            get {
                return this.klassenname_naechstes_schuljahrField;
            }
            set {
                this.klassenname_naechstes_schuljahrField = value;
            }
        }
        
        public string klassenname_zeugnis {
            get {
                return this.klassenname_zeugnisField;
            }
            set {
                this.klassenname_zeugnisField = value;
            }
        }
        
        public string klassenart {
            get {
                return this.klassenartField;
            }
            set {
                this.klassenartField = value;
            }
        }
        
        public string organisationsform {
            get {
                return this.organisationsformField;
            }
            set {
                this.organisationsformField = value;
            }
        }
        
        public string klassenbesonderheit {
            get {
                return this.klassenbesonderheitField;
            }
            set {
                this.klassenbesonderheitField = value;
            }
        }
        
        public string foerderschwerpunkt {
            get {
                return this.foerderschwerpunktField;
            }
            set {
                this.foerderschwerpunktField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ausgelagert {
            get {
                return this.ausgelagertField;
            }
            set {
                this.ausgelagertField = value;
            }
        }
        
        public string ausgelagert_ort {
            get {
                return this.ausgelagert_ortField;
            }
            set {
                this.ausgelagert_ortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string aussenklasse {
            get {
                return this.aussenklasseField;
            }
            set {
                this.aussenklasseField = value;
            }
        }
        
        public string unterrichtstage {
            get {
                return this.unterrichtstageField;
            }
            set {
                this.unterrichtstageField = value;
            }
        }
        
        public string berufsfeld {
            get {
                return this.berufsfeldField;
            }
            set {
                this.berufsfeldField = value;
            }
        }
        
        public string fachklassengliederungsnummer {
            get {
                return this.fachklassengliederungsnummerField;
            }
            set {
                this.fachklassengliederungsnummerField = value;
            }
        }
        
        public asv_exportSchuleKlasseAnschrift anschrift {
            get {
                return this.anschriftField;
            }
            set {
                this.anschriftField = value;
            }
        }
        
        public string abteilung {
            get {
                return this.abteilungField;
            }
            set {
                this.abteilungField = value;
            }
        }
        
        public string differenzierter_foerderschwerpunkt {
            get {
                return this.differenzierter_foerderschwerpunktField;
            }
            set {
                this.differenzierter_foerderschwerpunktField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("klassenleitung", IsNullable=false)]
        public asv_exportSchuleKlasseKlassenleitung[] klassenleitungen {
            get {
                return this.klassenleitungenField;
            }
            set {
                this.klassenleitungenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("klassengruppe", IsNullable=false)]
        public asv_exportSchuleKlasseKlassengruppe[] klassengruppen {
            get {
                return this.klassengruppenField;
            }
            set {
                this.klassengruppenField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
    public partial class asv_exportSchuleKlasseAnschrift {
        
        private string anschriftstypField;
        
        private string kennungField;
        
        private string strasseField;
        
        private string nummerField;
        
        private string postleitzahlField;
        
        private string postfachField;
        
        private string postleitzahl_postfachField;
        
        private string ortsbezeichnungField;
        
        private string ortsbezeichnung_zusatzField;
        
        private string ortsteilField;
        
        private string ortsteil_zusatzField;
        
        private string anredetextField;
        
        private string anschrifttextField;
        
        private string staatField;
        
        private string gemeindeField;
        
        private asv_exportSchuleKlasseAnschriftKommunikation[] kommunikationsdatenField;
        
        private string im_verteiler_schriftverkehrField;
        
        public string anschriftstyp {
            get {
                return this.anschriftstypField;
            }
            set {
                this.anschriftstypField = value;
            }
        }
        
        public string kennung {
            get {
                return this.kennungField;
            }
            set {
                this.kennungField = value;
            }
        }
        
        public string strasse {
            get {
                return this.strasseField;
            }
            set {
                this.strasseField = value;
            }
        }
        
        public string nummer {
            get {
                return this.nummerField;
            }
            set {
                this.nummerField = value;
            }
        }
        
        public string postleitzahl {
            get {
                return this.postleitzahlField;
            }
            set {
                this.postleitzahlField = value;
            }
        }
        
        public string postfach {
            get {
                return this.postfachField;
            }
            set {
                this.postfachField = value;
            }
        }
        
        public string postleitzahl_postfach {
            get {
                return this.postleitzahl_postfachField;
            }
            set {
                this.postleitzahl_postfachField = value;
            }
        }
        
        public string ortsbezeichnung {
            get {
                return this.ortsbezeichnungField;
            }
            set {
                this.ortsbezeichnungField = value;
            }
        }
        
        public string ortsbezeichnung_zusatz {
            get {
                return this.ortsbezeichnung_zusatzField;
            }
            set {
                this.ortsbezeichnung_zusatzField = value;
            }
        }
        
        public string ortsteil {
            get {
                return this.ortsteilField;
            }
            set {
                this.ortsteilField = value;
            }
        }
        
        public string ortsteil_zusatz {
            get {
                return this.ortsteil_zusatzField;
            }
            set {
                this.ortsteil_zusatzField = value;
            }
        }
        
        public string anredetext {
            get {
                return this.anredetextField;
            }
            set {
                this.anredetextField = value;
            }
        }
        
        public string anschrifttext {
            get {
                return this.anschrifttextField;
            }
            set {
                this.anschrifttextField = value;
            }
        }
        
        public string staat {
            get {
                return this.staatField;
            }
            set {
                this.staatField = value;
            }
        }
        
        public string gemeinde {
            get {
                return this.gemeindeField;
            }
            set {
                this.gemeindeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("kommunikation", IsNullable=false)]
        public asv_exportSchuleKlasseAnschriftKommunikation[] kommunikationsdaten {
            get {
                return this.kommunikationsdatenField;
            }
            set {
                this.kommunikationsdatenField = value;
            }
        }
        
        public string im_verteiler_schriftverkehr {
            get {
                return this.im_verteiler_schriftverkehrField;
            }
            set {
                this.im_verteiler_schriftverkehrField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
    public partial class asv_exportSchuleKlasseAnschriftKommunikation {
        
        private string typField;
        
        private string nummer_adresseField;
        
        private string bemerkungField;
        
        public string typ {
            get {
                return this.typField;
            }
            set {
                this.typField = value;
            }
        }
        
        public string nummer_adresse {
            get {
                return this.nummer_adresseField;
            }
            set {
                this.nummer_adresseField = value;
            }
        }
        
        public string bemerkung {
            get {
                return this.bemerkungField;
            }
            set {
                this.bemerkungField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
    public partial class asv_exportSchuleKlasseKlassenleitung {
        
        private string lehrkraft_idField;
        
        private string klassenleitung_artField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string lehrkraft_id {
            get {
                return this.lehrkraft_idField;
            }
            set {
                this.lehrkraft_idField = value;
            }
        }
        
        public string klassenleitung_art {
            get {
                return this.klassenleitung_artField;
            }
            set {
                this.klassenleitung_artField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
    public partial class asv_exportSchuleKlasseKlassengruppe {
        
        private string xml_idField;
        
        private string bildungsgangField;
        
        private string jahrgangsstufeField;
        
        private string kennungField;
        
        private string ausbildungsjahrField;
        
        private string berufsfeldschwerpunktField;
        
        private string klassenartField;
        
        private string ausbildungsberufField;
        
        private asv_exportSchuleKlasseKlassengruppeSchuelerin[] schuelerlisteField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        [System.ComponentModel.DataAnnotations.Key]
        public string xml_id {
            get {
                return this.xml_idField;
            }
            set {
                this.xml_idField = value;
            }
        }
        
        public string bildungsgang {
            get {
                return this.bildungsgangField;
            }
            set {
                this.bildungsgangField = value;
            }
        }
        
        public string jahrgangsstufe {
            get {
                return this.jahrgangsstufeField;
            }
            set {
                this.jahrgangsstufeField = value;
            }
        }
        
        public string kennung {
            get {
                return this.kennungField;
            }
            set {
                this.kennungField = value;
            }
        }
        
        public string ausbildungsjahr {
            get {
                return this.ausbildungsjahrField;
            }
            set {
                this.ausbildungsjahrField = value;
            }
        }
        
        public string berufsfeldschwerpunkt {
            get {
                return this.berufsfeldschwerpunktField;
            }
            set {
                this.berufsfeldschwerpunktField = value;
            }
        }
        
        public string klassenart {
            get {
                return this.klassenartField;
            }
            set {
                this.klassenartField = value;
            }
        }
        
        public string ausbildungsberuf {
            get {
                return this.ausbildungsberufField;
            }
            set {
                this.ausbildungsberufField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("schuelerin", IsNullable=false)]
        public asv_exportSchuleKlasseKlassengruppeSchuelerin[] schuelerliste {
            get {
                return this.schuelerlisteField;
            }
            set {
                this.schuelerlisteField = value;
            }
        }
    }
}
