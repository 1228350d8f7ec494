/*
 * Input with a Uc code, a decimal reading and an IFormFile photo, so it binds from multipart form
 * data.
 */
using Microsoft.AspNetCore.Http;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public class SalvarAutoLeituraDTO
    {
        public long CodigoUc { get; set; }
        public decimal Leitura { get; set; }
        public IFormFile Foto { get; set; }
    }
}
