/*
 * Request pairing a Uc code with a DateOnly period; it is the input of InformativoMicrogeracao.
 */
using System;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class InformativoMicrogeracaoDTO
    {
        public long CodigoUc { get; set; }
        public DateOnly Periodo { get; set; }
    }
}
