namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class InformarNiveisDeTensaoDTO
    {
        public long CodigoUc { get; set; }
    }
}
