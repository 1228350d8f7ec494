/*
 * Adds FaturaAnterior, typed as plain DadosFaturaDTO, to an itemised invoice detail.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class RetDadosDetalheFaturaCarrosselDTO : RetDadosDetalheFatura
    {
        public DadosFaturaDTO FaturaAnterior { get; set; }
    }
}
