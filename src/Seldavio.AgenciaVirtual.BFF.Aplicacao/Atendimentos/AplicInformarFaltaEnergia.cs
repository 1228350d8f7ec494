/*
 * Records power-outage attendances either for a known UC or for an address without one, and
 * returns the protocol from RegistrarAtendimento. The data method reuses IAplicConsumidor to hand
 * back the consumer and its UCs.
 */
using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.Atendimentos
{
    public class AplicInformarFaltaEnergia : IAplicInformarFaltaEnergia
    {
        private readonly AgenciaVirtualContexto _contexto;
        private readonly IAplicConsumidor _aplicConsumidor;

        public AplicInformarFaltaEnergia(AgenciaVirtualContexto contexto, IAplicConsumidor aplicConsumidor)
        {
            _contexto = contexto;
            _aplicConsumidor = aplicConsumidor;
        }

        public RetDadosInformarFaltaEnergiaDTO DadosInformarFaltaEnergia()
        {
            var informacoes = _aplicConsumidor.BuscarInformacoesConsumidor();

            return new RetDadosInformarFaltaEnergiaDTO { Consumidor = informacoes.Consumidor, Ucs = informacoes.Ucs };
        }

        public int InformarFaltaEnergia(InformarFaltaEnergiaDTO dto)
        {
            // Telefone and Observacao are stored as given, and the consumer is filled from the
            // token during registration.
            return _contexto.RegistrarAtendimento(CodigoTipoServico.FaltaEnergia, dto.CodigoUc, dto.Telefone, dto.Observacao);
        }

        public int InformarFaltaEnergiaSemUc(InformarFaltaEnergiaSemUcDTO dto)
        {
            // Município and rua are the only required address fields; bairro, number and
            // complement are not checked.
            if (dto.CodigoMunicipio == null || dto.CodigoRua == null)
            {
                throw new Exception("Informe o endereço sem energia.");
            }

            return _contexto.RegistrarAtendimento(dto.ComoAtendimento(CodigoTipoServico.FaltaEnergia));
        }
    }
}
