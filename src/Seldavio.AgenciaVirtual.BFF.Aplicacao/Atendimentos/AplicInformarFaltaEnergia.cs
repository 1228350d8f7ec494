using System;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.Atendimentos
{
    public class AplicInformarFaltaEnergia : IAplicInformarFaltaEnergia
    {
        public RetDadosInformarFaltaEnergiaDTO DadosInformarFaltaEnergia()
        {
            throw new NotImplementedException();
        }

        public int InformarFaltaEnergia(InformarFaltaEnergiaDTO dto)
        {
            throw new NotImplementedException();
        }

        public int InformarFaltaEnergiaSemUc(InformarFaltaEnergiaSemUcDTO dto)
        {
            throw new NotImplementedException();
        }
    }
}
