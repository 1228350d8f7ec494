using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.FaturasMobiles.DTO
{
    public class RetCodigoDeBarraMobileDTO : DadosFaturaDTO
    {
    }
}
