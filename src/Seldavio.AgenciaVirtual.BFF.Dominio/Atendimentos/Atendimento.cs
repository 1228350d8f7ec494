/*
 * The service call record shared by every request type. CodigoTipoServico holds one of the
 * CodigoTipoServico constants, and the other fields are filled as each request requires.
 */
using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.Enums;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class Atendimento
    {
        public int Id { get; set; }
        /// <summary>
        /// Both fields are nullable, so a call may point to a unit, a consumer, or neither, as
        /// address-only requests do.
        /// </summary>
        public long? CodigoUc { get; set; }
        public int? CodigoConsumidor { get; set; }
        public int CodigoTipoServico { get; set; }
        public DateTime DataAbertura { get; set; }
        public SituacaoAtendimento Situacao { get; set; }
        public string Observacao { get; set; }
        public string Nome { get; set; }
        public string Telefone { get; set; }
        public string Email { get; set; }
        public int? CodigoMunicipio { get; set; }
        public int? CodigoBairro { get; set; }
        public int? CodigoRua { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        /// <summary>
        /// The Id of another Atendimento. It has the same type as the atendimentoPai parameter of
        /// IAplicServicos.RecuperarAtendimentosFilho.
        /// </summary>
        public int? AtendimentoPai { get; set; }
        public DateTime? DataOcorrencia { get; set; }
        public int? DiaVencimento { get; set; }
        public string Resultado { get; set; }
        public DateTime? DataConclusao { get; set; }
    }
}
