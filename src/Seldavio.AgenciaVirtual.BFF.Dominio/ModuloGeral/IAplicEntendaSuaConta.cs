/*
 * Single parameterless method that returns a string.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public interface IAplicEntendaSuaConta
    {
        string RecuperarUrlEntendaSuaConta();
    }
}
