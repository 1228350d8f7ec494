namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class InformarFaltaEnergiaDTO
    {
        public long CodigoUc { get; set; }
    }
}
