/*
 * Empty subclass that reuses all UcTrMicrogeracao members.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class DadosRecuperarNovoUcTrMicrogerecaoDTO : UcTrMicrogeracao
    {
    }
}
