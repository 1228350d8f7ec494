using System;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.BandeirasTarifariasMensais
{
    public class AplicBandeiraTarifariaMensal : IAplicBandeiraTarifariaMensal
    {
        public string RecuperarBandeiraTarifariaMesAtual()
        {
            throw new NotImplementedException();
        }
    }
}
