/*
 * Declares an empty class with no fields or methods.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral.Nacionalidades
{
    public class RetNacionalidades
    {
    }
}
