namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class SalvarIluminacaoPublicaDTO
    {
        public long? CodigoUc { get; set; }
    }
}
