using System;
using Syteto.PocketAgency.Contract.Assertions;
using Syteto.PocketAgency.Contract.Exceptions;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Core
{
	/// <summary>
	/// Turns the result code a back-end attendance carries into a specific exception; codes that
	/// only mark an average-consumption or debts condition pass through.
	/// </summary>
	public class AttendanceAssertion<T> : IAssertion<T> where T : Attendance
	{
		public virtual void Assert(T entity)
		{
			// A missing or zero code means success, so nothing is checked.
			if (!entity.Code.HasValue || entity.Code == 0) return;

			var protocolo = entity.Protocol;

			// Several codes share one exception (3 and 4, 1 and 23, 22 and 25), so the caller
			// cannot tell them apart.
			switch (entity.Code)
			{
				case 1://Pre-tratativa
					throw new PendingInstallationException(protocolo);
				case 2://Atributos inválidos para o método: Instalação inválida]
					throw new AggregateException(new ArgumentException("Argument is invalid.", "InstallationNumber"));
				case 3://Instalação não encontrada
					throw new ClientWithoutContractException(protocolo);
				case 4: //Cliente sem contrato.
					throw new ClientWithoutContractException(protocolo);
				case 5://Não é baixa tensão
					throw new NotLowVoltageException(protocolo);
				case 6://Instalação globalizada
					throw new GlobalizedBillException(protocolo);
				// These codes return normally with the entity left unchanged; callers must read
				// Code themselves to tell them from success.
				case 7: //Consumo médio: Deixei o consumo médio, pois esse erro já foi tratado na interface.
				case 10: //Sem acessos para contabilizar media    <--- Debts
				case 13://Não é possível obter o consumo médio.
				case 14://Consumo inválido.
				case 18://Não é possível obter o consumo médio devido a devoluções
				case 21://Sem acessos para contabilizar media de devolução   <--- Debts
				case 103://Cliente que tenha 5kw instalados ou mais
				case 104://Não é possível calcular a média
					return;
				case 8://Atendimento incompatível.
					throw new IncompatibleAverageConsumptionException(protocolo);
				case 9://Já existe atendimento.
					throw new AttendanceInProgressException(protocolo);
				case 11://Consulta: Sistema indisponível.
				case 12://Consulta: Transação não encontrada.
					// Carries no protocol, unlike the other mapped exceptions.
					throw new ServiceUnavailableException();
				case 15://Debitos de Iluminação pública
					throw new NightRateException(protocolo);
				case 16:
					throw new LacksMeterInstalledException(protocolo);
				case 17://Não é possível gerar a 2ª viazdade devido a manutenção programada.
					throw new ScheduledMaintenanceException(protocolo);
				case 19://Alteração da data de vencimento inferior a 30 dias
					throw new DueDateRecentlyChangedException(protocolo);
				case 20://O cliente não possui e-mail vigente
					throw new NoEmailAvailableException(protocolo);
				case 22://Data para fatura do arquivo de vendas menor que a data de medição da fatura original
					throw new InvalidDateException(protocolo);
				case 23://Faturas Emitidas para conta presumida
					throw new PendingInstallationException(protocolo);
				case 24://Atendimento duplicado (segunda via notificacao)
					throw new BillAlreadyNotifiedException(protocolo);
				case 25://Faturas emitidas com DueDate inválida.
					throw new InvalidDateException(protocolo);
				case 101:
					throw new OutdatedClientException();
                case 102:
					throw new ReadingAlreadyInvoiced(protocolo);
                case 105:
					throw new CutOffForRepairAlreadyRequested(protocolo); 
                case 412:
				{
					// Wrapped in AggregateException with a parameter name, matching the shape the
					// field validators throw.
					throw new AggregateException(
						new ArgumentException("Argument is invalid.", "ConfirmationCodeInvalid"));
				}
			}

			// Any code not listed ends here, so a new back-end code fails loudly until it is
			// mapped.
			throw new Exception(string.Format("{0}.Assert: Error code {1} not mapped", entity.GetType().Name, entity.Code));
		}
	}
}
