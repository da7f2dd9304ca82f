namespace SysaTo.LanriTecSOAPService2 {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BuscaConsumidorRequest", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class BuscaConsumidorRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string fase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public SysaTo.LanriTecSOAPService2.DadosBusca opcoesbuscaconsumidor;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin;
        
        public BuscaConsumidorRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BuscaConsumidorResponse", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class BuscaConsumidorResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BuscaConsumidorResponse", Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.acao BuscaConsumidorResponse1;
        
        public BuscaConsumidorResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AtualizaCadastroRequest", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class AtualizaCadastroRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string fase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public SysaTo.LanriTecSOAPService2.acao_cadastro cliente;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin;
        
        public AtualizaCadastroRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AtualizaCadastroResponse", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class AtualizaCadastroResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AtualizaCadastroResponse", Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.acao AtualizaCadastroResponse1;
        
        public AtualizaCadastroResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OfertaProdutoRequest", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class OfertaProdutoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string fase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string cpf;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string cartao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public SysaTo.LanriTecSOAPService2.vendaitemoferta[] itensoferta;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin;
        
        public OfertaProdutoRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OfertaProdutoResponse", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class OfertaProdutoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="OfertaProdutoResponse", Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.acao OfertaProdutoResponse1;
        
        public OfertaProdutoResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsereVendaRequest", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class InsereVendaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string fase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public SysaTo.LanriTecSOAPService2.venda venda;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin;
        
        public InsereVendaRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsereVendaResponse", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class InsereVendaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="InsereVendaResponse", Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.acao InsereVendaResponse1;
        
        public InsereVendaResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InserePreVendaRequest", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class InserePreVendaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string fase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public SysaTo.LanriTecSOAPService2.venda prevenda;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin;
        
        public InserePreVendaRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InserePreVendaResponse", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class InserePreVendaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="InserePreVendaResponse", Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.acao InserePreVendaResponse1;
        
        public InserePreVendaResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EstornaVendaRequest", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class EstornaVendaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string fase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string id_vendapdv;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin;
        
        public EstornaVendaRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EstornaVendaResponse", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class EstornaVendaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EstornaVendaResponse", Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.acao EstornaVendaResponse1;
        
        public EstornaVendaResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EstornaVendaParcialRequest", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class EstornaVendaParcialRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string fase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public SysaTo.LanriTecSOAPService2.acao_estorno estorno;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin;
        
        public EstornaVendaParcialRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EstornaVendaParcialResponse", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class EstornaVendaParcialResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EstornaVendaParcialResponse", Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.acao EstornaVendaParcialResponse1;
        
        public EstornaVendaParcialResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListaProfissoesRequest", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class ListaProfissoesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin;
        
        public ListaProfissoesRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListaProfissoesResponse", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class ListaProfissoesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.profissao[] profissoes;
        
        public ListaProfissoesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListaOcorrenciaRequest", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class ListaOcorrenciaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin;
        
        public ListaOcorrenciaRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListaOcorrenciaResponse", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class ListaOcorrenciaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.ocorrencias[] listaocorrencias;
        
        public ListaOcorrenciaResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CampoObrigatorioRequest", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class CampoObrigatorioRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin;
        
        public CampoObrigatorioRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CampoObrigatorioResponse", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class CampoObrigatorioResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.CampoObrigatorioreturn listaCampo;
        
        public CampoObrigatorioResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="listaEstadoCivilRequest", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class listaEstadoCivilRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin;
        
        public listaEstadoCivilRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="listaEstadoCivilResponse", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class listaEstadoCivilResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.EstadoCivil[] EstadoCivil;
        
        public listaEstadoCivilResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CadastrarProdutoRequest", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class CadastrarProdutoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.Produto Produto;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin;
        
        public CadastrarProdutoRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CadastrarProdutoResponse", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class CadastrarProdutoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.CadastroResult Cadastro;
        
        public CadastrarProdutoResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VerificaVendaRequest", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class VerificaVendaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string id_venda;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin;
        
        public VerificaVendaRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VerificaVendaResponse", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class VerificaVendaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.verificavenda[] VerificaVendaResult;
        
        public VerificaVendaResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="tokenRequest", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class tokenRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string id_token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string id_key;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin;
        
        public tokenRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="tokenResponse", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class tokenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.token retornatoken;
        
        public tokenResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ValidaDescontosRequest", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class ValidaDescontosRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string cpfcnpj;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string cartao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string valortotalliquido;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string valor_resgate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin;
        
        public ValidaDescontosRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ValidaDescontosResponse", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class ValidaDescontosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.ValidaDescontos ValidaDescontos;
        
        public ValidaDescontosResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AtualizaVendaRequest", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class AtualizaVendaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string id_vendapdv;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string cartao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public SysaTo.LanriTecSOAPService2.LoginInfo dadosLogin;
        
        public AtualizaVendaRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AtualizaVendaResponse", WrapperNamespace="fidelidade", IsWrapped=true)]
    public partial class AtualizaVendaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AtualizaVendaResponse", Namespace="", Order=0)]
        public SysaTo.LanriTecSOAPService2.AtualizaVenda AtualizaVendaResponse1;
        
        public AtualizaVendaResponse() {
        }
    }
}
