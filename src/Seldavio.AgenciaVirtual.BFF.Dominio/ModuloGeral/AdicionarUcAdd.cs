/*
 * Input pairing an Inscricao with a Uc code for IAplicCrmUcAdd.AdicionarUcAdd.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class AdicionarUcAdd
    {
        public string Inscricao { get; set; }
        public long CodigoUc { get; set; }
    }
}
