/*
 * Links an Inscricao string to a Uc code, with its own Id.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class UcAdicionada
    {
        public int Id { get; set; }
        public string Inscricao { get; set; }
        public long CodigoUc { get; set; }
    }
}
