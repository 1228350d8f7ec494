/*
 * Extends the inherited Uc and Consumidor pair with an optional decimal Valor, where null differs
 * from zero.
 */
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RetDadosSalvarAfericaoDeMedidorDTO : DadosUcConsumidor
    {
        public decimal? Valor { get; set; }
    }
}
