/*
 * Adds a list of Equipamento entities to the inherited Uc and Consumidor pair.
 */
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RetDadosSalvarDanosEletricosDTO : DadosUcConsumidor
    {
        public List<Equipamento> Equipamentos { get; set; }
    }
}
