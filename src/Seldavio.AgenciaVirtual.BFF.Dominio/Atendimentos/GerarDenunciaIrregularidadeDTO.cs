namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class GerarDenunciaIrregularidadeDTO
    {
        public string Inscricao { get; set; }
    }
}
