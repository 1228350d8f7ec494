namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class ParamComOutros
    {
        public int Id { get; set; }
        public string UrlPoliticaPrivacidade { get; set; }
    }
}
