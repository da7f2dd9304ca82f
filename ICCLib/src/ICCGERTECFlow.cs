/*
 * Runs one queued sale through prompts on a GERTECMT720 terminal and through calls on bunker, each
 * of which passes "fase1". Run reads the sale fields from the queue item's XML and asks whether to
 * apply loyalty. It then identifies the customer by card or CPF, which sets ovenda.cartao and, for
 * a CPF with no card on record, may raise onlysave. PopulaVenda fills in the rest of the sale.
 * FluxoCadastroPorCartao or FluxoCadastroPorCpf, chosen by the opt2 answer, can register the
 * customer with a mobile number, then sends the sale with InsereVenda and shows and logs the
 * outcome. On the cancel answer no sale is sent, and the static ICCGERTECMIBCFlow.sale is pushed
 * onto lanbefen.sales.
 */
using System;
using System.Threading;
using System.Xml;

using System.Diagnostics;
using ETUtil;
using ICCLib;
using SysaTo.LanriTecSOAPService2;
using JalroLio;
using ValroDor;


namespace ICCLib
{
    /// <summary>
    /// Sale flow run for a queue item. ValidaCpf and ValidaCartao hold the same identification
    /// loops that Run writes out inline.
    /// </summary>
    public class ICCGERTECFlow : ICCFlow
    {

        /// <summary>
        /// Only Run's cancel path uses this, calling Push on its sales member.
        /// </summary>
        public JalroLio.LANBEFENDT433 lanbefen { get; protected set; }


        public string saleprefix { get; protected set; }
        /// <summary>
        /// Directory that the two registration flows put in front of id_vendapdv to build the JSON
        /// path they log.
        /// </summary>
        public string onlysavedir { get; protected set; }


        /// <summary>
        /// Stores the three values as given. saleprefix defaults to "MIBC_" and onlysavedir to
        /// "C:\\LinkerMIBC" when the caller leaves them out.
        /// </summary>
        public ICCGERTECFlow( JalroLio.LANBEFENDT433 lanbefen, string saleprefix = "MIBC_", string onlysavedir = "C:\\LinkerMIBC")
        {
            this.lanbefen = lanbefen;
            this.saleprefix = saleprefix;
            this.onlysavedir = onlysavedir;
        }
        /// <summary>
        /// Looks a consumer up by CPF or by card number. Both cases build a DadosBusca with only
        /// the matching field set and call bunker.BuscaConsumidor.
        /// </summary>
        public SysaTo.LanriTecSOAPService2.acao BuscaCadastro(string cpfoucartao, string command)
        {
            SysaTo.LanriTecSOAPService2.acao result = null;
            // The match is exact and case-sensitive, so "CPF" or any other word falls through and
            // the method returns null. A null command throws on Equals.
            if (command.Equals("cpf") )
            {
                SysaTo.LanriTecSOAPService2.DadosBusca dadosbusca = new SysaTo.LanriTecSOAPService2.DadosBusca();
                dadosbusca.cpf = cpfoucartao;
                result = bunker.BuscaConsumidor("fase1", dadosbusca);
            }
            else if (command.Equals("cartao"))
            {
                SysaTo.LanriTecSOAPService2.DadosBusca dadosbusca = new SysaTo.LanriTecSOAPService2.DadosBusca();
                dadosbusca.cartao = cpfoucartao;
                result = bunker.BuscaConsumidor("fase1", dadosbusca);
            }
            return result;
        }
        /// <summary>
        /// The element argument plays no part. The result is the first node
        /// matching the path, or null when none matches.
        /// </summary>
        public XmlElement DesserializerXmlElement(XmlDocument doc , XmlElement element , string strBase)
        {
            // Casts the match to XmlElement, so a path that selects a node of another kind, such
            // as an attribute, throws InvalidCastException.
            return (XmlElement)doc.SelectSingleNode(strBase);                  // PARA ALIMENTAR A XMLELEMENT COM UMA STRING RELATIVA AO NO DESEJADOS
            

        }
        /// <summary>
        /// Like DesserializerXmlElement, this ignores its list argument and returns only what
        /// SelectNodes finds for the path.
        /// </summary>
        public XmlNodeList DesserializerXmlNodeList(XmlDocument doc, XmlNodeList list, string strBase)
        {
            return doc.SelectNodes(strBase);
            
        }
       
