/*
 * A rateio change: a Uc code plus MicrogeracaoRateio entries, saved through
 * SalvarTrocaMicrogeracao.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class UcTrMicrogeracao
    {
        public long CodigoUc { get; set; }
        public List<MicrogeracaoRateio> Rateio { get; set; }
    }
}
