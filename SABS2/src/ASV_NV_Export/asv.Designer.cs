namespace ASV_NV_Export
{
    using System.Xml.Serialization;
    #pragma warning disable 1591

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
        public class asv_exportSchuleKlasseKlassengruppeSchuelerin {
            
            [System.ComponentModel.DataAnnotations.KeyAttribute()]
            private string xml_idField;
            
            private string lokales_differenzierungsmerkmalField;
            
            private string familiennameField;
            
            private string vornamenField;
            
            private string rufnameField;
            
            private string namensbestandteil_vorangestelltField;
            
            private string namensbestandteil_nachgestelltField;
            
            private string geschlechtField;
            
            private string anredeField;
            
            private string staatsangehoerigkeitField;
            
            private string religionszugehoerigkeitField;
            
            private string bereits_besuchte_fremdsprache_idField;
            
            private string geburtsdatumField;
            
            private string geburtsdatum_artField;
            
            private string geburtsortField;
            
            private string geburtslandField;
            
            private string geburtsnameField;
            
            private string anredetextField;
            
            private string eingabewahlField;
            
            private string schueler_wohntField;
            
            private string jahr_nachpruefungField;
            
            private string probezeit_bisField;
            
            private string unterbringungField;
            
            private string ganztag_betreuungField;
            
            private asv_exportSchuleKlasseKlassengruppeSchuelerinSchuelerfunktion[] schuelerfunktionenField;
            
            private string jgst_stichtag_vor_eintrittField;
            
            private string eintrittsdatumField;
            
            private string eintritt_jahrgangsstufeField;
            
            private string aufnahmeberechtigungField;
            
            private string lastschrift_idField;
            
            private string austrittsdatumField;
            
            private string nachpruefung_bestandenField;
            
            private string sortierungField;
            
            private asv_exportSchuleKlasseKlassengruppeSchuelerinSchueleranschrift[] schueleranschriftenField;
            
            private asv_exportSchuleKlasseKlassengruppeSchuelerinAnsprechpartner[] ansprechpartnerlisteField;
            
            private asv_exportSchuleKlasseKlassengruppeSchuelerinFremdsprache[] fremdsprachenField;
            
            private asv_exportSchuleKlasseKlassengruppeSchuelerinStoerungschwaeche[] stoerungschwaechelisteField;
            
            private string ziel_jgst_ende_schuljahrField;
            
            private string ziel_jgst_vorjahrField;
            
            private string jahrgangsstufe_stichtag_vorjahrField;
            
            private string notenausgleich_vorjahrField;
            
            private string notenausgleichField;
            
            private string wiederholungsartField;
            
            private string abweisungField;
            
            private asv_exportSchuleKlasseKlassengruppeSchuelerinNachholfrist[] nachholfristenField;
            
            private string gefaehrdungField;
            
            private string religion_ethikField;
            
            private string sportbefreiungField;
            
            private string sportbefreiung_1hjField;
            
            private string sportbefreiung_2hjField;
            
            private asv_exportSchuleKlasseKlassengruppeSchuelerinBesuchtes_fach[] besuchte_faecherField;
            
            private asv_exportSchuleKlasseKlassengruppeSchuelerinSchullaufbahn[] schullaufbahnlisteField;

            [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
            [System.ComponentModel.DataAnnotations.KeyAttribute()]
            public string xml_id {
                get {
                    return this.xml_idField;
                }
                set {
                    this.xml_idField = value;
                }
            }

            public string lokales_differenzierungsmerkmal {
                get {
                    return this.lokales_differenzierungsmerkmalField;
                }
                set {
                    this.lokales_differenzierungsmerkmalField = value;
                }
            }

            public string familienname {
                get {
                    return this.familiennameField;
                }
                set {
                    this.familiennameField = value;
                }
            }

            public string vornamen {
                get {
                    return this.vornamenField;
                }
                set {
                    this.vornamenField = value;
                }
            }

            public string rufname {
                get {
                    return this.rufnameField;
                }
                set {
                    this.rufnameField = value;
                }
            }

            public string namensbestandteil_vorangestellt {
                get {
                    return this.namensbestandteil_vorangestelltField;
                }
                set {
                    this.namensbestandteil_vorangestelltField = value;
                }
            }

            public string namensbestandteil_nachgestellt {
                get {
                    return this.namensbestandteil_nachgestelltField;
                }
                set {
                    this.namensbestandteil_nachgestelltField = value;
                }
            }

            public string geschlecht {
                get {
                    return this.geschlechtField;
                }
                set {
                    this.geschlechtField = value;
                }
            }

            public string anrede {
                get {
                    return this.anredeField;
                }
                set {
                    this.anredeField = value;
                }
            }

            public string staatsangehoerigkeit {
                get {
                    return this.staatsangehoerigkeitField;
                }
                set {
                    this.staatsangehoerigkeitField = value;
                }
            }

            public string religionszugehoerigkeit {
                get {
                    return this.religionszugehoerigkeitField;
                }
                set {
                    this.religionszugehoerigkeitField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
            public string bereits_besuchte_fremdsprache_id {
                get {
                    return this.bereits_besuchte_fremdsprache_idField;
                }
                set {
                    this.bereits_besuchte_fremdsprache_idField = value;
                }
            }

            public string geburtsdatum {
                get {
                    return this.geburtsdatumField;
                }
                set {
                    this.geburtsdatumField = value;
                }
            }


            public string geburtsdatum_art {
                get {
                    return this.geburtsdatum_artField;
                }
                set {
                    this.geburtsdatum_artField = value;
                }
            }

            public string geburtsort {
                get {
                    return this.geburtsortField;
                }
                set {
                    this.geburtsortField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute("geburtsland")]
            public string Geburtsland {
                get {
                    return this.geburtslandField;
                }
                set {
                    this.geburtslandField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute("geburtsname")]
            public string Geburtsname {
                get {
                    return this.geburtsnameField;
                }
                set {
                    this.geburtsnameField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute("anredetext")]
            public string Anredetext {
                get {
                    return this.anredetextField;
                }
                set {
                    this.anredetextField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
            public string eingabewahl {
                get {
                    return this.eingabewahlField;
                }
                set {
                    this.eingabewahlField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
            public string schueler_wohnt {
                get {
                    return this.schueler_wohntField;
                }
                set {
                    this.schueler_wohntField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
            public string jahr_nachpruefung {
                get {
                    return this.jahr_nachpruefungField;
                }
                set {
                    this.jahr_nachpruefungField = value;
                }
            }

            public string probezeit_bis {
                get {
                    return this.probezeit_bisField;
                }
                set {
                    this.probezeit_bisField = value;
                }
            }

            public string unterbringung {
                get {
                    return this.unterbringungField;
                }
                set {
                    this.unterbringungField = value;
                }
            }

            public string ganztag_betreuung {
                get {
                    return this.ganztag_betreuungField;
                }
                set {
                    this.ganztag_betreuungField = value;
                }
            }

            [System.Xml.Serialization.XmlArrayItemAttribute("schuelerfunktion", IsNullable=false)]
            public asv_exportSchuleKlasseKlassengruppeSchuelerinSchuelerfunktion[] schuelerfunktionen {
                get {
                    return this.schuelerfunktionenField;
                }
                set {
                    this.schuelerfunktionenField = value;
                }
            }

            public string jgst_stichtag_vor_eintritt {
                get {
                    return this.jgst_stichtag_vor_eintrittField;
                }
                set {
                    this.jgst_stichtag_vor_eintrittField = value;
                }
            }

            public string eintrittsdatum {
                get {
                    return this.eintrittsdatumField;
                }
                set {
                    this.eintrittsdatumField = value;
                }
            }

            public string eintritt_jahrgangsstufe {
                get {
                    return this.eintritt_jahrgangsstufeField;
                }
                set {
                    this.eintritt_jahrgangsstufeField = value;
                }
            }

            public string aufnahmeberechtigung {
                get {
                    return this.aufnahmeberechtigungField;
                }
                set {
                    this.aufnahmeberechtigungField = value;
                }
            }

            public string lastschrift_id {
                get {
                    return this.lastschrift_idField;
                }
                set {
                    this.lastschrift_idField = value;
                }
            }

            public string austrittsdatum {
                get {
                    return this.austrittsdatumField;
                }
                set {
                    this.austrittsdatumField = value;
                }
            }

            public string nachpruefung_bestanden {
                get {
                    return this.nachpruefung_bestandenField;
                }
                set {
                    this.nachpruefung_bestandenField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
            public string sortierung {
                get {
                    return this.sortierungField;
                }
                set {
                    this.sortierungField = value;
                }
            }

            [System.Xml.Serialization.XmlArrayItemAttribute("schueleranschrift", IsNullable=false)]
            public asv_exportSchuleKlasseKlassengruppeSchuelerinSchueleranschrift[] schueleranschriften {
                get {
                    return this.schueleranschriftenField;
                }
                set {
                    this.schueleranschriftenField = value;
                }
            }

            [System.Xml.Serialization.XmlArrayItemAttribute("ansprechpartner", IsNullable=false)]
            public asv_exportSchuleKlasseKlassengruppeSchuelerinAnsprechpartner[] ansprechpartnerliste {
                get {
                    return this.ansprechpartnerlisteField;
                }
                set {
                    this.ansprechpartnerlisteField = value;
                }
            }

            [System.Xml.Serialization.XmlArrayItemAttribute("fremdsprache", IsNullable=false)]
            public asv_exportSchuleKlasseKlassengruppeSchuelerinFremdsprache[] fremdsprachen {
                get {
                    return this.fremdsprachenField;
                }
                set {
                    this.fremdsprachenField = value;
                }
            }

            [System.Xml.Serialization.XmlArrayItemAttribute("stoerungschwaeche", IsNullable=false)]
            public asv_exportSchuleKlasseKlassengruppeSchuelerinStoerungschwaeche[] stoerungschwaecheliste {
                get {
                    return this.stoerungschwaechelisteField;
                }
                set {
                    this.stoerungschwaechelisteField = value;
                }
            }

            public string ziel_jgst_ende_schuljahr {
                get {
                    return this.ziel_jgst_ende_schuljahrField;
                }
                set {
                    this.ziel_jgst_ende_schuljahrField = value;
                }
            }

            public string ziel_jgst_vorjahr {
                get {
                    return this.ziel_jgst_vorjahrField;
                }
                set {
                    this.ziel_jgst_vorjahrField = value;
                }
            }

            public string jahrgangsstufe_stichtag_vorjahr {
                get {
                    return this.jahrgangsstufe_stichtag_vorjahrField;
                }
                set {
                    this.jahrgangsstufe_stichtag_vorjahrField = value;
                }
            }

            public string notenausgleich_vorjahr {
                get {
                    return this.notenausgleich_vorjahrField;
                }
                set {
                    this.notenausgleich_vorjahrField = value;
                }
            }

            public string notenausgleich {
                get {
                    return this.notenausgleichField;
                }
                set {
                    this.notenausgleichField = value;
                }
            }

            public string wiederholungsart {
                get {
                    return this.wiederholungsartField;
                }
                set {
                    this.wiederholungsartField = value;
                }
            }

            public string abweisung {
                get {
                    return this.abweisungField;
                }
                set {
                    this.abweisungField = value;
                }
            }

            [System.Xml.Serialization.XmlArrayItemAttribute("nachholfrist", IsNullable=false)]
            public asv_exportSchuleKlasseKlassengruppeSchuelerinNachholfrist[] nachholfristen {
                get {
                    return this.nachholfristenField;
                }
                set {
                    this.nachholfristenField = value;
                }
            }

            public string gefaehrdung {
                get {
                    return this.gefaehrdungField;
                }
                set {
                    this.gefaehrdungField = value;
                }
            }

            public string religion_ethik {
                get {
                    return this.religion_ethikField;
                }
                set {
                    this.religion_ethikField = value;
                }
            }

            public string sportbefreiung {
                get {
                    return this.sportbefreiungField;
                }
                set {
                    this.sportbefreiungField = value;
                }
            }

            public string sportbefreiung_1hj {
                get {
                    return this.sportbefreiung_1hjField;
                }
                set {
                    this.sportbefreiung_1hjField = value;
                }
            }

            public string sportbefreiung_2hj {
                get {
                    return this.sportbefreiung_2hjField;
                }
                set {
                    this.sportbefreiung_2hjField = value;
                }
            }

            [System.Xml.Serialization.XmlArrayItemAttribute("besuchtes_fach", IsNullable=false)]
            public asv_exportSchuleKlasseKlassengruppeSchuelerinBesuchtes_fach[] besuchte_faecher {
                get {
                    return this.besuchte_faecherField;
                }
                set {
                    this.besuchte_faecherField = value;
                }
            }

            [System.Xml.Serialization.XmlArrayItemAttribute("schullaufbahn", IsNullable=false)]
            public asv_exportSchuleKlasseKlassengruppeSchuelerinSchullaufbahn[] schullaufbahnliste {
                get {
                    return this.schullaufbahnlisteField;
                }
                set {
                    this.schullaufbahnlisteField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
        public class asv_exportSchuleKlasseKlassengruppeSchuelerinSchuelerfunktion {
            
            private string artField;

            public string art {
                get {
                    return this.artField;
                }
                set {
                    this.artField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
        public class asv_exportSchuleKlasseKlassengruppeSchuelerinSchueleranschrift {
            
            private string anschrift_wessenField;
            
            private string anschriftstypField;
            
            private asv_exportSchuleKlasseKlassengruppeSchuelerinSchueleranschriftAnschrift anschriftField;
            
            private asv_exportSchuleKlasseKlassengruppeSchuelerinSchueleranschriftPerson personField;
            
            private asv_exportSchuleKlasseKlassengruppeSchuelerinSchueleranschriftKommunikation[] kommunikationsdatenField;
            
            private string hauptansprechpartnerField;
            
            private string auskunftsberechtigtField;

            public string hauptansprechpartner {
                get {
                    return this.hauptansprechpartnerField;
                }
                set {
                    this.hauptansprechpartnerField = value;
                }
            }

            public string auskunftsberechtigt {
                get {
                    return this.auskunftsberechtigtField;
                }
                set {
                    this.auskunftsberechtigtField = value;
                }
            }

            public string anschrift_wessen {
                get {
                    return this.anschrift_wessenField;
                }
                set {
                    this.anschrift_wessenField = value;
                }
            }

            public string anschriftstyp {
                get {
                    return this.anschriftstypField;
                }
                set {
                    this.anschriftstypField = value;
                }
            }

            public asv_exportSchuleKlasseKlassengruppeSchuelerinSchueleranschriftAnschrift anschrift {
                get {
                    return this.anschriftField;
                }
                set {
                    this.anschriftField = value;
                }
            }

            public asv_exportSchuleKlasseKlassengruppeSchuelerinSchueleranschriftPerson person {
                get {
                    return this.personField;
                }
                set {
                    this.personField = value;
                }
            }

            [System.Xml.Serialization.XmlArrayItemAttribute("kommunikation", IsNullable=false)]
            public asv_exportSchuleKlasseKlassengruppeSchuelerinSchueleranschriftKommunikation[] kommunikationsdaten {
                get {
                    return this.kommunikationsdatenField;
                }
                set {
                    this.kommunikationsdatenField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
        public class asv_exportSchuleKlasseKlassengruppeSchuelerinSchueleranschriftAnschrift {
            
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
        public class asv_exportSchuleKlasseKlassengruppeSchuelerinSchueleranschriftPerson {
            
            private string personentypField;
            
            private string familiennameField;
            
            private string vornamenField;
            
            private string namensbestandteil_vorangestelltField;
            
            private string namensbestandteil_nachgestelltField;
            
            private string geschlechtField;
            
            private string anredeField;
            
            private string akademischer_gradField;
            
            private string funktion_als_elternvertreterField;
            
            private string ist_mitglied_schulforumField;

            private string staatsangehoerigkeitField;

            public string personentyp {
                get {
                    return this.personentypField;
                }
                set {
                    this.personentypField = value;
                }
            }

            public string familienname {
                get {
                    return this.familiennameField;
                }
                set {
                    this.familiennameField = value;
                }
            }

            public string vornamen {
                get {
                    return this.vornamenField;
                }
                set {
                    this.vornamenField = value;
                }
            }

            public string namensbestandteil_vorangestellt {
                get {
                    return this.namensbestandteil_vorangestelltField;
                }
                set {
                    this.namensbestandteil_vorangestelltField = value;
                }
            }

            public string namensbestandteil_nachgestellt {
                get {
                    return this.namensbestandteil_nachgestelltField;
                }
                set {
                    this.namensbestandteil_nachgestelltField = value;
                }
            }

            public string geschlecht {
                get {
                    return this.geschlechtField;
                }
                set {
                    this.geschlechtField = value;
                }
            }

            public string anrede {
                get {
                    return this.anredeField;
                }
                set {
                    this.anredeField = value;
                }
            }

            public string akademischer_grad {
                get {
                    return this.akademischer_gradField;
                }
                set {
                    this.akademischer_gradField = value;
                }
            }

            public string funktion_als_elternvertreter {
                get {
                    return this.funktion_als_elternvertreterField;
                }
                set {
                    this.funktion_als_elternvertreterField = value;
                }
            }

            public string ist_mitglied_schulforum {
                get {
                    return this.ist_mitglied_schulforumField;
                }
                set {
                    this.ist_mitglied_schulforumField = value;
                }
            }

            public string staatsangehoerigkeit {
                get {
                    return this.staatsangehoerigkeitField;
                }
                set {
                    this.staatsangehoerigkeitField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
        public class asv_exportSchuleKlasseKlassengruppeSchuelerinSchueleranschriftKommunikation {
            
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
        public class asv_exportSchuleKlasseKlassengruppeSchuelerinAnsprechpartner {
            
            private string nameField;
            
            private string sortierungField;

            private asv_exportSchuleKlasseKlassengruppeSchuelerinAnsprechpartnerKommunikation kommunikationField;

            public string name {
                get {
                    return this.nameField;
                }
                set {
                    this.nameField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
            public string sortierung {
                get {
                    return this.sortierungField;
                }
                set {
                    this.sortierungField = value;
                }
            }

            public asv_exportSchuleKlasseKlassengruppeSchuelerinAnsprechpartnerKommunikation kommunikation {
                get {
                    return this.kommunikationField;
                }
                set {
                    this.kommunikationField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
        public class asv_exportSchuleKlasseKlassengruppeSchuelerinAnsprechpartnerKommunikation {
            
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
        public class asv_exportSchuleKlasseKlassengruppeSchuelerinFremdsprache {
            
            private string von_jahrgangsstufeField;
            
            private string bis_jahrgangsstufeField;
            
            private string feststellungspruefungField;
            
            private string bemerkungField;
            
            private string niveaustufeField;

            private string unterrichtsfachField;

            public string von_jahrgangsstufe {
                get {
                    return this.von_jahrgangsstufeField;
                }
                set {
                    this.von_jahrgangsstufeField = value;
                }
            }

            public string bis_jahrgangsstufe {
                get {
                    return this.bis_jahrgangsstufeField;
                }
                set {
                    this.bis_jahrgangsstufeField = value;
                }
            }

            public string feststellungspruefung {
                get {
                    return this.feststellungspruefungField;
                }
                set {
                    this.feststellungspruefungField = value;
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

            public string niveaustufe {
                get {
                    return this.niveaustufeField;
                }
                set {
                    this.niveaustufeField = value;
                }
            }

            public string unterrichtsfach {
                get {
                    return this.unterrichtsfachField;
                }
                set {
                    this.unterrichtsfachField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
        public class asv_exportSchuleKlasseKlassengruppeSchuelerinStoerungschwaeche {
            
            private string artField;
            
            private string attest_bisField;

            public string art {
                get {
                    return this.artField;
                }
                set {
                    this.artField = value;
                }
            }

            public string attest_bis {
                get {
                    return this.attest_bisField;
                }
                set {
                    this.attest_bisField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asv.bayern.de/import")]
        public class asv_exportSchuleKlasseKlassengruppeSchuelerinNachholfrist {
            
            private string schuelerfach_idField;
            
            private string fristField;

            private string bemerkungField;

            [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
            public string schuelerfach_id {
                get {
                    return this.schuelerfach_idField;
                }
                set {
                    this.schuelerfach_idField = value;
                }
            }

            public string frist {
                get {
                    return this.fristField;
                }
                set {
                    this.fristField = value;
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
        public class asv_exportSchuleKlasseKlassengruppeSchuelerinBesuchtes_fach {
            
            private string fach_idField;
            
            private object[] unterrichtselementeField;
            
            private string besuch_an_anderer_schuleField;
            
            private string stunden_andere_schuleField;
            
            private string belegungsartField;
            
            private string besucht_vonField;
            
            private string besucht_bisField;
            
            private string grund_fuer_beendigungField;
            
            private string unterrichtsartField;

            private string besonderheit_besuchField;

            [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
            public string fach_id {
                get {
                    return this.fach_idField;
                }
                set {
                    this.fach_idField = value;
                }
            }

            [System.Xml.Serialization.XmlArrayItemAttribute("unterrichtselement_id", IsNullable=false)]
            public object[] unterrichtselemente {
                get {
                    return this.unterrichtselementeField;
                }
                set {
                    this.unterrichtselementeField = value;
                }
            }

            public string besuch_an_anderer_schule {
                get {
                    return this.besuch_an_anderer_schuleField;
                }
                set {
                    this.besuch_an_anderer_schuleField = value;
                }
            }

            public string stunden_andere_schule {
                get {
                    return this.stunden_andere_schuleField;
                }
                set {
                    this.stunden_andere_schuleField = value;
                }
            }

            public string belegungsart {
                get {
                    return this.belegungsartField;
                }
                set {
                    this.belegungsartField = value;
                }
            }

            public string besucht_von {
                get {
                    return this.besucht_vonField;
                }
                set {
                    this.besucht_vonField = value;
                }
            }

            public string besucht_bis {
                get {
                    return this.besucht_bisField;
                }
                set {
                    this.besucht_bisField = value;
                }
            }

            public string grund_fuer_beendigung {
                get {
                    return this.grund_fuer_beendigungField;
                }
                set {
                    this.grund_fuer_beendigungField = value;
                }
            }

            public string unterrichtsart {
                get {
                    return this.unterrichtsartField;
                }
                set {
                    this.unterrichtsartField = value;
                }
            }

            public string besonderheit_besuch {
                get {
                    return this.besonderheit_besuchField;
                }
                set {
                    this.besonderheit_besuchField = value;
                }
            }
        }

    #pragma warning restore 1591
}
