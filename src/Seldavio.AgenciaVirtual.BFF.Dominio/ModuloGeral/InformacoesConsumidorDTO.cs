/*
 * Groups one Consumidor with a list of Uc records.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class InformacoesConsumidorDTO
    {
        public Consumidor Consumidor { get; set; }
        public List<Uc> Ucs { get; set; }
    }
}
