#pragma warning disable 1591

namespace SysaTo.LanriTecSOAPService2 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="fidelidade", ConfigurationName="LanriTecSOAPService2.fidelidadePortType")]
    public interface fidelidadePortType {
        
        // CODEGEN: Generating message contract since the wrapper name (BuscaConsumidorRequest) of message BuscaConsumidorRequest
        // does not match the default value (BuscaConsumidor)
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/BuscaConsumidor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="BuscaConsumidorResponse")]
        SysaTo.LanriTecSOAPService2.BuscaConsumidorResponse BuscaConsumidor(SysaTo.LanriTecSOAPService2.BuscaConsumidorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/BuscaConsumidor", ReplyAction="*")]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.BuscaConsumidorResponse> BuscaConsumidorAsync(SysaTo.LanriTecSOAPService2.BuscaConsumidorRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (AtualizaCadastroRequest) of message AtualizaCadastroRequest
        // does not match the default value (AtualizaCadastro)
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/AtualizaCadastro", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="AtualizaCadastroResponse")]
        SysaTo.LanriTecSOAPService2.AtualizaCadastroResponse AtualizaCadastro(SysaTo.LanriTecSOAPService2.AtualizaCadastroRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/AtualizaCadastro", ReplyAction="*")]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.AtualizaCadastroResponse> AtualizaCadastroAsync(SysaTo.LanriTecSOAPService2.AtualizaCadastroRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (OfertaProdutoRequest) of message OfertaProdutoRequest
        // does not match the default value (OfertaProduto)
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/OfertaProduto", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OfertaProdutoResponse")]
        SysaTo.LanriTecSOAPService2.OfertaProdutoResponse OfertaProduto(SysaTo.LanriTecSOAPService2.OfertaProdutoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/OfertaProduto", ReplyAction="*")]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.OfertaProdutoResponse> OfertaProdutoAsync(SysaTo.LanriTecSOAPService2.OfertaProdutoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (InsereVendaRequest) of message InsereVendaRequest
        // does not match the default value (InsereVenda)
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/InsereVenda", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="InsereVendaResponse")]
        SysaTo.LanriTecSOAPService2.InsereVendaResponse InsereVenda(SysaTo.LanriTecSOAPService2.InsereVendaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/InsereVenda", ReplyAction="*")]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.InsereVendaResponse> InsereVendaAsync(SysaTo.LanriTecSOAPService2.InsereVendaRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (InserePreVendaRequest) of message InserePreVendaRequest
        // does not match the default value (InserePreVenda)
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/InserePreVenda", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="InserePreVendaResponse")]
        SysaTo.LanriTecSOAPService2.InserePreVendaResponse InserePreVenda(SysaTo.LanriTecSOAPService2.InserePreVendaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/InserePreVenda", ReplyAction="*")]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.InserePreVendaResponse> InserePreVendaAsync(SysaTo.LanriTecSOAPService2.InserePreVendaRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (EstornaVendaRequest) of message EstornaVendaRequest
        // does not match the default value (EstornaVenda)
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/EstornaVenda", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="EstornaVendaResponse")]
        SysaTo.LanriTecSOAPService2.EstornaVendaResponse EstornaVenda(SysaTo.LanriTecSOAPService2.EstornaVendaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/EstornaVenda", ReplyAction="*")]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.EstornaVendaResponse> EstornaVendaAsync(SysaTo.LanriTecSOAPService2.EstornaVendaRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (EstornaVendaParcialRequest) of message EstornaVendaParcialRequest
        // does not match the default value (EstornaVendaParcial)
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/EstornaVendaParcial", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="EstornaVendaParcialResponse")]
        SysaTo.LanriTecSOAPService2.EstornaVendaParcialResponse EstornaVendaParcial(SysaTo.LanriTecSOAPService2.EstornaVendaParcialRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/EstornaVendaParcial", ReplyAction="*")]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.EstornaVendaParcialResponse> EstornaVendaParcialAsync(SysaTo.LanriTecSOAPService2.EstornaVendaParcialRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ListaProfissoesRequest) of message ListaProfissoesRequest
        // does not match the default value (ListaProfissoes)
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/ListaProfissoes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="profissoes")]
        SysaTo.LanriTecSOAPService2.ListaProfissoesResponse ListaProfissoes(SysaTo.LanriTecSOAPService2.ListaProfissoesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/ListaProfissoes", ReplyAction="*")]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.ListaProfissoesResponse> ListaProfissoesAsync(SysaTo.LanriTecSOAPService2.ListaProfissoesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ListaOcorrenciaRequest) of message ListaOcorrenciaRequest
        // does not match the default value (ListaOcorrencia)
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/ListaOcorrencia", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="listaocorrencias")]
        SysaTo.LanriTecSOAPService2.ListaOcorrenciaResponse ListaOcorrencia(SysaTo.LanriTecSOAPService2.ListaOcorrenciaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/ListaOcorrencia", ReplyAction="*")]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.ListaOcorrenciaResponse> ListaOcorrenciaAsync(SysaTo.LanriTecSOAPService2.ListaOcorrenciaRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CampoObrigatorioRequest) of message CampoObrigatorioRequest
        // does not match the default value (CampoObrigatorio)
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/ListaOcorrencia", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="listaCampo")]
        SysaTo.LanriTecSOAPService2.CampoObrigatorioResponse CampoObrigatorio(SysaTo.LanriTecSOAPService2.CampoObrigatorioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/ListaOcorrencia", ReplyAction="*")]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.CampoObrigatorioResponse> CampoObrigatorioAsync(SysaTo.LanriTecSOAPService2.CampoObrigatorioRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (listaEstadoCivilRequest) of message listaEstadoCivilRequest
        // does not match the default value (listaEstadoCivil)
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/listaEstadoCivil", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="EstadoCivil")]
        SysaTo.LanriTecSOAPService2.listaEstadoCivilResponse listaEstadoCivil(SysaTo.LanriTecSOAPService2.listaEstadoCivilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/listaEstadoCivil", ReplyAction="*")]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.listaEstadoCivilResponse> listaEstadoCivilAsync(SysaTo.LanriTecSOAPService2.listaEstadoCivilRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CadastrarProdutoRequest) of message CadastrarProdutoRequest
        // does not match the default value (CadastrarProduto)
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/CadastrarProduto", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Cadastro")]
        SysaTo.LanriTecSOAPService2.CadastrarProdutoResponse CadastrarProduto(SysaTo.LanriTecSOAPService2.CadastrarProdutoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/CadastrarProduto", ReplyAction="*")]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.CadastrarProdutoResponse> CadastrarProdutoAsync(SysaTo.LanriTecSOAPService2.CadastrarProdutoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (VerificaVendaRequest) of message VerificaVendaRequest
        // does not match the default value (VerificaVenda)
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/verificavenda", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SysaTo.LanriTecSOAPService2.VerificaVendaResponse VerificaVenda(SysaTo.LanriTecSOAPService2.VerificaVendaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/verificavenda", ReplyAction="*")]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.VerificaVendaResponse> VerificaVendaAsync(SysaTo.LanriTecSOAPService2.VerificaVendaRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (tokenRequest) of message tokenRequest
        // does not match the default value (token)
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/verificavenda", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="retornatoken")]
        SysaTo.LanriTecSOAPService2.tokenResponse token(SysaTo.LanriTecSOAPService2.tokenRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/verificavenda", ReplyAction="*")]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.tokenResponse> tokenAsync(SysaTo.LanriTecSOAPService2.tokenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ValidaDescontosRequest) of message ValidaDescontosRequest
        // does not match the default value (ValidaDescontos)
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/ValidaDescontos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ValidaDescontos")]
        SysaTo.LanriTecSOAPService2.ValidaDescontosResponse ValidaDescontos(SysaTo.LanriTecSOAPService2.ValidaDescontosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/ValidaDescontos", ReplyAction="*")]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.ValidaDescontosResponse> ValidaDescontosAsync(SysaTo.LanriTecSOAPService2.ValidaDescontosRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (AtualizaVendaRequest) of message AtualizaVendaRequest
        // does not match the default value (AtualizaVenda)
        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/AtualizaVenda", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="AtualizaVendaResponse")]
        SysaTo.LanriTecSOAPService2.AtualizaVendaResponse AtualizaVenda(SysaTo.LanriTecSOAPService2.AtualizaVendaRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="fidelidade/AtualizaVenda", ReplyAction="*")]
        System.Threading.Tasks.Task<SysaTo.LanriTecSOAPService2.AtualizaVendaResponse> AtualizaVendaAsync(SysaTo.LanriTecSOAPService2.AtualizaVendaRequest request);
    }
}
#pragma warning restore 1591
