/*
 * A complaint request, the only contact-us type here that names a consumer unit.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class CriarReclamacaoDTO : CriarFaleConoscoDTO
    {
        public long CodigoUc { get; set; }
    }
}
