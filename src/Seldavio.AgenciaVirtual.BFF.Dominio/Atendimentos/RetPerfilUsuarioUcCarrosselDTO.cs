/*
 * Wraps a list of RetBuscarPerfilUsuarioUcDTO entries under Ucs.
 */
using System.Collections.Generic;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RetPerfilUsuarioUcCarrosselDTO
    {
        public List<RetBuscarPerfilUsuarioUcDTO> Ucs { get; set; }
    }
}
