namespace Seldavio.AgenciaVirtual.BFF.Dominio
{
    public class InserirUsuarioDTO
    {
    }
}
