namespace SysaTo.LanriTecSOAPService {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Linker20")]
    public class FichadeCadastro : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string cartaoField;
        
        private string tipoclienteField;
        
        private string nomeField;
        
        private string cpfField;
        
        private string cnpjField;
        
        private string rgField;
        
        private string sexoField;
        
        private string datanascimentoField;
        
        private string estadocivilField;
        
        private string emailField;
        
        private string dataalteracaoField;
        
        private string cartaotitularField;
        
        private string nomeportadorField;
        
        private string grupoField;
        
        private string profissaoField;
        
        private string clientedesdeField;
        
        private string enderecoField;
        
        private string numeroField;
        
        private string complementoField;
        
        private string bairroField;
        
        private string cidadeField;
        
        private string estadoField;
        
        private string cepField;
        
        private string telresidencialField;
        
        private string telcelularField;
        
        private string telcomercialField;
        
        private string saldoField;
        
        private string saldoresgateField;
        
        private string msgerroField;
        
        private string msgcampanhaField;
        
        private string urlField;
        
        private string ativacampanhaField;
        
        private string dadosextrasField;
        
        private string bloqueadoField;
        
        private string motivoField;
        
        private string adesaoField;
        
        private string codatendenteField;
        
        private string senhaField;
        
        private string urlextratoField;
        
