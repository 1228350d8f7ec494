/*
 * An irregularity report made of the shared contact and address fields plus an Inscricao string.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class GerarDenunciaIrregularidadeDTO : AtendimentoComEnderecoDTO
    {
        public string Inscricao { get; set; }
    }
}
