namespace SysaTo.LanriTecSOAPService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Name="bunker.mkPortType", Namespace="Linker20", ConfigurationName="LanriTecSOAPService.cytetoPortType")]
    public interface cytetoPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/AtualizaCadastro", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AtualizaCadastroResponse AtualizaCadastro(AtualizaCadastroRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/AtualizaCadastro", ReplyAction="*")]
        System.Threading.Tasks.Task<AtualizaCadastroResponse> AtualizaCadastroAsync(AtualizaCadastroRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/ConsultaCadastroPorCPF", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConsultaCadastroPorCPFResponse ConsultaCadastroPorCPF(ConsultaCadastroPorCPFRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/ConsultaCadastroPorCPF", ReplyAction="*")]
        System.Threading.Tasks.Task<ConsultaCadastroPorCPFResponse> ConsultaCadastroPorCPFAsync(ConsultaCadastroPorCPFRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/InserirVenda", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InserirVendaResponse InserirVenda(InserirVendaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/InserirVenda", ReplyAction="*")]
        System.Threading.Tasks.Task<InserirVendaResponse> InserirVendaAsync(InserirVendaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/ListaProfissoes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="profissoes")]
        ListaProfissoesResponse ListaProfissoes(ListaProfissoesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/ListaProfissoes", ReplyAction="*")]
        System.Threading.Tasks.Task<ListaProfissoesResponse> ListaProfissoesAsync(ListaProfissoesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/ConsultaCadastroPorCNPJ", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConsultaCadastroPorCNPJResponse ConsultaCadastroPorCNPJ(ConsultaCadastroPorCNPJRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/ConsultaCadastroPorCNPJ", ReplyAction="*")]
        System.Threading.Tasks.Task<ConsultaCadastroPorCNPJResponse> ConsultaCadastroPorCNPJAsync(ConsultaCadastroPorCNPJRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/CadastrarProduto", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CadastrarProdutoResponse CadastrarProduto(CadastrarProdutoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/CadastrarProduto", ReplyAction="*")]
        System.Threading.Tasks.Task<CadastrarProdutoResponse> CadastrarProdutoAsync(CadastrarProdutoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/GetURLTktMania", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetURLTktManiaResponse GetURLTktMania(GetURLTktManiaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/GetURLTktMania", ReplyAction="*")]
        System.Threading.Tasks.Task<GetURLTktManiaResponse> GetURLTktManiaAsync(GetURLTktManiaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/ConsultaCadastroPorCartao", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConsultaCadastroPorCartaoResponse ConsultaCadastroPorCartao(ConsultaCadastroPorCartaoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/ConsultaCadastroPorCartao", ReplyAction="*")]
        System.Threading.Tasks.Task<ConsultaCadastroPorCartaoResponse> ConsultaCadastroPorCartaoAsync(ConsultaCadastroPorCartaoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/EstornaVenda", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        EstornaVendaResponse EstornaVenda(EstornaVendaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/EstornaVenda", ReplyAction="*")]
        System.Threading.Tasks.Task<EstornaVendaResponse> EstornaVendaAsync(EstornaVendaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/EstornaVendaParcial", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="EstornaVendaResult")]
        EstornaVendaParcialResponse EstornaVendaParcial(EstornaVendaParcialRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/EstornaVendaParcial", ReplyAction="*")]
        System.Threading.Tasks.Task<EstornaVendaParcialResponse> EstornaVendaParcialAsync(EstornaVendaParcialRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/OfertaProduto", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="listaTicket")]
        GetProdutosTicketResponse GetProdutosTicket(GetProdutosTicketRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/OfertaProduto", ReplyAction="*")]
        System.Threading.Tasks.Task<GetProdutosTicketResponse> GetProdutosTicketAsync(GetProdutosTicketRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/ListaCupom", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ListaCupom")]
        ListaCupomResponse ListaCupom(ListaCupomRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/ListaCupom", ReplyAction="*")]
        System.Threading.Tasks.Task<ListaCupomResponse> ListaCupomAsync(ListaCupomRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/ConsultaFidelizados", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ConsultaFidelizadosResult")]
        clienteFidelizadoResponse clienteFidelizado(clienteFidelizadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Linker20/ConsultaFidelizados", ReplyAction="*")]
        System.Threading.Tasks.Task<clienteFidelizadoResponse> clienteFidelizadoAsync(clienteFidelizadoRequest request);
    }
}
