namespace SysaTo.LanriTecSOAPService2 {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="fidelidade")]
    public class venda : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string id_vendapdvField;
        
        private string cartaoField;
        
        private string datahoraField;
        
        private string cupomfiscalField;
        
        private string codvendedorField;
        
        private string codatendenteField;
        
        private string formapagamentoField;
        
        private string valortotalbrutoField;
        
        private string descontototalvalorField;
        
        private string valor_resgateField;
        
        private string valortotalliquidoField;
        
        private vendaitem[] itensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id_vendapdv {
            get {
                return this.id_vendapdvField;
            }
            set {
                this.id_vendapdvField = value;
                this.RaisePropertyChanged("id_vendapdv");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cupomfiscal {
            get {
                return this.cupomfiscalField;
            }
            set {
                this.cupomfiscalField = value;
                this.RaisePropertyChanged("cupomfiscal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codvendedor {
            get {
                return this.codvendedorField;
            }
            set {
                this.codvendedorField = value;
                this.RaisePropertyChanged("codvendedor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codatendente {
            get {
                return this.codatendenteField;
            }
            set {
                this.codatendenteField = value;
                this.RaisePropertyChanged("codatendente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string formapagamento {
            get {
                return this.formapagamentoField;
            }
            set {
                this.formapagamentoField = value;
                this.RaisePropertyChanged("formapagamento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string valortotalbruto {
            get {
                return this.valortotalbrutoField;
            }
            set {
                this.valortotalbrutoField = value;
                this.RaisePropertyChanged("valortotalbruto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descontototalvalor {
            get {
                return this.descontototalvalorField;
            }
            set {
                this.descontototalvalorField = value;
                this.RaisePropertyChanged("descontototalvalor");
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
        public string valortotalliquido {
            get {
                return this.valortotalliquidoField;
            }
            set {
                this.valortotalliquidoField = value;
                this.RaisePropertyChanged("valortotalliquido");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public vendaitem[] itens {
            get {
                return this.itensField;
            }
            set {
                this.itensField = value;
                this.RaisePropertyChanged("itens");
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
