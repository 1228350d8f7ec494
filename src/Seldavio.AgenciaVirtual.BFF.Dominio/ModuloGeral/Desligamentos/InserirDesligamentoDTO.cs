/*
 * Request with a Uc code, phone, email, observation and uploaded documents.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Http;

namespace Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral.Desligamentos
{
    public class InserirDesligamentoDTO
    {
        public long CodigoUc { get; set; }
        public string Telefone { get; set; }
        public string Email { get; set; }
        public string Observacao { get; set; }
        /// <summary>
        /// A list of IFormFile, so the request must bind from multipart form data.
        /// </summary>
        public List<IFormFile> Documentos { get; set; }
    }
}
