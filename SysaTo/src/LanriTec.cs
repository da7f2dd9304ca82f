using System;
using ETUtil;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using SysaTo.LanriTecSOAPService2;
using System.Net.Security;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace SysaTo
{
	//Classe LanriTec
	public class LanriTec
	{
		//Property HOST
		public string server { get; protected set; }

		//Testa certificados
		public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			// Accepts a server certificate only when there is no chain, name or availability
			// error.
			return sslPolicyErrors == SslPolicyErrors.None;
		}

		//Cliente de integração
		protected fidelidadePortTypeClient client;

		//Token da sessão
		protected string token = "";

		//Gera número aleatório
		protected Random random = null;

		//Client construction
		protected bool integrated = true;
		protected bool certificate = true;

		//Creates client
		public LanriTec(string server, bool integrated, bool certificate, long maxReceivedMessageSize)
		{
			//Clones properties
			this.server = server;
			// Flags pick the binding. Certificate and integrated give HTTPS with Windows auth,
			// integrated alone gives HTTP with Windows auth, and neither gives plain HTTP.
			this.integrated = integrated;
			this.certificate = certificate;

			//Invalid autentication possibility
			if (!integrated && certificate)
			{
				throw new ArgumentException("Invalid authentication: certificate needs integrated");
			}
			//HTTPS
			else if (certificate)
			{
				// This callback is static on ServicePointManager, so it governs certificate checks
				// for every HTTPS request in the process, not just this client, and stays set
				// after this object is gone.
				ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateServerCertificate);

				// Expect100Continue is also process-wide. With it off, the request body is sent at
				// once instead of waiting for a 100 Continue reply.
				ServicePointManager.Expect100Continue = false;

				//Basic binding
				var binding = new WSHttpBinding(SecurityMode.Transport);
				binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;
				// Replies bigger than this fail with a quota error instead of being cut short.
				binding.MaxReceivedMessageSize = maxReceivedMessageSize;  //64K  => 65536*1, //default is 65536
				// Send, receive and open each allow one hour, so a stalled service can block the
				// caller that long.
				binding.SendTimeout = new TimeSpan(1, 0, 0); //Used 60 min
				binding.ReceiveTimeout = new TimeSpan(1, 0, 0);
				binding.OpenTimeout = new TimeSpan(1, 0, 0);

				//Endereço
				EndpointAddress endpoint = new EndpointAddress(string.Format("{0}", server));

				//Client instances
				client = new fidelidadePortTypeClient(binding, endpoint);

				random = new Random();
			}
			//HTTP BASIC NTLM
			else if (integrated)
			{
				ServicePointManager.Expect100Continue = false;

				//Basic binding
				BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.TransportCredentialOnly);
				// TransportCredentialOnly authenticates with the current Windows identity over
				// HTTP without encrypting the message.
				binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;
				binding.MaxReceivedMessageSize = maxReceivedMessageSize;  //64K  => 65536*1, //default is 65536
				binding.SendTimeout = new TimeSpan(1, 0, 0); //Used 60 min
				binding.ReceiveTimeout = new TimeSpan(1, 0, 0);
				binding.OpenTimeout = new TimeSpan(1, 0, 0);

				//Headers
				AddressHeader header1 = AddressHeader.CreateAddressHeader("Content-Type", "", "text/xml");
				AddressHeader[] headerSchema = { header1 };

				//Endereço
				EndpointAddress endpoint = new EndpointAddress(new Uri(string.Format("{0}", server)), headerSchema);

				//Client instances
				client = new fidelidadePortTypeClient(binding, endpoint);

				random = new Random();
			}

			//HTTP Basic
			else
			{
				ServicePointManager.Expect100Continue = false;

				//Basic binding
				var binding = new BasicHttpBinding(BasicHttpSecurityMode.None);
				binding.MaxReceivedMessageSize = maxReceivedMessageSize;  //64K  => 65536*1, //default is 65536
				binding.SendTimeout = new TimeSpan(1, 0, 0); //Used 60 min
				binding.ReceiveTimeout = new TimeSpan(1, 0, 0);
				binding.OpenTimeout = new TimeSpan(1, 0, 0);

				//Endereço
				EndpointAddress endpoint = new EndpointAddress(string.Format("{0}", server));

				//Client instances
				client = new fidelidadePortTypeClient(binding, endpoint);

				random = new Random();
			}
		}

		#region Test
		//Test BuscaConsumidor
		public static void Test(string cpf = "00000000000")
		{
			//Cria cliente
			var client = new fidelidadePortTypeClient();

			//Cria login
			var dadosLogin = new LoginInfo();
			dadosLogin.login = "usuario.teste";
			dadosLogin.senha = "YOUR_PASSWORD";
			dadosLogin.idloja = "1234";
			dadosLogin.idmaquina = "string";
			dadosLogin.idcliente = "9";

			//Busca dados
			var response = new DadosBusca();
			response.cpf = cpf;

			//Busca dataset dos dados
			var _return = client.BuscaConsumidor("fase1", response, dadosLogin);

			System.Console.WriteLine(Newtonsoft.Json.JsonConvert.SerializeObject(_return));
		}

		#endregion

		#region Auth
		//Retorno Login
		public LoginInfo dadosLogin { get; protected set; }

		//Faz login e trava em sessão
		public void Login(LoginInfo dadosLogin)
		{
			this.dadosLogin = dadosLogin;
		}

		//Faz login  e trava em sessão
		public LoginInfo Login(string login = "", string senha = "", string idmaquina = "", string idcliente = "", string idloja = "", string codvendedor = "", string nomevendedor = "")
		{
			//Cria login
			var dadosLogin = new LoginInfo();
			dadosLogin.idmaquina = idmaquina;
			dadosLogin.idcliente = idcliente;
			dadosLogin.idloja = idloja;
			dadosLogin.codvendedor = codvendedor;
			dadosLogin.nomevendedor = nomevendedor;
			dadosLogin.login = login;
			dadosLogin.senha = senha;

			//Save login
			this.dadosLogin = dadosLogin;

			// Returns the same object that is now sent with every later call.
			return this.dadosLogin;
		}

		//Buscar dados do consumidor
		public acao BuscaConsumidor(string fase, DadosBusca opcoesbuscaconsumidor)
		{
			// Mono posts the HTTP continuations of a call to the caller's SynchronizationContext.
			// FormMain looks consumers up on the WinForms thread, where the next call would wait
			// on that same thread until the one-hour timeout, so the call runs without one.
			SynchronizationContext context = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(null);
			try
			{
				// Sends whatever Login last stored. Before any Login call, that is null.
				return client.BuscaConsumidor(fase, opcoesbuscaconsumidor, dadosLogin);
			}
			catch (Exception ex)
			{
				// Failures here are logged as event 3100 and turned into null, so callers must
				// check for null. The other calls below let exceptions reach the caller.
				EventLogHelper.LogEvent(3100, EventLogEntryType.Error, string.Format("Erro ao buscar Consumidor no BUNKER: {0}\r\n{1}", ex.Message, ex.StackTrace));
				return null;
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(context);
			}
		}

		//Atualizar cadastro do consumidor
		public acao AtualizaCadastro(string fase, acao_cadastro cliente)
		{
			return client.AtualizaCadastro(fase,  cliente, dadosLogin);
		}

		//Inserir venda
		public acao InsereVenda(string fase, venda venda) 
		{
			return client.InsereVenda(fase, venda, dadosLogin);
		}

		//Estornar Venda
		public acao EstornarVenda(string fase, string idpdv)
		{
			return client.EstornaVenda(fase, idpdv, dadosLogin);
		}

		//Estorno Venda Parcial
		public acao EstornarVendaParcial(string fase, acao_estorno acao_Estorno)
		{
			return client.EstornaVendaParcial(fase, acao_Estorno, dadosLogin);
		}
		#endregion
	}
}