        /// <summary>
        /// Marks the sale as having no loyalty by giving it the card that the lookup returns for
        /// the fixed CPF literal below.
        /// </summary>
        public void SemFidelizacao( ValroDor.GERTECMT720 terminal , SysaTo.LanriTecSOAPService2.venda ovenda)
        {
            terminal.DisplayText("* SEM FIDEL. *", "Enviando venda..");
            SysaTo.LanriTecSOAPService2.acao buscacpf = BuscaCadastro("00000000000", "cpf");
            // Reads acao_A_cadastro without a null check, so this line depends on the lookup
            // returning a record.
            ovenda.cartao = buscacpf.acao_A_cadastro.cartao  ;
        }
        /// <summary>
        /// Keeps reading a CPF while asking is true. The parameters asking and opt2 are copies, so
        /// changes made here stay inside this method; onlysave tells the caller to register.
        /// </summary>
        public void ValidaCpf(string cpf ,  bool asking , ref bool onlysave ,   int opt2 ,  ValroDor.GERTECMT720 terminal ,   SysaTo.LanriTecSOAPService2.venda ovenda)
        {
           
            // Each pass reads a new CPF. The loop ends only when asking is set false below:
            // invalid CPF with option 2, a CPF that has a card, or a CPF without a card with
            // option 1.
            string command = "cpf";
            while (asking)
            {
                cpf = terminal.ReadInput("CPF:", "");
                // Input made only of zeros and spaces counts as blank and brings the prompt back.
                // For example "0000" becomes "" and " 00 " trims to "", while "000.000" leaves "."
                // and goes on to validation.
                if (cpf.Replace("0", "").Trim().Equals(""))
                {
                    cpf = "";
                }
                if (cpf != "")
                {
                        // escolha entre tente novamente ou continuar sem fidelizacao
                        if (!ETUtil.ObjectUtil.isCPF(cpf))
                        {
                        // Option 2 ends the loop with a no-loyalty sale. Option 9 shows a message
                        // but leaves asking true, so the prompt returns. Any other answer simply
                        // asks again.
                        opt2 = terminal.ReadOptionFromTwoWithText("CPF INVÁLIDO", "redig", "s/fid");
                            if (opt2 == 2)
                            {
                                asking = false;
                                SemFidelizacao(terminal, ovenda);
                                System.Threading.Thread.Sleep(2000);
                            }
                            else if (opt2 == 9)
                            {
                                terminal.DisplayText("cancelando...", "");
                                System.Threading.Thread.Sleep(2000);
                            }

                        } else {
                            
                         // The CPF passed ETUtil.ObjectUtil.isCPF, so the service is asked for its
                         // record.
                         SysaTo.LanriTecSOAPService2.acao buscacpf = BuscaCadastro(cpf, command);
                         // A record counts as found only when acao_A_cadastro exists and its
                         // cartao is neither null nor empty. A record without a card goes to the
                         // else branch.
                         if (buscacpf.acao_A_cadastro != null && buscacpf.acao_A_cadastro.cartao != "" && buscacpf.acao_A_cadastro.cartao != null)
                         {
                             asking = false;
                             string nomecliente = buscacpf.acao_A_cadastro.nome.ToUpper();
                             // Keeps the terminal line short by cutting the upper-cased name to 15
                             // characters. For example "ABCDEFGHIJKLMNOPQRST" (20) becomes
                             // "ABCDEFGHIJKLMNO".
                             if (nomecliente.Length > 15)
                             {
                                 nomecliente = nomecliente.Substring(0, 15);
                             }

                             // Writes the whole service response as JSON to the debug log.
                             TxtLog.Debug(string.Format("object:{0}", Newtonsoft.Json.JsonConvert.SerializeObject(buscacpf)));
                 
                            
                             terminal.DisplayText(String.Format("CLI: {0}", nomecliente), "Enviando venda..");
                             
                             // The sale carries the card from the service record, not the typed
                             // CPF.
                             ovenda.cartao = buscacpf.acao_A_cadastro.cartao;
                             System.Threading.Thread.Sleep(2000);
                         }
                         else
                         {
                            
                            // The null-conditional yields null when there is no record at all, so
                            // the prompt then shows just "CLI:".
                            string nomeCliente = buscacpf.acao_A_cadastro?.nome;
                        // ler opcao para caso nao , voltar ao menu principal , caso sim ira para cadastro de cliente
                         opt2 = terminal.ReadOptionFromTwoWithText("CLI:" + nomeCliente , "cadastrar", "voltar");
                                // Option 1 raises onlysave through the ref parameter so the caller
                                // can register the customer. Any other answer loops back to the
                                // CPF prompt.
                                if (opt2 == 1)
                                {
                                    TxtLog.Debug(String.Format("cpf{0}", cpf));
                                    onlysave = true;
                                    asking = false;
                                }
                         
                            }
                        }
                }
            }
           
            
        }

