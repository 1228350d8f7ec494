namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicCrmUcAdd
    {
        void AdicionarUcAddd(AdicionarUcAdd dto);
        bool ValidaInscricaoUc(string inscricao, long codigoUc);
    }
}
