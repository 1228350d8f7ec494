/*
 * Adds an AdicionarUcAdd pair and validates an Inscricao against a Uc code.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicCrmUcAdd
    {
        void AdicionarUcAdd(AdicionarUcAdd dto);
        bool ValidaInscricaoUc(string inscricao, long codigoUc);
    }
}
