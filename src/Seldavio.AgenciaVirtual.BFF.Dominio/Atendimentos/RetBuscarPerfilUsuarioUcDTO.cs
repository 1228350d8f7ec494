/*
 * A unit profile result that extends DadosUcConsumidor with text for the municipality,
 * neighbourhood, street, class and subclass.
 */
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class RetBuscarPerfilUsuarioUcDTO : DadosUcConsumidor
    {
        public string Municipio { get; set; }
        public string Bairro { get; set; }
        public string Rua { get; set; }
        public string Classe { get; set; }
        public string SubClasse { get; set; }
    }
}
