namespace SysaTo.LanriTecSOAPService2 {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class fidelidadePortTypeClient : System.ServiceModel.ClientBase<SysaTo.LanriTecSOAPService2.fidelidadePortType>, fidelidadePortType {
        
        public fidelidadePortTypeClient() {
        }
        
        public fidelidadePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public fidelidadePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public fidelidadePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public fidelidadePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService2.BuscaConsumidorResponse SysaTo.LanriTecSOAPService2.fidelidadePortType.BuscaConsumidor(SysaTo.LanriTecSOAPService2.BuscaConsumidorRequest request) {
            return base.Channel.BuscaConsumidor(request);
        }
        
        public SysaTo.LanriTecSOAPService2.acao BuscaConsumidor(string fase, SysaTo.LanriTecSOAPService2.DadosBusca opcoesbuscaconsumidor, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.BuscaConsumidorRequest inValue = new SysaTo.LanriTecSOAPService2.BuscaConsumidorRequest();
            inValue.fase = fase;
            inValue.opcoesbuscaconsumidor = opcoesbuscaconsumidor;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService2.BuscaConsumidorResponse retVal = ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).BuscaConsumidor(inValue);
            return retVal.BuscaConsumidorResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.BuscaConsumidorResponse> SysaTo.LanriTecSOAPService2.fidelidadePortType.BuscaConsumidorAsync(SysaTo.LanriTecSOAPService2.BuscaConsumidorRequest request) {
            return base.Channel.BuscaConsumidorAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.BuscaConsumidorResponse> BuscaConsumidorAsync(string fase, SysaTo.LanriTecSOAPService2.DadosBusca opcoesbuscaconsumidor, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.BuscaConsumidorRequest inValue = new SysaTo.LanriTecSOAPService2.BuscaConsumidorRequest();
            inValue.fase = fase;
            inValue.opcoesbuscaconsumidor = opcoesbuscaconsumidor;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).BuscaConsumidorAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService2.AtualizaCadastroResponse SysaTo.LanriTecSOAPService2.fidelidadePortType.AtualizaCadastro(SysaTo.LanriTecSOAPService2.AtualizaCadastroRequest request) {
            return base.Channel.AtualizaCadastro(request);
        }
        
        public SysaTo.LanriTecSOAPService2.acao AtualizaCadastro(string fase, SysaTo.LanriTecSOAPService2.acao_cadastro cliente, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.AtualizaCadastroRequest inValue = new SysaTo.LanriTecSOAPService2.AtualizaCadastroRequest();
            inValue.fase = fase;
            inValue.cliente = cliente;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService2.AtualizaCadastroResponse retVal = ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).AtualizaCadastro(inValue);
            return retVal.AtualizaCadastroResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.AtualizaCadastroResponse> SysaTo.LanriTecSOAPService2.fidelidadePortType.AtualizaCadastroAsync(SysaTo.LanriTecSOAPService2.AtualizaCadastroRequest request) {
            return base.Channel.AtualizaCadastroAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.AtualizaCadastroResponse> AtualizaCadastroAsync(string fase, SysaTo.LanriTecSOAPService2.acao_cadastro cliente, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.AtualizaCadastroRequest inValue = new SysaTo.LanriTecSOAPService2.AtualizaCadastroRequest();
            inValue.fase = fase;
            inValue.cliente = cliente;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).AtualizaCadastroAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService2.OfertaProdutoResponse SysaTo.LanriTecSOAPService2.fidelidadePortType.OfertaProduto(SysaTo.LanriTecSOAPService2.OfertaProdutoRequest request) {
            return base.Channel.OfertaProduto(request);
        }
        
        public SysaTo.LanriTecSOAPService2.acao OfertaProduto(string fase, string cpf, string cartao, SysaTo.LanriTecSOAPService2.vendaitemoferta[] itensoferta, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.OfertaProdutoRequest inValue = new SysaTo.LanriTecSOAPService2.OfertaProdutoRequest();
            inValue.fase = fase;
            inValue.cpf = cpf;
            inValue.cartao = cartao;
            inValue.itensoferta = itensoferta;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService2.OfertaProdutoResponse retVal = ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).OfertaProduto(inValue);
            return retVal.OfertaProdutoResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.OfertaProdutoResponse> SysaTo.LanriTecSOAPService2.fidelidadePortType.OfertaProdutoAsync(SysaTo.LanriTecSOAPService2.OfertaProdutoRequest request) {
            return base.Channel.OfertaProdutoAsync(request);
        }

        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.OfertaProdutoResponse> OfertaProdutoAsync(string fase, string cpf, string cartao, SysaTo.LanriTecSOAPService2.vendaitemoferta[] itensoferta, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.OfertaProdutoRequest inValue = new SysaTo.LanriTecSOAPService2.OfertaProdutoRequest();
            inValue.fase = fase;
            inValue.cpf = cpf;
            inValue.cartao = cartao;
            inValue.itensoferta = itensoferta;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).OfertaProdutoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService2.InsereVendaResponse SysaTo.LanriTecSOAPService2.fidelidadePortType.InsereVenda(SysaTo.LanriTecSOAPService2.InsereVendaRequest request) {
            return base.Channel.InsereVenda(request);
        }
        
        public SysaTo.LanriTecSOAPService2.acao InsereVenda(string fase, SysaTo.LanriTecSOAPService2.venda venda, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.InsereVendaRequest inValue = new SysaTo.LanriTecSOAPService2.InsereVendaRequest();
            inValue.fase = fase;
            inValue.venda = venda;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService2.InsereVendaResponse retVal = ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).InsereVenda(inValue);
            return retVal.InsereVendaResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.InsereVendaResponse> SysaTo.LanriTecSOAPService2.fidelidadePortType.InsereVendaAsync(SysaTo.LanriTecSOAPService2.InsereVendaRequest request) {
            return base.Channel.InsereVendaAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.InsereVendaResponse> InsereVendaAsync(string fase, SysaTo.LanriTecSOAPService2.venda venda, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.InsereVendaRequest inValue = new SysaTo.LanriTecSOAPService2.InsereVendaRequest();
            inValue.fase = fase;
            inValue.venda = venda;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).InsereVendaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService2.InserePreVendaResponse SysaTo.LanriTecSOAPService2.fidelidadePortType.InserePreVenda(SysaTo.LanriTecSOAPService2.InserePreVendaRequest request) {
            return base.Channel.InserePreVenda(request);
        }
        
        public SysaTo.LanriTecSOAPService2.acao InserePreVenda(string fase, SysaTo.LanriTecSOAPService2.venda prevenda, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.InserePreVendaRequest inValue = new SysaTo.LanriTecSOAPService2.InserePreVendaRequest();
            inValue.fase = fase;
            inValue.prevenda = prevenda;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService2.InserePreVendaResponse retVal = ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).InserePreVenda(inValue);
            return retVal.InserePreVendaResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.InserePreVendaResponse> SysaTo.LanriTecSOAPService2.fidelidadePortType.InserePreVendaAsync(SysaTo.LanriTecSOAPService2.InserePreVendaRequest request) {
            return base.Channel.InserePreVendaAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.InserePreVendaResponse> InserePreVendaAsync(string fase, SysaTo.LanriTecSOAPService2.venda prevenda, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.InserePreVendaRequest inValue = new SysaTo.LanriTecSOAPService2.InserePreVendaRequest();
            inValue.fase = fase;
            inValue.prevenda = prevenda;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).InserePreVendaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService2.EstornaVendaResponse SysaTo.LanriTecSOAPService2.fidelidadePortType.EstornaVenda(SysaTo.LanriTecSOAPService2.EstornaVendaRequest request) {
            return base.Channel.EstornaVenda(request);
        }
        
        public SysaTo.LanriTecSOAPService2.acao EstornaVenda(string fase, string id_vendapdv, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.EstornaVendaRequest inValue = new SysaTo.LanriTecSOAPService2.EstornaVendaRequest();
            inValue.fase = fase;
            inValue.id_vendapdv = id_vendapdv;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService2.EstornaVendaResponse retVal = ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).EstornaVenda(inValue);
            return retVal.EstornaVendaResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.EstornaVendaResponse> SysaTo.LanriTecSOAPService2.fidelidadePortType.EstornaVendaAsync(SysaTo.LanriTecSOAPService2.EstornaVendaRequest request) {
            return base.Channel.EstornaVendaAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.EstornaVendaResponse> EstornaVendaAsync(string fase, string id_vendapdv, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.EstornaVendaRequest inValue = new SysaTo.LanriTecSOAPService2.EstornaVendaRequest();
            inValue.fase = fase;
            inValue.id_vendapdv = id_vendapdv;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).EstornaVendaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService2.EstornaVendaParcialResponse SysaTo.LanriTecSOAPService2.fidelidadePortType.EstornaVendaParcial(SysaTo.LanriTecSOAPService2.EstornaVendaParcialRequest request) {
            return base.Channel.EstornaVendaParcial(request);
        }
        
        public SysaTo.LanriTecSOAPService2.acao EstornaVendaParcial(string fase, SysaTo.LanriTecSOAPService2.acao_estorno estorno, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.EstornaVendaParcialRequest inValue = new SysaTo.LanriTecSOAPService2.EstornaVendaParcialRequest();
            inValue.fase = fase;
            inValue.estorno = estorno;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService2.EstornaVendaParcialResponse retVal = ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).EstornaVendaParcial(inValue);
            return retVal.EstornaVendaParcialResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.EstornaVendaParcialResponse> SysaTo.LanriTecSOAPService2.fidelidadePortType.EstornaVendaParcialAsync(SysaTo.LanriTecSOAPService2.EstornaVendaParcialRequest request) {
            return base.Channel.EstornaVendaParcialAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.EstornaVendaParcialResponse> EstornaVendaParcialAsync(string fase, SysaTo.LanriTecSOAPService2.acao_estorno estorno, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.EstornaVendaParcialRequest inValue = new SysaTo.LanriTecSOAPService2.EstornaVendaParcialRequest();
            inValue.fase = fase;
            inValue.estorno = estorno;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).EstornaVendaParcialAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService2.ListaProfissoesResponse SysaTo.LanriTecSOAPService2.fidelidadePortType.ListaProfissoes(SysaTo.LanriTecSOAPService2.ListaProfissoesRequest request) {
            return base.Channel.ListaProfissoes(request);
        }
        
        public SysaTo.LanriTecSOAPService2.profissao[] ListaProfissoes(SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.ListaProfissoesRequest inValue = new SysaTo.LanriTecSOAPService2.ListaProfissoesRequest();
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService2.ListaProfissoesResponse retVal = ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).ListaProfissoes(inValue);
            return retVal.profissoes;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.ListaProfissoesResponse> SysaTo.LanriTecSOAPService2.fidelidadePortType.ListaProfissoesAsync(SysaTo.LanriTecSOAPService2.ListaProfissoesRequest request) {
            return base.Channel.ListaProfissoesAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.ListaProfissoesResponse> ListaProfissoesAsync(SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.ListaProfissoesRequest inValue = new SysaTo.LanriTecSOAPService2.ListaProfissoesRequest();
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).ListaProfissoesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService2.ListaOcorrenciaResponse SysaTo.LanriTecSOAPService2.fidelidadePortType.ListaOcorrencia(SysaTo.LanriTecSOAPService2.ListaOcorrenciaRequest request) {
            return base.Channel.ListaOcorrencia(request);
        }
        
        public SysaTo.LanriTecSOAPService2.ocorrencias[] ListaOcorrencia(SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.ListaOcorrenciaRequest inValue = new SysaTo.LanriTecSOAPService2.ListaOcorrenciaRequest();
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService2.ListaOcorrenciaResponse retVal = ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).ListaOcorrencia(inValue);
            return retVal.listaocorrencias;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.ListaOcorrenciaResponse> SysaTo.LanriTecSOAPService2.fidelidadePortType.ListaOcorrenciaAsync(SysaTo.LanriTecSOAPService2.ListaOcorrenciaRequest request) {
            return base.Channel.ListaOcorrenciaAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.ListaOcorrenciaResponse> ListaOcorrenciaAsync(SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.ListaOcorrenciaRequest inValue = new SysaTo.LanriTecSOAPService2.ListaOcorrenciaRequest();
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).ListaOcorrenciaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService2.CampoObrigatorioResponse SysaTo.LanriTecSOAPService2.fidelidadePortType.CampoObrigatorio(SysaTo.LanriTecSOAPService2.CampoObrigatorioRequest request) {
            return base.Channel.CampoObrigatorio(request);
        }
        
        public SysaTo.LanriTecSOAPService2.CampoObrigatorioreturn CampoObrigatorio(SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.CampoObrigatorioRequest inValue = new SysaTo.LanriTecSOAPService2.CampoObrigatorioRequest();
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService2.CampoObrigatorioResponse retVal = ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).CampoObrigatorio(inValue);
            return retVal.listaCampo;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.CampoObrigatorioResponse> SysaTo.LanriTecSOAPService2.fidelidadePortType.CampoObrigatorioAsync(SysaTo.LanriTecSOAPService2.CampoObrigatorioRequest request) {
            return base.Channel.CampoObrigatorioAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.CampoObrigatorioResponse> CampoObrigatorioAsync(SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.CampoObrigatorioRequest inValue = new SysaTo.LanriTecSOAPService2.CampoObrigatorioRequest();
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).CampoObrigatorioAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService2.listaEstadoCivilResponse SysaTo.LanriTecSOAPService2.fidelidadePortType.listaEstadoCivil(SysaTo.LanriTecSOAPService2.listaEstadoCivilRequest request) {
            return base.Channel.listaEstadoCivil(request);
        }
        
        public SysaTo.LanriTecSOAPService2.EstadoCivil[] listaEstadoCivil(SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.listaEstadoCivilRequest inValue = new SysaTo.LanriTecSOAPService2.listaEstadoCivilRequest();
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService2.listaEstadoCivilResponse retVal = ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).listaEstadoCivil(inValue);
            return retVal.EstadoCivil;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.listaEstadoCivilResponse> SysaTo.LanriTecSOAPService2.fidelidadePortType.listaEstadoCivilAsync(SysaTo.LanriTecSOAPService2.listaEstadoCivilRequest request) {
            return base.Channel.listaEstadoCivilAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.listaEstadoCivilResponse> listaEstadoCivilAsync(SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.listaEstadoCivilRequest inValue = new SysaTo.LanriTecSOAPService2.listaEstadoCivilRequest();
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).listaEstadoCivilAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService2.CadastrarProdutoResponse SysaTo.LanriTecSOAPService2.fidelidadePortType.CadastrarProduto(SysaTo.LanriTecSOAPService2.CadastrarProdutoRequest request) {
            return base.Channel.CadastrarProduto(request);
        }
        
        public SysaTo.LanriTecSOAPService2.CadastroResult CadastrarProduto(SysaTo.LanriTecSOAPService2.Produto Produto, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.CadastrarProdutoRequest inValue = new SysaTo.LanriTecSOAPService2.CadastrarProdutoRequest();
            inValue.Produto = Produto;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService2.CadastrarProdutoResponse retVal = ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).CadastrarProduto(inValue);
            return retVal.Cadastro;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.CadastrarProdutoResponse> SysaTo.LanriTecSOAPService2.fidelidadePortType.CadastrarProdutoAsync(SysaTo.LanriTecSOAPService2.CadastrarProdutoRequest request) {
            return base.Channel.CadastrarProdutoAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.CadastrarProdutoResponse> CadastrarProdutoAsync(SysaTo.LanriTecSOAPService2.Produto Produto, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.CadastrarProdutoRequest inValue = new SysaTo.LanriTecSOAPService2.CadastrarProdutoRequest();
            inValue.Produto = Produto;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).CadastrarProdutoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService2.VerificaVendaResponse SysaTo.LanriTecSOAPService2.fidelidadePortType.VerificaVenda(SysaTo.LanriTecSOAPService2.VerificaVendaRequest request) {
            return base.Channel.VerificaVenda(request);
        }
        
        public SysaTo.LanriTecSOAPService2.verificavenda[] VerificaVenda(string id_venda, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.VerificaVendaRequest inValue = new SysaTo.LanriTecSOAPService2.VerificaVendaRequest();
            inValue.id_venda = id_venda;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService2.VerificaVendaResponse retVal = ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).VerificaVenda(inValue);
            return retVal.VerificaVendaResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.VerificaVendaResponse> SysaTo.LanriTecSOAPService2.fidelidadePortType.VerificaVendaAsync(SysaTo.LanriTecSOAPService2.VerificaVendaRequest request) {
            return base.Channel.VerificaVendaAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.VerificaVendaResponse> VerificaVendaAsync(string id_venda, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.VerificaVendaRequest inValue = new SysaTo.LanriTecSOAPService2.VerificaVendaRequest();
            inValue.id_venda = id_venda;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).VerificaVendaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService2.tokenResponse SysaTo.LanriTecSOAPService2.fidelidadePortType.token(SysaTo.LanriTecSOAPService2.tokenRequest request) {
            return base.Channel.token(request);
        }
        
        public SysaTo.LanriTecSOAPService2.token token(string id_token, string id_key, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.tokenRequest inValue = new SysaTo.LanriTecSOAPService2.tokenRequest();
            inValue.id_token = id_token;
            inValue.id_key = id_key;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService2.tokenResponse retVal = ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).token(inValue);
            return retVal.retornatoken;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.tokenResponse> SysaTo.LanriTecSOAPService2.fidelidadePortType.tokenAsync(SysaTo.LanriTecSOAPService2.tokenRequest request) {
            return base.Channel.tokenAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.tokenResponse> tokenAsync(string id_token, string id_key, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.tokenRequest inValue = new SysaTo.LanriTecSOAPService2.tokenRequest();
            inValue.id_token = id_token;
            inValue.id_key = id_key;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).tokenAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService2.ValidaDescontosResponse SysaTo.LanriTecSOAPService2.fidelidadePortType.ValidaDescontos(SysaTo.LanriTecSOAPService2.ValidaDescontosRequest request) {
            return base.Channel.ValidaDescontos(request);
        }
        
        public SysaTo.LanriTecSOAPService2.ValidaDescontos ValidaDescontos(string cpfcnpj, string cartao, string valortotalliquido, string valor_resgate, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.ValidaDescontosRequest inValue = new SysaTo.LanriTecSOAPService2.ValidaDescontosRequest();
            inValue.cpfcnpj = cpfcnpj;
            inValue.cartao = cartao;
            inValue.valortotalliquido = valortotalliquido;
            inValue.valor_resgate = valor_resgate;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService2.ValidaDescontosResponse retVal = ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).ValidaDescontos(inValue);
            return retVal.ValidaDescontos;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.ValidaDescontosResponse> SysaTo.LanriTecSOAPService2.fidelidadePortType.ValidaDescontosAsync(SysaTo.LanriTecSOAPService2.ValidaDescontosRequest request) {
            return base.Channel.ValidaDescontosAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.ValidaDescontosResponse> ValidaDescontosAsync(string cpfcnpj, string cartao, string valortotalliquido, string valor_resgate, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.ValidaDescontosRequest inValue = new SysaTo.LanriTecSOAPService2.ValidaDescontosRequest();
            inValue.cpfcnpj = cpfcnpj;
            inValue.cartao = cartao;
            inValue.valortotalliquido = valortotalliquido;
            inValue.valor_resgate = valor_resgate;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).ValidaDescontosAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SysaTo.LanriTecSOAPService2.AtualizaVendaResponse SysaTo.LanriTecSOAPService2.fidelidadePortType.AtualizaVenda(SysaTo.LanriTecSOAPService2.AtualizaVendaRequest request) {
            return base.Channel.AtualizaVenda(request);
        }
        
        public SysaTo.LanriTecSOAPService2.AtualizaVenda AtualizaVenda(string id_vendapdv, string cartao, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.AtualizaVendaRequest inValue = new SysaTo.LanriTecSOAPService2.AtualizaVendaRequest();
            inValue.id_vendapdv = id_vendapdv;
            inValue.cartao = cartao;
            inValue.dadosLogin = dadosLogin;
            SysaTo.LanriTecSOAPService2.AtualizaVendaResponse retVal = ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).AtualizaVenda(inValue);
            return retVal.AtualizaVendaResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.AtualizaVendaResponse> SysaTo.LanriTecSOAPService2.fidelidadePortType.AtualizaVendaAsync(SysaTo.LanriTecSOAPService2.AtualizaVendaRequest request) {
            return base.Channel.AtualizaVendaAsync(request);
        }
        
        public System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.AtualizaVendaResponse> AtualizaVendaAsync(string id_vendapdv, string cartao, SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin) {
            SysaTo.LanriTecSOAPService2.AtualizaVendaRequest inValue = new SysaTo.LanriTecSOAPService2.AtualizaVendaRequest();
            inValue.id_vendapdv = id_vendapdv;
            inValue.cartao = cartao;
            inValue.dadosLogin = dadosLogin;
            return ((SysaTo.LanriTecSOAPService2.fidelidadePortType)(this)).AtualizaVendaAsync(inValue);
        }
    }
}
