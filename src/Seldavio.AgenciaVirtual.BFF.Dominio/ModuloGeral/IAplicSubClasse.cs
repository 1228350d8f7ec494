/*
 * Declares the lookup that returns SubClasse rows matching a CarregarInformacoesSubClasse request.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicSubClasse
    {
        List<SubClasse> BuscarSubClasse(CarregarInformacoesSubClasse dto);
    }
}