        private string retornodnamaisField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string tipocliente {
            get {
                return this.tipoclienteField;
            }
            set {
                this.tipoclienteField = value;
                this.RaisePropertyChanged("tipocliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
                this.RaisePropertyChanged("nome");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string cpf {
            get {
                return this.cpfField;
            }
            set {
                this.cpfField = value;
                this.RaisePropertyChanged("cpf");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string cnpj {
            get {
                return this.cnpjField;
            }
            set {
                this.cnpjField = value;
                this.RaisePropertyChanged("cnpj");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string rg {
            get {
                return this.rgField;
            }
            set {
                this.rgField = value;
                this.RaisePropertyChanged("rg");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string sexo {
            get {
                return this.sexoField;
            }
            set {
                this.sexoField = value;
                this.RaisePropertyChanged("sexo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string datanascimento {
            get {
                return this.datanascimentoField;
            }
            set {
                this.datanascimentoField = value;
                this.RaisePropertyChanged("datanascimento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string estadocivil {
            get {
                return this.estadocivilField;
            }
            set {
                this.estadocivilField = value;
                this.RaisePropertyChanged("estadocivil");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("email");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string dataalteracao {
            get {
                return this.dataalteracaoField;
            }
            set {
                this.dataalteracaoField = value;
                this.RaisePropertyChanged("dataalteracao");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string cartaotitular {
            get {
                return this.cartaotitularField;
            }
            set {
                this.cartaotitularField = value;
                this.RaisePropertyChanged("cartaotitular");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string nomeportador {
            get {
                return this.nomeportadorField;
            }
            set {
                this.nomeportadorField = value;
                this.RaisePropertyChanged("nomeportador");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string grupo {
            get {
                return this.grupoField;
            }
            set {
                this.grupoField = value;
                this.RaisePropertyChanged("grupo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string profissao {
            get {
                return this.profissaoField;
            }
            set {
                this.profissaoField = value;
                this.RaisePropertyChanged("profissao");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string clientedesde {
            get {
                return this.clientedesdeField;
            }
            set {
                this.clientedesdeField = value;
                this.RaisePropertyChanged("clientedesde");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
                this.RaisePropertyChanged("endereco");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
                this.RaisePropertyChanged("numero");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string complemento {
            get {
                return this.complementoField;
            }
            set {
                this.complementoField = value;
                this.RaisePropertyChanged("complemento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string bairro {
            get {
                return this.bairroField;
            }
            set {
                this.bairroField = value;
                this.RaisePropertyChanged("bairro");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string cidade {
            get {
                return this.cidadeField;
            }
            set {
                this.cidadeField = value;
                this.RaisePropertyChanged("cidade");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
                this.RaisePropertyChanged("estado");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string cep {
            get {
                return this.cepField;
            }
            set {
                this.cepField = value;
                this.RaisePropertyChanged("cep");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string telresidencial {
            get {
                return this.telresidencialField;
            }
            set {
                this.telresidencialField = value;
                this.RaisePropertyChanged("telresidencial");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string telcelular {
            get {
                return this.telcelularField;
            }
            set {
                this.telcelularField = value;
                this.RaisePropertyChanged("telcelular");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string telcomercial {
            get {
                return this.telcomercialField;
            }
            set {
                this.telcomercialField = value;
                this.RaisePropertyChanged("telcomercial");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string saldo {
            get {
                return this.saldoField;
            }
            set {
                this.saldoField = value;
                this.RaisePropertyChanged("saldo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string saldoresgate {
            get {
                return this.saldoresgateField;
            }
            set {
                this.saldoresgateField = value;
                this.RaisePropertyChanged("saldoresgate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string msgcampanha {
            get {
                return this.msgcampanhaField;
            }
            set {
                this.msgcampanhaField = value;
                this.RaisePropertyChanged("msgcampanha");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
                this.RaisePropertyChanged("url");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string ativacampanha {
            get {
                return this.ativacampanhaField;
            }
            set {
                this.ativacampanhaField = value;
                this.RaisePropertyChanged("ativacampanha");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string dadosextras {
            get {
                return this.dadosextrasField;
            }
            set {
                this.dadosextrasField = value;
                this.RaisePropertyChanged("dadosextras");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string bloqueado {
            get {
                return this.bloqueadoField;
            }
            set {
                this.bloqueadoField = value;
                this.RaisePropertyChanged("bloqueado");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string motivo {
            get {
                return this.motivoField;
            }
            set {
                this.motivoField = value;
                this.RaisePropertyChanged("motivo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string adesao {
            get {
                return this.adesaoField;
            }
            set {
                this.adesaoField = value;
                this.RaisePropertyChanged("adesao");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string senha {
            get {
                return this.senhaField;
            }
            set {
                this.senhaField = value;
                this.RaisePropertyChanged("senha");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string urlextrato {
            get {
                return this.urlextratoField;
            }
            set {
                this.urlextratoField = value;
                this.RaisePropertyChanged("urlextrato");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string retornodnamais {
            get {
                return this.retornodnamaisField;
            }
            set {
                this.retornodnamaisField = value;
                this.RaisePropertyChanged("retornodnamais");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Linker20")]
    public class ConsultaFidelizados : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string cartaoField;
        
        private string clientedesdeField;
        
        private string statusField;
        
        private string msgerroField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string clientedesde {
            get {
                return this.clientedesdeField;
            }
            set {
                this.clientedesdeField = value;
                this.RaisePropertyChanged("clientedesde");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("status");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Linker20")]
    public class ItensCupom : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string dataLancamentoField;
        
        private string idVendaField;
        
        private string statusField;
        
        private decimal valorCreditoField;
        
        private bool valorCreditoFieldSpecified;
        
        private decimal valorResgateField;
        
        private bool valorResgateFieldSpecified;
        
        private string dataExpiracaoField;
        
        private string origemField;
        
        private string lojaField;
        
        private string codigoExternoLojaField;
        
        private string campanhaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dataLancamento {
            get {
                return this.dataLancamentoField;
            }
            set {
                this.dataLancamentoField = value;
                this.RaisePropertyChanged("dataLancamento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string idVenda {
            get {
                return this.idVendaField;
            }
            set {
                this.idVendaField = value;
                this.RaisePropertyChanged("idVenda");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("status");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal valorCredito {
            get {
                return this.valorCreditoField;
            }
            set {
                this.valorCreditoField = value;
                this.RaisePropertyChanged("valorCredito");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorCreditoSpecified {
            get {
                return this.valorCreditoFieldSpecified;
            }
            set {
                this.valorCreditoFieldSpecified = value;
                this.RaisePropertyChanged("valorCreditoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal valorResgate {
            get {
                return this.valorResgateField;
            }
            set {
                this.valorResgateField = value;
                this.RaisePropertyChanged("valorResgate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorResgateSpecified {
            get {
                return this.valorResgateFieldSpecified;
            }
            set {
                this.valorResgateFieldSpecified = value;
                this.RaisePropertyChanged("valorResgateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string dataExpiracao {
            get {
                return this.dataExpiracaoField;
            }
            set {
                this.dataExpiracaoField = value;
                this.RaisePropertyChanged("dataExpiracao");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string origem {
            get {
                return this.origemField;
            }
            set {
                this.origemField = value;
                this.RaisePropertyChanged("origem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string loja {
            get {
                return this.lojaField;
            }
            set {
                this.lojaField = value;
                this.RaisePropertyChanged("loja");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string codigoExternoLoja {
            get {
                return this.codigoExternoLojaField;
            }
            set {
                this.codigoExternoLojaField = value;
                this.RaisePropertyChanged("codigoExternoLoja");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string campanha {
            get {
                return this.campanhaField;
            }
            set {
                this.campanhaField = value;
                this.RaisePropertyChanged("campanha");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Linker20")]
    public class listasaldoarray : object, System.ComponentModel.INotifyPropertyChanged {
        
        private decimal totalGanhoField;
        
        private bool totalGanhoFieldSpecified;
        
        private decimal totalResgatadoField;
        
        private bool totalResgatadoFieldSpecified;
        
        private decimal saldoDisponivelField;
        
        private bool saldoDisponivelFieldSpecified;
        
        private decimal saldoLiberarField;
        
        private bool saldoLiberarFieldSpecified;
        
        private decimal saldoBloqueadoField;
        
        private bool saldoBloqueadoFieldSpecified;
        
        private decimal expiradosField;
        
        private bool expiradosFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public decimal TotalGanho {
            get {
                return this.totalGanhoField;
            }
            set {
                this.totalGanhoField = value;
                this.RaisePropertyChanged("TotalGanho");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalGanhoSpecified {
            get {
                return this.totalGanhoFieldSpecified;
            }
            set {
                this.totalGanhoFieldSpecified = value;
                this.RaisePropertyChanged("TotalGanhoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal totalResgatado {
            get {
                return this.totalResgatadoField;
            }
            set {
                this.totalResgatadoField = value;
                this.RaisePropertyChanged("totalResgatado");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalResgatadoSpecified {
            get {
                return this.totalResgatadoFieldSpecified;
            }
            set {
                this.totalResgatadoFieldSpecified = value;
                this.RaisePropertyChanged("totalResgatadoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal saldoDisponivel {
            get {
                return this.saldoDisponivelField;
            }
            set {
                this.saldoDisponivelField = value;
                this.RaisePropertyChanged("saldoDisponivel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool saldoDisponivelSpecified {
            get {
                return this.saldoDisponivelFieldSpecified;
            }
            set {
                this.saldoDisponivelFieldSpecified = value;
                this.RaisePropertyChanged("saldoDisponivelSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal saldoLiberar {
            get {
                return this.saldoLiberarField;
            }
            set {
                this.saldoLiberarField = value;
                this.RaisePropertyChanged("saldoLiberar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool saldoLiberarSpecified {
            get {
                return this.saldoLiberarFieldSpecified;
            }
            set {
                this.saldoLiberarFieldSpecified = value;
                this.RaisePropertyChanged("saldoLiberarSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal saldoBloqueado {
            get {
                return this.saldoBloqueadoField;
            }
            set {
                this.saldoBloqueadoField = value;
                this.RaisePropertyChanged("saldoBloqueado");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool saldoBloqueadoSpecified {
            get {
                return this.saldoBloqueadoFieldSpecified;
            }
            set {
                this.saldoBloqueadoFieldSpecified = value;
                this.RaisePropertyChanged("saldoBloqueadoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public decimal expirados {
            get {
                return this.expiradosField;
            }
            set {
                this.expiradosField = value;
                this.RaisePropertyChanged("expirados");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expiradosSpecified {
            get {
                return this.expiradosFieldSpecified;
            }
            set {
                this.expiradosFieldSpecified = value;
                this.RaisePropertyChanged("expiradosSpecified");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Linker20")]
    public class ListaCupomRetorno : object, System.ComponentModel.INotifyPropertyChanged {
        
        private listasaldoarray listaSaldosField;
        
        private ItensCupom[] listaCuponsField;
        
        private string coderroField;
        
        private string msgerroField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public listasaldoarray listaSaldos {
            get {
                return this.listaSaldosField;
            }
            set {
                this.listaSaldosField = value;
                this.RaisePropertyChanged("listaSaldos");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Cupom", IsNullable=false)]
        public ItensCupom[] listaCupons {
            get {
                return this.listaCuponsField;
            }
            set {
                this.listaCuponsField = value;
                this.RaisePropertyChanged("listaCupons");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
