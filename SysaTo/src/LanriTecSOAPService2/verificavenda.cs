namespace SysaTo.LanriTecSOAPService2 {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="fidelidade")]
    public class verificavenda : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string vendainseridaField;
        
        private string id_vendaField;
        
        private string datahoraField;
        
        private string dataservidorField;
        
        private string cartaoField;
        
        private string msgerroField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string vendainserida {
            get {
                return this.vendainseridaField;
            }
            set {
                this.vendainseridaField = value;
                this.RaisePropertyChanged("vendainserida");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string id_venda {
            get {
                return this.id_vendaField;
            }
            set {
                this.id_vendaField = value;
                this.RaisePropertyChanged("id_venda");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string datahora {
            get {
                return this.datahoraField;
            }
            set {
                this.datahoraField = value;
                this.RaisePropertyChanged("datahora");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string dataservidor {
            get {
                return this.dataservidorField;
            }
            set {
                this.dataservidorField = value;
                this.RaisePropertyChanged("dataservidor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string cartao {
            get {
                return this.cartaoField;
            }
            set {
                this.cartaoField = value;
                this.RaisePropertyChanged("cartao");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string msgerro {
            get {
                return this.msgerroField;
            }
            set {
                this.msgerroField = value;
                this.RaisePropertyChanged("msgerro");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
