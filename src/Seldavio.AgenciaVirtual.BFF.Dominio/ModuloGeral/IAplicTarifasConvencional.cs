namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicTarifasConvencional
    {
        RetTarifasBandeira BuscarTarifasBandeiras(long codigoUc);
    }
}
