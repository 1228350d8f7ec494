/*
 * Match entry that pairs a Uc code with its consumer code, name and Inscricao.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.ChatBot
{
    public class DadosRecuperaUcFone
    {
        public long CodigoUc { get; set; }
        public int CodigoConsumidor { get; set; }
        public string Nome { get; set; }
        public string Inscricao { get; set; }
    }
}
