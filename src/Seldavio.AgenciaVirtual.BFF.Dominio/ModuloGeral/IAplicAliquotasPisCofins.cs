namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicAliquotasPisCofins
    {
        RetClasseDTO BuscarAliquotasPisCofins(int? quant);
    }
}
