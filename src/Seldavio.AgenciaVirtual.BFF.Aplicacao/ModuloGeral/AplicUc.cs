using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicUc : IAplicUc
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicUc(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public DadosUcConsumidor BuscarProprietarioUC(long codigoUc)
        {
            return _contexto.DadosUcConsumidor<DadosUcConsumidor>(codigoUc);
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
