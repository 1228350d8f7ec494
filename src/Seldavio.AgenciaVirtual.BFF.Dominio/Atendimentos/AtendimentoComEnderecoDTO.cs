/*
 * The contact and address fields shared by requests that locate a place. The Atualizar DTOs,
 * GerarDenunciaIrregularidadeDTO and InformarFaltaEnergiaSemUcDTO derive from it, and all address
 * codes are nullable.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class AtendimentoComEnderecoDTO
    {
        public string Nome { get; set; }
        public string Telefone { get; set; }
        public string Email { get; set; }
        public int? CodigoMunicipio { get; set; }
        public int? CodigoBairro { get; set; }
        public int? CodigoRua { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Observacao { get; set; }
    }
}
