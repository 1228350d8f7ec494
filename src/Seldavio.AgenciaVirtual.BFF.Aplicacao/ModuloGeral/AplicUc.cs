using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicUc : IAplicUc
    {
        public DadosUcConsumidor BuscarProprietarioUC(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public bool VerificaTipoMedQh(long codigoUc)
        {
            throw new NotImplementedException();
        }

        public byte[] BuscaAvisosComFaturasAbertas(int codigoConsumidor)
        {
            throw new NotImplementedException();
        }
    }
}
