namespace SysaTo.LanriTecSOAPService2 {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="fidelidade")]
    public class acao : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string coderroField;
        
        private string msgerroField;
        
        private acao_cadastro acao_A_cadastroField;
        
        private acao_ticketdeofertas acao_B_Ticket_de_OfertasField;
        
        private acao_saldo acao_H_saldoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string coderro {
            get {
                return this.coderroField;
            }
            set {
                this.coderroField = value;
                this.RaisePropertyChanged("coderro");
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acao_cadastro acao_A_cadastro {
            get {
                return this.acao_A_cadastroField;
            }
            set {
                this.acao_A_cadastroField = value;
                this.RaisePropertyChanged("acao_A_cadastro");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acao_ticketdeofertas acao_B_Ticket_de_Ofertas {
            get {
                return this.acao_B_Ticket_de_OfertasField;
            }
            set {
                this.acao_B_Ticket_de_OfertasField = value;
                this.RaisePropertyChanged("acao_B_Ticket_de_Ofertas");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acao_saldo acao_H_saldo {
            get {
                return this.acao_H_saldoField;
            }
            set {
                this.acao_H_saldoField = value;
                this.RaisePropertyChanged("acao_H_saldo");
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
