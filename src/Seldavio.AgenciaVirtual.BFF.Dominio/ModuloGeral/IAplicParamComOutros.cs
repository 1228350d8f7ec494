/*
 * Single parameterless lookup that returns one ParamComOutros.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicParamComOutros
    {
        ParamComOutros BuscarParamComOutros();
    }
}
