namespace SysaTo.LanriTecSOAPService2 {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="fidelidade")]
    public class ValidaDescontos : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string saldo_disponivelField;
        
        private string valor_resgateField;
        
        private string minimoresgateField;
        
        private string maximoresgateField;
        
        private string msgerroField;
        
        private string coderroField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saldo_disponivel {
            get {
                return this.saldo_disponivelField;
            }
            set {
                this.saldo_disponivelField = value;
                this.RaisePropertyChanged("saldo_disponivel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string valor_resgate {
            get {
                return this.valor_resgateField;
            }
            set {
                this.valor_resgateField = value;
                this.RaisePropertyChanged("valor_resgate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string minimoresgate {
            get {
                return this.minimoresgateField;
            }
            set {
                this.minimoresgateField = value;
                this.RaisePropertyChanged("minimoresgate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximoresgate {
            get {
                return this.maximoresgateField;
            }
            set {
                this.maximoresgateField = value;
                this.RaisePropertyChanged("maximoresgate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string msgerro {
            get {
                return this.msgerroField;
            }
            set {
                this.msgerroField = value;
                this.RaisePropertyChanged("msgerro");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string coderro {
            get {
                return this.coderroField;
            }
            set {
                this.coderroField = value;
                this.RaisePropertyChanged("coderro");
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
