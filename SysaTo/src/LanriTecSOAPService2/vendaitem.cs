namespace SysaTo.LanriTecSOAPService2 {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="fidelidade")]
    public class vendaitem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string id_itemField;
        
        private string codigoprodutoField;
        
        private string produtoField;
        
        private string quantidadeField;
        
        private string valorbrutoField;
        
        private string descontovalorField;
        
        private string valorliquidoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id_item {
            get {
                return this.id_itemField;
            }
            set {
                this.id_itemField = value;
                this.RaisePropertyChanged("id_item");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codigoproduto {
            get {
                return this.codigoprodutoField;
            }
            set {
                this.codigoprodutoField = value;
                this.RaisePropertyChanged("codigoproduto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string produto {
            get {
                return this.produtoField;
            }
            set {
                this.produtoField = value;
                this.RaisePropertyChanged("produto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string quantidade {
            get {
                return this.quantidadeField;
            }
            set {
                this.quantidadeField = value;
                this.RaisePropertyChanged("quantidade");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string valorbruto {
            get {
                return this.valorbrutoField;
            }
            set {
                this.valorbrutoField = value;
                this.RaisePropertyChanged("valorbruto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descontovalor {
            get {
                return this.descontovalorField;
            }
            set {
                this.descontovalorField = value;
                this.RaisePropertyChanged("descontovalor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string valorliquido {
            get {
                return this.valorliquidoField;
            }
            set {
                this.valorliquidoField = value;
                this.RaisePropertyChanged("valorliquido");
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
