/*
 * Pairs one Uc with a list of TipoServico entries and, unlike its DadosUcConsumidor siblings,
 * carries no Consumidor.
 */
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RetDadosSolicitarOutrosServicosDTO
    {
        public Uc Uc { get; set; }
        public List<TipoServico> Servicos { get; set; }
    }
}
