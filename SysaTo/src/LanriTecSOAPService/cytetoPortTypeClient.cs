namespace SysaTo.LanriTecSOAPService {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class cytetoPortTypeClient : System.ServiceModel.ClientBase<SysaTo.LanriTecSOAPService.cytetoPortType>, SysaTo.LanriTecSOAPService.cytetoPortType {
        
        public cytetoPortTypeClient() {
        }
        
        public cytetoPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public cytetoPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public cytetoPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public cytetoPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService.AtualizaCadastroResponse SysaTo.LanriTecSOAPService.cytetoPortType.AtualizaCadastro(SysaTo.LanriTecSOAPService.AtualizaCadastroRequest request) {
            return base.Channel.AtualizaCadastro(request);
        }
        
        public SysaTo.LanriTecSOAPService.AtualizaCadastroRetorno AtualizaCadastro(SysaTo.LanriTecSOAPService.FichadeCadastro cliente, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.AtualizaCadastroRequest inValue = new SysaTo.LanriTecSOAPService.AtualizaCadastroRequest();
            inValue.cliente = cliente;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService.AtualizaCadastroResponse retVal = ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).AtualizaCadastro(inValue);
            return retVal.AtualizaCadastroResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.AtualizaCadastroResponse> SysaTo.LanriTecSOAPService.cytetoPortType.AtualizaCadastroAsync(SysaTo.LanriTecSOAPService.AtualizaCadastroRequest request) {
            return base.Channel.AtualizaCadastroAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.AtualizaCadastroResponse> AtualizaCadastroAsync(SysaTo.LanriTecSOAPService.FichadeCadastro cliente, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.AtualizaCadastroRequest inValue = new SysaTo.LanriTecSOAPService.AtualizaCadastroRequest();
            inValue.cliente = cliente;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).AtualizaCadastroAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService.ConsultaCadastroPorCPFResponse SysaTo.LanriTecSOAPService.cytetoPortType.ConsultaCadastroPorCPF(SysaTo.LanriTecSOAPService.ConsultaCadastroPorCPFRequest request) {
            return base.Channel.ConsultaCadastroPorCPF(request);
        }
        
        public SysaTo.LanriTecSOAPService.FichadeCadastroRetorno ConsultaCadastroPorCPF(string CPF, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.ConsultaCadastroPorCPFRequest inValue = new SysaTo.LanriTecSOAPService.ConsultaCadastroPorCPFRequest();
            inValue.CPF = CPF;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService.ConsultaCadastroPorCPFResponse retVal = ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).ConsultaCadastroPorCPF(inValue);
            return retVal.ConsultaCadastroPorCPFResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.ConsultaCadastroPorCPFResponse> SysaTo.LanriTecSOAPService.cytetoPortType.ConsultaCadastroPorCPFAsync(SysaTo.LanriTecSOAPService.ConsultaCadastroPorCPFRequest request) {
            return base.Channel.ConsultaCadastroPorCPFAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.ConsultaCadastroPorCPFResponse> ConsultaCadastroPorCPFAsync(string CPF, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.ConsultaCadastroPorCPFRequest inValue = new SysaTo.LanriTecSOAPService.ConsultaCadastroPorCPFRequest();
            inValue.CPF = CPF;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).ConsultaCadastroPorCPFAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService.InserirVendaResponse SysaTo.LanriTecSOAPService.cytetoPortType.InserirVenda(SysaTo.LanriTecSOAPService.InserirVendaRequest request) {
            return base.Channel.InserirVenda(request);
        }
        
        public SysaTo.LanriTecSOAPService.dadosdavenda InserirVenda(SysaTo.LanriTecSOAPService.venda venda, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.InserirVendaRequest inValue = new SysaTo.LanriTecSOAPService.InserirVendaRequest();
            inValue.venda = venda;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService.InserirVendaResponse retVal = ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).InserirVenda(inValue);
            return retVal.InserirVendaResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.InserirVendaResponse> SysaTo.LanriTecSOAPService.cytetoPortType.InserirVendaAsync(SysaTo.LanriTecSOAPService.InserirVendaRequest request) {
            return base.Channel.InserirVendaAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.InserirVendaResponse> InserirVendaAsync(SysaTo.LanriTecSOAPService.venda venda, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.InserirVendaRequest inValue = new SysaTo.LanriTecSOAPService.InserirVendaRequest();
            inValue.venda = venda;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).InserirVendaAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService.ListaProfissoesResponse SysaTo.LanriTecSOAPService.cytetoPortType.ListaProfissoes(SysaTo.LanriTecSOAPService.ListaProfissoesRequest request) {
            return base.Channel.ListaProfissoes(request);
        }
        
        public SysaTo.LanriTecSOAPService.profissao[] ListaProfissoes(SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.ListaProfissoesRequest inValue = new SysaTo.LanriTecSOAPService.ListaProfissoesRequest();
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService.ListaProfissoesResponse retVal = ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).ListaProfissoes(inValue);
            return retVal.profissoes;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.ListaProfissoesResponse> SysaTo.LanriTecSOAPService.cytetoPortType.ListaProfissoesAsync(SysaTo.LanriTecSOAPService.ListaProfissoesRequest request) {
            return base.Channel.ListaProfissoesAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.ListaProfissoesResponse> ListaProfissoesAsync(SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.ListaProfissoesRequest inValue = new SysaTo.LanriTecSOAPService.ListaProfissoesRequest();
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).ListaProfissoesAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService.ConsultaCadastroPorCNPJResponse SysaTo.LanriTecSOAPService.cytetoPortType.ConsultaCadastroPorCNPJ(SysaTo.LanriTecSOAPService.ConsultaCadastroPorCNPJRequest request) {
            return base.Channel.ConsultaCadastroPorCNPJ(request);
        }
        
        public SysaTo.LanriTecSOAPService.FichadeCadastroRetorno ConsultaCadastroPorCNPJ(string CNPJ, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.ConsultaCadastroPorCNPJRequest inValue = new SysaTo.LanriTecSOAPService.ConsultaCadastroPorCNPJRequest();
            inValue.CNPJ = CNPJ;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService.ConsultaCadastroPorCNPJResponse retVal = ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).ConsultaCadastroPorCNPJ(inValue);
            return retVal.ConsultaCadastroPorCNPJResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.ConsultaCadastroPorCNPJResponse> SysaTo.LanriTecSOAPService.cytetoPortType.ConsultaCadastroPorCNPJAsync(SysaTo.LanriTecSOAPService.ConsultaCadastroPorCNPJRequest request) {
            return base.Channel.ConsultaCadastroPorCNPJAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.ConsultaCadastroPorCNPJResponse> ConsultaCadastroPorCNPJAsync(string CNPJ, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.ConsultaCadastroPorCNPJRequest inValue = new SysaTo.LanriTecSOAPService.ConsultaCadastroPorCNPJRequest();
            inValue.CNPJ = CNPJ;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).ConsultaCadastroPorCNPJAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService.CadastrarProdutoResponse SysaTo.LanriTecSOAPService.cytetoPortType.CadastrarProduto(SysaTo.LanriTecSOAPService.CadastrarProdutoRequest request) {
            return base.Channel.CadastrarProduto(request);
        }
        
        public SysaTo.LanriTecSOAPService.CadastrarProdutoResult CadastrarProduto(SysaTo.LanriTecSOAPService.Produto Produto, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.CadastrarProdutoRequest inValue = new SysaTo.LanriTecSOAPService.CadastrarProdutoRequest();
            inValue.Produto = Produto;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService.CadastrarProdutoResponse retVal = ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).CadastrarProduto(inValue);
            return retVal.CadastrarProdutoResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.CadastrarProdutoResponse> SysaTo.LanriTecSOAPService.cytetoPortType.CadastrarProdutoAsync(SysaTo.LanriTecSOAPService.CadastrarProdutoRequest request) {
            return base.Channel.CadastrarProdutoAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.CadastrarProdutoResponse> CadastrarProdutoAsync(SysaTo.LanriTecSOAPService.Produto Produto, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.CadastrarProdutoRequest inValue = new SysaTo.LanriTecSOAPService.CadastrarProdutoRequest();
            inValue.Produto = Produto;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).CadastrarProdutoAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService.GetURLTktManiaResponse SysaTo.LanriTecSOAPService.cytetoPortType.GetURLTktMania(SysaTo.LanriTecSOAPService.GetURLTktManiaRequest request) {
            return base.Channel.GetURLTktMania(request);
        }
        
        public SysaTo.LanriTecSOAPService.GetURLTktManiaRetorno GetURLTktMania(string CPFCARTAO, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.GetURLTktManiaRequest inValue = new SysaTo.LanriTecSOAPService.GetURLTktManiaRequest();
            inValue.CPFCARTAO = CPFCARTAO;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService.GetURLTktManiaResponse retVal = ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).GetURLTktMania(inValue);
            return retVal.GetURLTktManiaResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.GetURLTktManiaResponse> SysaTo.LanriTecSOAPService.cytetoPortType.GetURLTktManiaAsync(SysaTo.LanriTecSOAPService.GetURLTktManiaRequest request) {
            return base.Channel.GetURLTktManiaAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.GetURLTktManiaResponse> GetURLTktManiaAsync(string CPFCARTAO, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.GetURLTktManiaRequest inValue = new SysaTo.LanriTecSOAPService.GetURLTktManiaRequest();
            inValue.CPFCARTAO = CPFCARTAO;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).GetURLTktManiaAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService.ConsultaCadastroPorCartaoResponse SysaTo.LanriTecSOAPService.cytetoPortType.ConsultaCadastroPorCartao(SysaTo.LanriTecSOAPService.ConsultaCadastroPorCartaoRequest request) {
            return base.Channel.ConsultaCadastroPorCartao(request);
        }
        
        public SysaTo.LanriTecSOAPService.FichadeCadastroRetorno ConsultaCadastroPorCartao(string cartao, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.ConsultaCadastroPorCartaoRequest inValue = new SysaTo.LanriTecSOAPService.ConsultaCadastroPorCartaoRequest();
            inValue.cartao = cartao;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService.ConsultaCadastroPorCartaoResponse retVal = ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).ConsultaCadastroPorCartao(inValue);
            return retVal.ConsultaCadastroPorCartaoResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.ConsultaCadastroPorCartaoResponse> SysaTo.LanriTecSOAPService.cytetoPortType.ConsultaCadastroPorCartaoAsync(SysaTo.LanriTecSOAPService.ConsultaCadastroPorCartaoRequest request) {
            return base.Channel.ConsultaCadastroPorCartaoAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.ConsultaCadastroPorCartaoResponse> ConsultaCadastroPorCartaoAsync(string cartao, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.ConsultaCadastroPorCartaoRequest inValue = new SysaTo.LanriTecSOAPService.ConsultaCadastroPorCartaoRequest();
            inValue.cartao = cartao;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).ConsultaCadastroPorCartaoAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService.EstornaVendaResponse SysaTo.LanriTecSOAPService.cytetoPortType.EstornaVenda(SysaTo.LanriTecSOAPService.EstornaVendaRequest request) {
            return base.Channel.EstornaVenda(request);
        }
        
        public SysaTo.LanriTecSOAPService.EstornaVendaResult EstornaVenda(string id_vendapdv, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.EstornaVendaRequest inValue = new SysaTo.LanriTecSOAPService.EstornaVendaRequest();
            inValue.id_vendapdv = id_vendapdv;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService.EstornaVendaResponse retVal = ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).EstornaVenda(inValue);
            return retVal.EstornaVendaResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.EstornaVendaResponse> SysaTo.LanriTecSOAPService.cytetoPortType.EstornaVendaAsync(SysaTo.LanriTecSOAPService.EstornaVendaRequest request) {
            return base.Channel.EstornaVendaAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.EstornaVendaResponse> EstornaVendaAsync(string id_vendapdv, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.EstornaVendaRequest inValue = new SysaTo.LanriTecSOAPService.EstornaVendaRequest();
            inValue.id_vendapdv = id_vendapdv;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).EstornaVendaAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService.EstornaVendaParcialResponse SysaTo.LanriTecSOAPService.cytetoPortType.EstornaVendaParcial(SysaTo.LanriTecSOAPService.EstornaVendaParcialRequest request) {
            return base.Channel.EstornaVendaParcial(request);
        }
        
        public SysaTo.LanriTecSOAPService.EstornaVendaParcialResult EstornaVendaParcial(SysaTo.LanriTecSOAPService.DadosEstornoParcial Estorno, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.EstornaVendaParcialRequest inValue = new SysaTo.LanriTecSOAPService.EstornaVendaParcialRequest();
            inValue.Estorno = Estorno;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService.EstornaVendaParcialResponse retVal = ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).EstornaVendaParcial(inValue);
            return retVal.EstornaVendaResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.EstornaVendaParcialResponse> SysaTo.LanriTecSOAPService.cytetoPortType.EstornaVendaParcialAsync(SysaTo.LanriTecSOAPService.EstornaVendaParcialRequest request) {
            return base.Channel.EstornaVendaParcialAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.EstornaVendaParcialResponse> EstornaVendaParcialAsync(SysaTo.LanriTecSOAPService.DadosEstornoParcial Estorno, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.EstornaVendaParcialRequest inValue = new SysaTo.LanriTecSOAPService.EstornaVendaParcialRequest();
            inValue.Estorno = Estorno;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).EstornaVendaParcialAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService.GetProdutosTicketResponse SysaTo.LanriTecSOAPService.cytetoPortType.GetProdutosTicket(SysaTo.LanriTecSOAPService.GetProdutosTicketRequest request) {
            return base.Channel.GetProdutosTicket(request);
        }
        
        public SysaTo.LanriTecSOAPService.listaTicket GetProdutosTicket(string CPFCARTAO, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.GetProdutosTicketRequest inValue = new SysaTo.LanriTecSOAPService.GetProdutosTicketRequest();
            inValue.CPFCARTAO = CPFCARTAO;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService.GetProdutosTicketResponse retVal = ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).GetProdutosTicket(inValue);
            return retVal.listaTicket;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.GetProdutosTicketResponse> SysaTo.LanriTecSOAPService.cytetoPortType.GetProdutosTicketAsync(SysaTo.LanriTecSOAPService.GetProdutosTicketRequest request) {
            return base.Channel.GetProdutosTicketAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.GetProdutosTicketResponse> GetProdutosTicketAsync(string CPFCARTAO, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.GetProdutosTicketRequest inValue = new SysaTo.LanriTecSOAPService.GetProdutosTicketRequest();
            inValue.CPFCARTAO = CPFCARTAO;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).GetProdutosTicketAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService.ListaCupomResponse SysaTo.LanriTecSOAPService.cytetoPortType.ListaCupom(SysaTo.LanriTecSOAPService.ListaCupomRequest request) {
            return base.Channel.ListaCupom(request);
        }
        
        public SysaTo.LanriTecSOAPService.ListaCupomRetorno ListaCupom(string CARTAO, string CPF, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.ListaCupomRequest inValue = new SysaTo.LanriTecSOAPService.ListaCupomRequest();
            inValue.CARTAO = CARTAO;
            inValue.CPF = CPF;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService.ListaCupomResponse retVal = ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).ListaCupom(inValue);
            return retVal.ListaCupom;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.ListaCupomResponse> SysaTo.LanriTecSOAPService.cytetoPortType.ListaCupomAsync(SysaTo.LanriTecSOAPService.ListaCupomRequest request) {
            return base.Channel.ListaCupomAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.ListaCupomResponse> ListaCupomAsync(string CARTAO, string CPF, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.ListaCupomRequest inValue = new SysaTo.LanriTecSOAPService.ListaCupomRequest();
            inValue.CARTAO = CARTAO;
            inValue.CPF = CPF;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).ListaCupomAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService.clienteFidelizadoResponse SysaTo.LanriTecSOAPService.cytetoPortType.clienteFidelizado(SysaTo.LanriTecSOAPService.clienteFidelizadoRequest request) {
            return base.Channel.clienteFidelizado(request);
        }
        
        public SysaTo.LanriTecSOAPService.ConsultaFidelizados clienteFidelizado(string CPF, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.clienteFidelizadoRequest inValue = new SysaTo.LanriTecSOAPService.clienteFidelizadoRequest();
            inValue.CPF = CPF;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService.clienteFidelizadoResponse retVal = ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).clienteFidelizado(inValue);
            return retVal.ConsultaFidelizadosResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.clienteFidelizadoResponse> SysaTo.LanriTecSOAPService.cytetoPortType.clienteFidelizadoAsync(SysaTo.LanriTecSOAPService.clienteFidelizadoRequest request) {
            return base.Channel.clienteFidelizadoAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService.clienteFidelizadoResponse> clienteFidelizadoAsync(string CPF, SysaTo.LanriTecSOAPService.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService.clienteFidelizadoRequest inValue = new SysaTo.LanriTecSOAPService.clienteFidelizadoRequest();
            inValue.CPF = CPF;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService.cytetoPortType)(this)).clienteFidelizadoAsync(inValue);
        }
    }
}
