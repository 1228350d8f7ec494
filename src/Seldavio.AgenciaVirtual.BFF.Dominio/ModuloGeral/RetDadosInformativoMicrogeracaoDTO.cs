/*
 * Lists the DateOnly periods that DadosInformativoMicrogeracao returns for a Uc.
 */
using System;
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class RetDadosInformativoMicrogeracaoDTO
    {
        public List<DateOnly> Periodos { get; set; }
    }
}
