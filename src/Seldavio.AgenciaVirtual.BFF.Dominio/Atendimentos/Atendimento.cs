namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class Atendimento
    {
        public int Id { get; set; }
    }
}