        /// <summary>
        /// Card counterpart of ValidaCpf, with the same loop, blank rule and ref onlysave. There is
        /// no format check, so every non-blank card goes straight to the service.
        /// </summary>
        public void ValidaCartao (string cartao , bool asking  , ref bool onlysave ,  int opt2 ,  ValroDor.GERTECMT720 terminal , SysaTo.LanriTecSOAPService2.venda ovenda )
        {
            
            
            string command = "cartao";
            while (asking)
            {
                cartao = terminal.ReadInput("CARTAO:", "");
                // Same blank rule as in ValidaCpf: an entry of only zeros and spaces brings the
                // prompt back.
                if (cartao.Replace("0", "").Trim().Equals(""))
                {
                    cartao = "";
                }
                if (cartao != "")

                {
                    SysaTo.LanriTecSOAPService2.acao buscacartao = BuscaCadastro(cartao, command) ;
                    // A card is accepted only when the record exists and has a non-empty cartao.
                    // The sale then takes that cartao and the loop ends.
                    if (buscacartao.acao_A_cadastro != null && buscacartao.acao_A_cadastro.cartao != "" && buscacartao.acao_A_cadastro.cartao != null)
                    {
                        asking = false;
                        string nomecliente = buscacartao.acao_A_cadastro.nome.ToUpper();
                        if (nomecliente.Length > 15)
                        {
                            nomecliente = nomecliente.Substring(0, 15);
                        }
                        TxtLog.Debug(string.Format("object:{0}", Newtonsoft.Json.JsonConvert.SerializeObject(buscacartao)));
                        
                        terminal.DisplayText(String.Format("CLI: {0}", nomecliente), "Enviando venda..");
                        ovenda.cartao = buscacartao.acao_A_cadastro.cartao;
                        System.Threading.Thread.Sleep(2000);
                    }
                    else
                    {
                        // Falls back to a fixed text when the record or its name is missing or
                        // empty, so the prompt never shows a bare "CLI:".
                        string nomecliente = buscacartao.acao_A_cadastro?.nome ?? "";
                        if (nomecliente.Equals(""))
                        {
                            nomecliente = "cartao nao cadastrado";
                        }
                        TxtLog.Debug(String.Format("cartao{0}" , cartao));
                        opt2 = terminal.ReadOptionFromTwoWithText("CLI:" + nomecliente, "cadastrar", "voltar");
                        // Option 1 asks the caller to register through onlysave. Any other answer
                        // asks for the card again.
                        if (opt2 == 1)
                        {
                            TxtLog.Debug(String.Format("if cadastro:{0}", "vai cadastrar"));
                            TxtLog.Debug(String.Format("cartao{0}", cartao));
                            onlysave = true;
                            asking = false;
                        }


                    }
                }
            }
        }
        /// <summary>
        /// Fills the sale from the XML elements and returns the same venda object it was given. It
        /// never touches cartao, so the card chosen earlier in Run survives. A missing element
        /// becomes "" or "0.00" depending on the field, but o_items must not be null.
        /// </summary>
        public SysaTo.LanriTecSOAPService2.venda PopulaVenda( SysaTo.LanriTecSOAPService2.venda ovenda ,  XmlElement o_idvendapdv , XmlElement o_data , XmlElement o_hora , XmlElement o_cupom , XmlElement o_valortotal , XmlElement o_formapagamento  , XmlNodeList o_items)
        {
            // An absent id becomes "". That matters later because the logged JSON path is built
            // from id_vendapdv.
            ovenda.id_vendapdv = String.Format("{0}", o_idvendapdv != null ? o_idvendapdv.InnerText : "");
            // Joins date and time with one space only when both are present; otherwise the field
            // is "". For example data "D" and hora "H" give "D H".
            ovenda.datahora = (o_data != null && o_hora != null) ? o_data.InnerText + " " + o_hora.InnerText : "";

            // Seller and attendant codes are fixed values, not taken from the XML.
            ovenda.codvendedor = "1";
            ovenda.codatendente = "FULANO";                 
            ovenda.cupomfiscal = o_cupom != null ? o_cupom.InnerText : "";
            // Gross and net totals both take the XML valortotal text, and discount and redemption
            // are "0.00". So net always equals gross here, with "0.00" when the element is
            // missing.
            ovenda.valortotalbruto = o_valortotal != null ? o_valortotal.InnerText : "0.00";
            ovenda.valortotalliquido = o_valortotal != null ? o_valortotal.InnerText : "0.00";
            ovenda.formapagamento = o_formapagamento != null ? o_formapagamento.InnerText : "";
            ovenda.valor_resgate = "0.00";
            ovenda.descontototalvalor = "0.00";

          
            // The array length equals the number of matched item nodes, so an empty list gives a
            // sale with zero items.
            ovenda.itens = new vendaitem[o_items.Count];
            for (int i = 0; i < o_items.Count; i++)
            {
            // Each node from "venda/items/item" is cast to XmlElement so that its children can be
            // queried by name.
            XmlElement value = (XmlElement)o_items[i];

            // These paths are relative to the item, so each one reads a direct child such as
            // <quantidade> of this item only.
            XmlElement o_id_item = (XmlElement)value.SelectSingleNode("id_item");
            XmlElement o_cod = (XmlElement)value.SelectSingleNode("codigoproduto");
            XmlElement o_produto = (XmlElement)value.SelectSingleNode("produto");
            XmlElement o_qte = (XmlElement)value.SelectSingleNode("quantidade");
            XmlElement o_valor = (XmlElement)value.SelectSingleNode("valor");


             // Missing children become "". The item discount is fixed at "0.00" and the gross and
             // net values both come from <valor>.
             vendaitem itemvenda = new vendaitem();
            itemvenda.id_item = o_id_item != null ? o_id_item.InnerText : "";
            itemvenda.codigoproduto = o_cod != null ? o_cod.InnerText : "";             
            itemvenda.produto = o_produto != null ? o_produto.InnerText : "";
            itemvenda.quantidade = o_qte != null ? o_qte.InnerText : "";
            itemvenda.descontovalor = "0.00"; 
            itemvenda.valorbruto = o_valor != null ? o_valor.InnerText : "";
            itemvenda.valorliquido = o_valor != null ? o_valor.InnerText : "";

            ovenda.itens[i] = itemvenda;
            }
            return ovenda;


        }
        /// <summary>
        /// Finishes a CPF-identified sale. When onlysave is false it only sends the sale. When true
        /// it first collects a card choice and a mobile number, registers the CPF if it has no card
        /// yet, and then sends the sale. Both branches show the outcome on the terminal and write
        /// it to the event log.
        /// </summary>
        public void FluxoCadastroPorCpf( bool onlysave , ValroDor.GERTECMT720 terminal ,  string cpf , SysaTo.LanriTecSOAPService2.venda ovenda )
        {
            string command = "cpf";
            TxtLog.Debug(String.Format("fluxo cpf {0}", "onlysave"));
            string cartao = "";
            if (onlysave)
            {
                TxtLog.Debug(String.Format("fluxo cpf onlysave{0}", "onlysave"));
                bool ask = true;
                string celular = "";

                // Answer 1 reads a new card number. Any other answer, 9 included, reuses the CPF
                // itself as the card.
                int tipocadastro = terminal.ReadOptionFromTwoWithText("cadastrar cartao?", "SIM", "NAO");
                if (tipocadastro == 1)
                {
                    cartao = terminal.ReadInput("CARTAO:", "");
                }
                else
                {
                    cartao = cpf;
                }


                // Repeats until something non-empty is typed. Unlike the CPF prompt, any text is
                // accepted, with no format check.
                do
                {
                    celular = terminal.ReadInput("Digite o celular:", "");
                    if (celular != "" && celular != null)
                    {
                        ask = false;
                    }  
                } while (ask);
                TxtLog.Debug( "NUMERO DO CELULAR :  " + celular );


                
                TxtLog.Debug("BUSCA CPF PARA VERIFICAR SE JA TEM CADASTRO NO BUNKER " + cpf);
                acao buscacpf = BuscaCadastro(cpf, command);
     
                // Registration runs only when the CPF still has no record or no card. If a card
                // already exists, the update is skipped and the sale below still uses the card
                // chosen in this method.
                if (buscacpf.acao_A_cadastro == null || buscacpf.acao_A_cadastro.cartao == "" || buscacpf.acao_A_cadastro.cartao == null)
                {
                    
                terminal.DisplayText("CLI:" + buscacpf.acao_A_cadastro?.nome, "Enviando cadastro...");
                EventLogHelper.LogEvent(11000, EventLogEntryType.Information, String.Format("EFETUANDO CADASTRO DE CLIENTE NOVO CPF: {0}", cpf));

                SysaTo.LanriTecSOAPService2.DadosBusca dadosbusca = new SysaTo.LanriTecSOAPService2.DadosBusca();
                dadosbusca.cpf = cpf;
                // Looks the CPF up again. A missing record is replaced by an empty acao_cadastro
                // so that the field copies below do not fail on null.
                acao busca = bunker.BuscaConsumidor("fase1", dadosbusca);
                busca.acao_A_cadastro = busca.acao_A_cadastro ?? new acao_cadastro();

                // Builds the update from the looked-up record, with cartao, cpf and telcelular
                // replaced by the values gathered here. For a brand-new CPF most copied fields
                // come from the empty record.
                acao_cadastro acaocadastro = new acao_cadastro();
                acaocadastro.adesao = busca.acao_A_cadastro.adesao;
                acaocadastro.bairro = busca.acao_A_cadastro.bairro;
                acaocadastro.bloqueado = busca.acao_A_cadastro.bloqueado;
                acaocadastro.cartao = cartao;
                acaocadastro.cartaotitular = busca.acao_A_cadastro.cartaotitular;
                acaocadastro.cep = busca.acao_A_cadastro.cep;
                acaocadastro.cidade = busca.acao_A_cadastro.cidade;
                acaocadastro.clientedesde = busca.acao_A_cadastro.clientedesde;
                acaocadastro.cnpj = busca.acao_A_cadastro.cnpj;
                acaocadastro.codatendente = busca.acao_A_cadastro.codatendente;
                acaocadastro.complemento = busca.acao_A_cadastro.complemento;
                acaocadastro.cpf = cpf;
                acaocadastro.datanascimento = busca.acao_A_cadastro.datanascimento;
                acaocadastro.email = busca.acao_A_cadastro.email;
                acaocadastro.endereco = busca.acao_A_cadastro.endereco;
                acaocadastro.estado = busca.acao_A_cadastro.estado;
                acaocadastro.estadocivil = busca.acao_A_cadastro.estadocivil;
                acaocadastro.fontedados = busca.acao_A_cadastro.fontedados;
                acaocadastro.grupo = busca.acao_A_cadastro.grupo;
                acaocadastro.nome = busca.acao_A_cadastro.nome;
                acaocadastro.nomeportador = busca.acao_A_cadastro.nomeportador;
                acaocadastro.numero = busca.acao_A_cadastro.numero;
                acaocadastro.profissao = busca.acao_A_cadastro.profissao;
                acaocadastro.rg = busca.acao_A_cadastro.rg;
                acaocadastro.sexo = busca.acao_A_cadastro.sexo;
                acaocadastro.telcelular = celular;
                acaocadastro.telcomercial = busca.acao_A_cadastro.telcomercial;
                acaocadastro.telresidencial = busca.acao_A_cadastro.telresidencial;
                acaocadastro.tipocliente = busca.acao_A_cadastro.tipocliente;
                // The AtualizaCadastro response replaces busca and is only logged; nothing below
                // reads it.
                busca = bunker.AtualizaCadastro("fase1", acaocadastro);
                TxtLog.Debug(Newtonsoft.Json.JsonConvert.SerializeObject(busca));
                terminal.DisplayText("* CLIENTE *", "Cliente cadastrado..");                                   
                }

                // Set after registration so the sale carries the same card that was just
                // registered, whether that is a typed card or the CPF.
                ovenda.cartao = cartao;
               
                terminal.DisplayText("* SALVANDO *", "Salvando venda..");
                acao acao_result_venda = bunker.InsereVenda("fase1", ovenda);
                TxtLog.Debug(Newtonsoft.Json.JsonConvert.SerializeObject(acao_result_venda));
                TxtLog.Debug("acao_result_venda.coderro: " + acao_result_venda.coderro);
                // Codes "19" and "36" both take the points path, which reads acao_H_saldo for the
                // balance. Otherwise the message "VENDA AVULSA OK" marks a sale with no loyalty,
                // and anything else is logged as an error.
                if (acao_result_venda.coderro == "19" || acao_result_venda.coderro == "36")
                {
                    // Shows the points, then waits for Enter on a second prompt before writing the
                    // balances to the event log under id 4200.
                    terminal.DisplayText("* VENDA REGISTRADA *", String.Format("PONTOS: {0}", acao_result_venda.acao_H_saldo.saldototal));
                    terminal.ReadInput(String.Format("PONTOS: {0}", acao_result_venda.acao_H_saldo.saldototal), "Pressione Enter...");
                    string msg = String.Format(
                        " **** VENDA REGISTRADA COM FIDELIZAÇÃO **** \r\nSaldo Total = {0}\r\nSaldo Disponível = {1}",
                        acao_result_venda.acao_H_saldo.saldototal,
                        acao_result_venda.acao_H_saldo.saldodisponivel);
                    EventLogHelper.LogEvent(4200, EventLogEntryType.Information, msg);
                    TxtLog.Debug(msg);
                }
                else if (acao_result_venda.msgerro == "VENDA AVULSA OK")
                {
                    string msg = String.Format(
                        " **** VENDA REGISTRADA SEM FIDELIZAÇÃO **** ");
                    EventLogHelper.LogEvent(4202, EventLogEntryType.Information, msg);
                    TxtLog.Debug(msg);
                    terminal.ReadInput("* VENDA REGISTRADA *", "Pressione Enter...");
                }
                else
                {
                    // The error entry (event id 4201) holds the code, the message, and both the
                    // sale and the response as indented JSON, so a failed sale can be rebuilt from
                    // the log.
                    string msg = String.Format(
                        "Erro = ({0}) {1}\r\nVenda = {2}\r\nResultado = {3}", acao_result_venda.coderro, acao_result_venda.msgerro, Newtonsoft.Json.JsonConvert.SerializeObject(ovenda, Newtonsoft.Json.Formatting.Indented), Newtonsoft.Json.JsonConvert.SerializeObject(acao_result_venda, Newtonsoft.Json.Formatting.Indented));
                    EventLogHelper.LogEvent(4201, EventLogEntryType.Error, msg);
                    TxtLog.Debug(msg);
                    terminal.ReadInput("** ERRO **", "Pressione Enter...");
                }
                // Builds the path from onlysavedir and the sale id. For example "C:\\LinkerMIBC"
                // and id "123" give C:\LinkerMIBC\123.json. The path and the indented sale JSON
                // both go to the debug log.
                String file_data = String.Format("{0}\\{1}.json", onlysavedir, ovenda.id_vendapdv);
                TxtLog.Debug(file_data);

                TxtLog.Debug(Newtonsoft.Json.JsonConvert.SerializeObject(ovenda, Newtonsoft.Json.Formatting.Indented));
                Thread.Sleep(2000);

            }
            else
            {
               // Without registration the sale is sent at once. Here only code "19" counts as a
               // points result, so "36" with any other message lands in the error branch.
               acao acao_result_venda = bunker.InsereVenda("fase1", ovenda);

                    if (acao_result_venda.coderro == "19")
                {
                    string msg = String.Format(
                        " **** VENDA REGISTRADA COM FIDELIZAÇÃO **** \r\nSaldo Total = {0}\r\nSaldo Disponível = {1}",
                        acao_result_venda.acao_H_saldo.saldototal,
                         acao_result_venda.acao_H_saldo.saldodisponivel);
                    EventLogHelper.LogEvent(4200, EventLogEntryType.Information, msg);
                    terminal.ReadInput(String.Format("PONTOS: {0}", acao_result_venda.acao_H_saldo.saldototal), "Pressione Enter...");
                }
                    else if (acao_result_venda.msgerro == "VENDA AVULSA OK")
                    {
                        string msg = String.Format(
                            " **** VENDA REGISTRADA SEM FIDELIZAÇÃO **** ");
                        EventLogHelper.LogEvent(4202, EventLogEntryType.Information, msg);
                        terminal.ReadInput("* VENDA REGISTRADA *", "Pressione Enter...");
                    }
                    else
                    {
                        string msg = String.Format(
                            "Erro = ({0}) {1}\r\nVenda = {2}\r\nResultado = {3}", acao_result_venda.coderro, acao_result_venda.msgerro, Newtonsoft.Json.JsonConvert.SerializeObject(ovenda, Newtonsoft.Json.Formatting.Indented), Newtonsoft.Json.JsonConvert.SerializeObject(acao_result_venda, Newtonsoft.Json.Formatting.Indented));
                        EventLogHelper.LogEvent(4201, EventLogEntryType.Error, msg);
                        terminal.ReadInput("** ERRO **", "Pressione Enter...");
                    }
                
            }

        }
        /// <summary>
        /// Finishes a card-identified sale. With onlysave it asks for a CPF that fits the card,
        /// then a mobile number, registers the pair when the CPF has no card, and sends the sale.
        /// Without onlysave it only sends the sale. Run, as shown, calls this with onlysave false.
        /// </summary>
        public void FluxoCadastroPorCartao( bool onlysave , ValroDor.GERTECMT720 terminal , string cartao , SysaTo.LanriTecSOAPService2.venda ovenda)
        {
            string cpf;
            SysaTo.LanriTecSOAPService2.acao buscacartao = null;
            if (onlysave)
            {
                bool ask = true;
                
                
                string celular = "";

                // Repeats until the CPF passes ETUtil.ObjectUtil.isCPF and also meets the card
                // rule checked below.
                do
                {
                    cpf = terminal.ReadInput("Digite o CPF:", "");                                 
                    if (!ETUtil.ObjectUtil.isCPF(cpf))
                    {

                        // An invalid CPF waits for Enter and then asks again; ask stays true.
                        terminal.ReadInput("CPF INVÁLIDO" , "Precione ENTER...");
                       
                    }
                    else 
                    {
                        acao acao_cpf = BuscaCadastro(cpf, "cpf");
                        // The loop ends when this CPF has no card on record or has the card typed
                        // earlier. A CPF with another card is told so and asked for again.
                        if (acao_cpf.acao_A_cadastro == null || String.IsNullOrEmpty(acao_cpf.acao_A_cadastro.cartao) || acao_cpf.acao_A_cadastro.cartao.Equals(cartao))
                        {
                            ask = false;
                        }
                        else
                        {
                            terminal.ReadInput("cpf ja tem umcartao", "Precione ENTER...");

                        }   

                    }


                 } while (ask);


                // The CPF loop left ask false, so it must be reset. Otherwise the phone loop would
                // run once and accept an empty number.
                ask = true;
                do
                {
                    celular = terminal.ReadInput("Digite o celular:", "");
                    if (celular != "" && celular != null)
                    {
                        ask = false;
                    }
                 }  while (ask);
                TxtLog.Debug("NUMERO DO CELULAR :  " + celular );

                TxtLog.Debug("BUSCA CARTAO PARA VERIFICAR SE JA TEM CADASTRO NO BUNKER " + cartao );
                // The lookup goes by the CPF just read, even though the log line mentions the
                // card. After the loop above, a found card can only be the same one typed earlier,
                // and in that case registration is skipped.
                buscacartao = BuscaCadastro(cpf, "cpf");
                if (buscacartao.acao_A_cadastro == null || buscacartao.acao_A_cadastro.cartao == "" || buscacartao.acao_A_cadastro.cartao == null)
                {

                    TxtLog.Debug("Não existe cliente nesse cartao");
                    EventLogHelper.LogEvent(11000, EventLogEntryType.Information, String.Format("EFETUANDO CADASTRO DE CLIENTE NOVO CPF: {0}", cpf));

                    SysaTo.LanriTecSOAPService2.DadosBusca dadosbusca = new SysaTo.LanriTecSOAPService2.DadosBusca();
                    dadosbusca.cpf = cpf;
                    acao busca = bunker.BuscaConsumidor("fase1", dadosbusca);
                    // An empty record replaces a missing one so that the name display and field
                    // copies below do not fail on null.
                    busca.acao_A_cadastro = busca.acao_A_cadastro ?? new acao_cadastro();

                    // Shows the record's name before sending. For a new CPF the name is usually
                    // absent and the line reads "CLI:" alone.
                    terminal.DisplayText("CLI:" + busca.acao_A_cadastro.nome, "Enviando cadastro...");

                    acao_cadastro acaocadastro = new acao_cadastro();
                    acaocadastro.adesao = busca.acao_A_cadastro.adesao;
                    acaocadastro.bairro = busca.acao_A_cadastro.bairro;
                    acaocadastro.bloqueado = busca.acao_A_cadastro.bloqueado;
                    // The update takes the card argument, the CPF read above and the new mobile
                    // number. Every other field is copied from the lookup.
                    acaocadastro.cartao = cartao;
                    acaocadastro.cartaotitular = busca.acao_A_cadastro.cartaotitular;
                    acaocadastro.cep = busca.acao_A_cadastro.cep;
                    acaocadastro.cidade = busca.acao_A_cadastro.cidade;
                    acaocadastro.clientedesde = busca.acao_A_cadastro.clientedesde;
                    acaocadastro.cnpj = busca.acao_A_cadastro.cnpj;
                    acaocadastro.codatendente = busca.acao_A_cadastro.codatendente;
                    acaocadastro.complemento = busca.acao_A_cadastro.complemento;
                    acaocadastro.cpf = cpf;
                    acaocadastro.datanascimento = busca.acao_A_cadastro.datanascimento;
                    acaocadastro.email = busca.acao_A_cadastro.email;
                    acaocadastro.endereco = busca.acao_A_cadastro.endereco;
                    acaocadastro.estado = busca.acao_A_cadastro.estado;
                    acaocadastro.estadocivil = busca.acao_A_cadastro.estadocivil;
                    acaocadastro.fontedados = busca.acao_A_cadastro.fontedados;
                    acaocadastro.grupo = busca.acao_A_cadastro.grupo;
                    acaocadastro.nome = busca.acao_A_cadastro.nome;
                    acaocadastro.nomeportador = busca.acao_A_cadastro.nomeportador;
                    acaocadastro.numero = busca.acao_A_cadastro.numero;
                    acaocadastro.profissao = busca.acao_A_cadastro.profissao;
                    acaocadastro.rg = busca.acao_A_cadastro.rg;
                    acaocadastro.sexo = busca.acao_A_cadastro.sexo;
                    acaocadastro.telcelular = celular;
                    acaocadastro.telcomercial = busca.acao_A_cadastro.telcomercial;
                    acaocadastro.telresidencial = busca.acao_A_cadastro.telresidencial;
                    acaocadastro.tipocliente = busca.acao_A_cadastro.tipocliente;

                   
                    TxtLog.Debug("busca cartao finalizada");
                    
                    busca = bunker.AtualizaCadastro("fase1", acaocadastro);
                    TxtLog.Debug(Newtonsoft.Json.JsonConvert.SerializeObject(busca));

                    terminal.DisplayText("* CLIENTE *", "Cliente cadastrado..");
                }

                TxtLog.Debug("busca cartao finalizada");

                // The sale carries the card given to this method, whether or not registration ran.
                ovenda.cartao = cartao;

                terminal.DisplayText("* SALVANDO *", "Salvando venda..");
                acao acao_result_venda = bunker.InsereVenda("fase1", ovenda);
                TxtLog.Debug(Newtonsoft.Json.JsonConvert.SerializeObject(acao_result_venda));
                TxtLog.Debug("acao_result_venda.coderro: " + acao_result_venda.coderro);
                // Same result handling as FluxoCadastroPorCpf: "19" or "36" show points, "VENDA
                // AVULSA OK" means no loyalty, anything else is an error with full JSON.
                if (acao_result_venda.coderro == "19" || acao_result_venda.coderro == "36")
                {
                    terminal.DisplayText("* VENDA REGISTRADA *", String.Format("PONTOS: {0}", acao_result_venda.acao_H_saldo.saldototal));
                    terminal.ReadInput(String.Format("PONTOS: {0}", acao_result_venda.acao_H_saldo.saldototal), "Pressione Enter...");
                    string msg = String.Format(
                        " **** VENDA REGISTRADA COM FIDELIZAÇÃO **** \r\nSaldo Total = {0}\r\nSaldo Disponível = {1}",
                        acao_result_venda.acao_H_saldo.saldototal,
                        acao_result_venda.acao_H_saldo.saldodisponivel);
                    EventLogHelper.LogEvent(4200, EventLogEntryType.Information, msg);
                    TxtLog.Debug(msg);
                }
                else if (acao_result_venda.msgerro == "VENDA AVULSA OK")
                {
                    string msg = String.Format(
                        " **** VENDA REGISTRADA SEM FIDELIZAÇÃO **** ");
                    EventLogHelper.LogEvent(4202, EventLogEntryType.Information, msg);
                    TxtLog.Debug(msg);
                    terminal.ReadInput("* VENDA REGISTRADA *", "Pressione Enter...");
                }
                else
                {
                    string msg = String.Format(
                        "Erro = ({0}) {1}\r\nVenda = {2}\r\nResultado = {3}", acao_result_venda.coderro, acao_result_venda.msgerro, Newtonsoft.Json.JsonConvert.SerializeObject(ovenda, Newtonsoft.Json.Formatting.Indented), Newtonsoft.Json.JsonConvert.SerializeObject(acao_result_venda, Newtonsoft.Json.Formatting.Indented));
                    EventLogHelper.LogEvent(4201, EventLogEntryType.Error, msg);
                    TxtLog.Debug(msg);
                    terminal.ReadInput("** ERRO **", "Pressione Enter...");
                }
                String file_data = String.Format("{0}\\{1}.json", onlysavedir, ovenda.id_vendapdv);
                TxtLog.Debug(file_data);

                TxtLog.Debug(Newtonsoft.Json.JsonConvert.SerializeObject(ovenda, Newtonsoft.Json.Formatting.Indented));
                Thread.Sleep(2000);
            }
            else
            {
                // Without registration the sale goes out directly, and as in the CPF flow only
                // "19" is read as a points result.
                acao acao_result_venda = bunker.InsereVenda("fase1", ovenda);

                if (acao_result_venda.coderro == "19")
                {
                    string msg = String.Format(
                        " **** VENDA REGISTRADA COM FIDELIZAÇÃO **** \r\nSaldo Total = {0}\r\nSaldo Disponível = {1}",
                        acao_result_venda.acao_H_saldo.saldototal,
                         acao_result_venda.acao_H_saldo.saldodisponivel);
                    EventLogHelper.LogEvent(4200, EventLogEntryType.Information, msg);
                    terminal.ReadInput(String.Format("PONTOS: {0}", acao_result_venda.acao_H_saldo.saldototal), "Pressione Enter...");
                }
                else if (acao_result_venda.msgerro == "VENDA AVULSA OK")
                {
                    string msg = String.Format(
                        " **** VENDA REGISTRADA SEM FIDELIZAÇÃO **** ");
                    EventLogHelper.LogEvent(4202, EventLogEntryType.Information, msg);
                    terminal.ReadInput("* VENDA REGISTRADA *", "Pressione Enter...");
                }

                else
                {
                    string msg = String.Format(
                        "Erro = ({0}) {1}\r\nVenda = {2}\r\nResultado = {3}", acao_result_venda.coderro, acao_result_venda.msgerro, Newtonsoft.Json.JsonConvert.SerializeObject(ovenda, Newtonsoft.Json.Formatting.Indented), Newtonsoft.Json.JsonConvert.SerializeObject(acao_result_venda, Newtonsoft.Json.Formatting.Indented));
                    EventLogHelper.LogEvent(4201, EventLogEntryType.Error, msg);
                    terminal.ReadInput("** ERRO **", "Pressione Enter...");
                }
            }
        }

