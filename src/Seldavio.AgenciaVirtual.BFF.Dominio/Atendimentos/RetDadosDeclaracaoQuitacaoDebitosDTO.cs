/*
 * Form data for the debt-clearance declaration: the unit's consumer data plus a list of years of
 * the same int type as DeclaracaoQuitacaoDebitosDTO.Ano.
 */
using System.Collections.Generic;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RetDadosDeclaracaoQuitacaoDebitosDTO : DadosUcConsumidor
    {
        public List<int> Anos { get; set; }
    }
}
