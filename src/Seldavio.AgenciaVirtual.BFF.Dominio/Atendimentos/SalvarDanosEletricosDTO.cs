/*
 * Input for a damage report with a Uc code, an optional occurrence date, a list of damaged
 * equipment and contact text.
 */
using System;
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class SalvarDanosEletricosDTO
    {
        public long CodigoUc { get; set; }
        /// <summary>
        /// Nullable, so an omitted date binds to null and not to DateTime.MinValue.
        /// </summary>
        public DateTime? DataOcorrencia { get; set; }
        public List<EquipamentoDanificadoDTO> Equipamentos { get; set; }
        public string Telefone { get; set; }
        public string Observacao { get; set; }
    }
}