        /// <summary>
        /// Handles one queue item from start to end. It extracts the sale fields from the XML, asks
        /// for loyalty and the customer's card or CPF, then either sends the sale through one of
        /// the two registration flows or, on cancel, pushes the static sale back. Both running
        /// flags are cleared only when the method reaches its end normally.
        /// </summary>
        public override void Run(ICCQueueItem queueitem)
        {
            XmlDocument doc = queueitem.XmlDoc;     
            // The queue item's device must be an ICCGERTECMIBCFlow; any other type throws
            // InvalidCastException here.
            ICCGERTECMIBCFlow devicemibc = (ICCGERTECMIBCFlow)queueitem.device;
            
            GERTECMT720 terminal = devicemibc.terminal;// AQUI O DISPOSITIVO É EXTERIOR O PDV MAS CONTROLADO PARA RESPOSTAS
            //CHAMA O OBJETO QUE HERDA DE ICCGERTECFLOW RECEBE O XMLDOCUMENTO, CHAMA O OBJETO DO GERTEC TERMINAL (DISPOSITIVO EXTERNO MAS PRESO PARA PDV)
            
            terminal.DisplayText("Processando...", "");
            // Logs the entire incoming XML before any parsing, so the raw input is on record even
            // if a later step fails.
            EventLogHelper.LogEvent(11000, EventLogEntryType.Information, String.Format("Executando Fluxo MIBC: {0}", doc.OuterXml));


            XmlElement o_idvendapdv = null;
            XmlElement o_cupom = null;
            XmlElement o_data = null;
            XmlElement o_hora = null;
            XmlElement o_valortotal = null;
            XmlElement o_formapagamento = null;
            XmlNodeList o_items = null;

            // Paths start from the document, so the root element must be <venda>. For example
            // <venda><id_venda>7</id_venda></venda> gives an element whose InnerText is "7". A
            // missing node stays null and PopulaVenda turns it into a default.
            o_idvendapdv = DesserializerXmlElement(doc,o_idvendapdv,"venda/id_venda");
            o_cupom =  DesserializerXmlElement(doc,o_cupom,"venda/cupom");          
            o_data = DesserializerXmlElement(doc,o_data,"venda/data");
            o_hora =  DesserializerXmlElement(doc,o_hora,"venda/hora");           
            o_valortotal = DesserializerXmlElement(doc,o_valortotal,"venda/valortotal");
            o_formapagamento =  DesserializerXmlElement(doc,o_formapagamento,"venda/formapagamento");
            // Collects every <item> under <venda><items>; their order sets the order of the sale's
            // item array.
            o_items =  DesserializerXmlNodeList(doc,o_items, "venda/items/item");

            // Raised only in the CPF branch below, when an unknown CPF chooses to register. The
            // card branch leaves it false.
            bool onlysave = false;

           
            string cpf = "";
            string cartao = "";
            // Stays 0 when the first prompt picks no loyalty. The final dispatch then takes the
            // CPF flow with onlysave false and an empty cpf, which just sends the sale.
            int opt2 = 0;

            string strbrutovalor = o_valortotal != null ? o_valortotal.InnerText : "0.00";
            // Swapping "." for "," lets text like "12.50" parse as 12,50 under a culture whose
            // decimal separator is a comma. Text that does not parse throws here, before any
            // prompt.
            double valorvenda = double.Parse(strbrutovalor.Replace(".", ","));
            // The amount shown comes from the static ICCGERTECMIBCFlow.sale, not from the XML
            // valortotal. Answer 2 skips loyalty, 9 goes back, and any other answer enters the
            // loyalty branch.
            int opt = terminal.ReadOptionFromTwoWithText(String.Format("Valor: R$ {0:0.00}", ICCGERTECMIBCFlow.sale.ValorTotal), "c/fid", "s/fid");
            terminal.mt_seteditstring("",0,0);                                                                          // PRIMEIRO DEFINIR PARA ELIMINAR O DISPLAY DO C/FID E S/FID
           
          
         
                // A single sale object is shared by every branch below. Whichever branch
                // identifies the customer sets its cartao before PopulaVenda fills the rest.
                venda ovenda = new venda();

                // Skipping loyalty fills the card through SemFidelizacao and goes straight on to
                // send the sale.
                if (opt == 2)
                {
                    SemFidelizacao( terminal,  ovenda); //RECEBE O CARTAO AONDE TEEM O NOME DO CLIENTE PARA ENVIAR A VENDA / TRATAR O CPF 00000000000 no bunker

               
                    
                }
                else if (opt == 9)
                {
                    // Only shows a message; the cancel test further down handles the sale.
                    terminal.DisplayText("voltando", "");
                }
                else
                {
                    // ask drives both identification loops. opcaocpf holds the answers inside the
                    // CPF loop so that opt2 keeps the card-or-CPF choice for the final dispatch.
                    bool ask = true;
                    int opcaocpf = 0;
                                                                               
                
                    // Answer 1 picks the card loop. Every other answer, 9 included, falls into the
                    // CPF loop.
                    opt2 = terminal.ReadOptionFromTwoWithText("Fidelizar no:", "CARTAO" , "CPF");


                    if (opt2 == 1)
                    {


                        string command = "cartao";
                        // The loop ends only when the lookup returns a record with a card. An
                        // unknown card shows a message and asks again, so onlysave is never raised
                        // on this path.
                        while (ask)
                        {
                            cartao = terminal.ReadInput("CARTAO:", "");

                            // Entries of only zeros and spaces count as blank and re-prompt
                            // without calling the service.
                            if (cartao.Replace("0", "").Trim().Equals(""))
                            {
                                cartao = "";
                
                            }
                            if (cartao != "")
                            {
                                SysaTo.LanriTecSOAPService2.acao buscacartao = BuscaCadastro(cartao, command);                    
                                if (buscacartao.acao_A_cadastro == null || buscacartao.acao_A_cadastro.cartao == "" || buscacartao.acao_A_cadastro.cartao == null)
                                {
                                    
                                    terminal.ReadInput("Cartao invalido", "Precione ENTER...");

                                }
                                else
                                {
                                    ask = false;
                                    // The name is upper-cased and cut to 15 characters to fit the
                                    // terminal line, as in ValidaCartao.
                                    string nomecliente = buscacartao.acao_A_cadastro.nome.ToUpper();
                                    if (nomecliente.Length > 15)
                                    {
                                        nomecliente = nomecliente.Substring(0, 15);
                                    }
                                    terminal.DisplayText(String.Format("CLI: {0}", nomecliente), "Enviando venda..");
                                    // The sale takes the card stored in the service record.
                                    ovenda.cartao = buscacartao.acao_A_cadastro.cartao;
                                    System.Threading.Thread.Sleep(2000);
                                }
                            }
                        }
                    }
                    else
                    {

                        string command = "cpf";
                        // Ends in one of three ways: an invalid CPF with answer 2 (no loyalty), a
                        // CPF that has a card, or a CPF without a card with answer 1, which raises
                        // onlysave.
                        while (ask)
                        {
                            cpf = terminal.ReadInput("CPF:", "");

                            if (cpf.Replace("0", "").Trim().Equals(""))
                            {
                                cpf = "";
                            }
                            if (cpf != "")
                            {
                                // Only a CPF that passes ETUtil.ObjectUtil.isCPF reaches the
                                // service lookup.
                                if (!ETUtil.ObjectUtil.isCPF(cpf))
                                {
                                    opcaocpf = terminal.ReadOptionFromTwoWithText("CPF INVÁLIDO" , "redig", "s/fid");
                                    // Answer 2 switches to a no-loyalty sale. opt2 is still 2, so
                                    // the CPF flow later runs with onlysave false and just sends
                                    // the sale.
                                    if (opcaocpf == 2)
                                    {
                                        ask = false;
                                        SemFidelizacao(terminal, ovenda);
                                        System.Threading.Thread.Sleep(2000);
                                    }
                                    else if (opcaocpf == 9)
                                    {
                                        // Cancel here only shows a message; ask stays true and the
                                        // CPF prompt returns.
                                        terminal.DisplayText("cancelando...", "");
                                        System.Threading.Thread.Sleep(2000);
                                    }

                                }
                                else
                                {

                                    SysaTo.LanriTecSOAPService2.acao buscacpf = BuscaCadastro(cpf, command);
                                    // No record, or a record without a card, means the CPF is not
                                    // linked to a card yet.
                                    if (buscacpf.acao_A_cadastro == null || buscacpf.acao_A_cadastro.cartao == "" || buscacpf.acao_A_cadastro.cartao == null)
                                    {
                                        string nomeCliente = buscacpf.acao_A_cadastro?.nome;
                                        opcaocpf = terminal.ReadOptionFromTwoWithText("CLI:" + nomeCliente, "cad", "voltar");
                                        
                                        // Answer 1 ("cad") keeps this CPF in cpf and raises
                                        // onlysave, so FluxoCadastroPorCpf will register it. Any
                                        // other answer asks for a CPF again.
                                        if (opcaocpf == 1)
                                        {
                                            TxtLog.Debug(String.Format("cpf{0}", cpf));
                                            onlysave = true;
                                            ask = false;
                                        }
                                    }
                                    else
                                    {
                                        ask = false;
                                        string nomecliente = buscacpf.acao_A_cadastro.nome.ToUpper();
                                        if (nomecliente.Length > 15)
                                        {
                                            nomecliente = nomecliente.Substring(0, 15);
                                        }

                                        TxtLog.Debug(string.Format("object:{0}", Newtonsoft.Json.JsonConvert.SerializeObject(buscacpf)));

                                        terminal.DisplayText(String.Format("CLI: {0}", nomecliente), "Enviando venda..");
                                      
                                        // A CPF that already has a card sends the sale under that
                                        // card, and onlysave stays false.
                                        ovenda.cartao = buscacpf.acao_A_cadastro.cartao;
                                        System.Threading.Thread.Sleep(2000);
                                    }
                                }

                            }
                            
                        }



                    }
                }
            // On cancel (9) no sale is sent. The original sale object is pushed back onto the
            // lanbefen queue instead.
            if (opt != 9)
            {
                
                    // Fills the remaining sale fields from the XML. The card set by the branches
                    // above is kept because PopulaVenda does not assign cartao.
                    ovenda = PopulaVenda(ovenda , o_idvendapdv , o_data , o_hora , o_cupom , o_valortotal , o_formapagamento , o_items);
                    TxtLog.Debug("ONYSAVE TRUE PEDE O CELULAR ");
                    // Only opt2 == 1 (card) reaches FluxoCadastroPorCartao. The values 0 (no
                    // loyalty), 2 and 9 all go to FluxoCadastroPorCpf, which sends the sale
                    // directly unless onlysave was raised.
                    if (opt2 == 1)
                    {
                        FluxoCadastroPorCartao(onlysave, terminal, cartao, ovenda);
                       
                    }
                    else
                    {
                    FluxoCadastroPorCpf(onlysave, terminal, cpf, ovenda);
                   
                    }
            }
            else {
                   lanbefen.sales.Push(ICCGERTECMIBCFlow.sale, false);

                    }

            //FINALIZAO O ISRUNNING PARA EXIBIR AS OPCOES DA MENU INICIAL
            
            devicemibc.isOnICCFlow = false;
            // Cleared together with the device's isOnICCFlow, and only after the sale has been
            // sent or pushed back.
            isRunning = false;
        }
    }
}
