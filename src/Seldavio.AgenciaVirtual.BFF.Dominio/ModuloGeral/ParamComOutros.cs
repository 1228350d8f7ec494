/*
 * A single parameter row keyed by Id. It holds link strings for the privacy policy, bill
 * explanation, four social networks and a payment page, read through the ParamComOutros DbSet.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral
{
    public class ParamComOutros
    {
        public int Id { get; set; }
        public string UrlPoliticaPrivacidade { get; set; }
        public string UrlEntendaSuaConta { get; set; }
        public string UrlFacebook { get; set; }
        public string UrlInstagram { get; set; }
        public string UrlYoutube { get; set; }
        public string UrlLinkedin { get; set; }
        public string UrlPagtoFlexpag { get; set; }
    }
}
