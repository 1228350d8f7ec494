using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicItens
    {
        List<Regiao> BuscarServicosCobraveis();
    }
}
