/*
 * Invoice data from DadosFaturaDTO plus its list of FaturaItem lines.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class RetDadosDetalheFatura : DadosFaturaDTO
    {
        public List<FaturaItem> Itens { get; set; }
    }
}
