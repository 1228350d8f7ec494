// Stand-in for the report server behind the PDF links: renders a one-page PDF that names the report
// and the parameters of the link.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ServicosExternos
{
    public static class ServidorRelatorios
    {
        public static void MapServidorRelatorios(this WebApplication app)
        {
            app.MapGet("/relatorios/{relatorio}", (string relatorio, HttpRequest request) =>
            {
                var linhas = new List<string> { "Relatorio: " + relatorio };
                linhas.AddRange(request.Query.Select(p => p.Key + " = " + p.Value));
                return Results.File(Pdf(linhas), "application/pdf", relatorio + ".pdf");
            });
        }

        private static string Escapar(string texto)
        {
            var ascii = new string(texto.Normalize(NormalizationForm.FormD).Where(c => c < 128).ToArray());
            return ascii.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
        }

        public static byte[] Pdf(IEnumerable<string> linhas)
        {
            var conteudo = new StringBuilder("BT /F1 12 Tf 50 790 Td 16 TL\n");
            foreach (var linha in linhas)
            {
                conteudo.Append('(').Append(Escapar(linha)).Append(") '\n");
            }
            conteudo.Append("ET");

            var objetos = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                "<< /Length " + conteudo.Length + " >>\nstream\n" + conteudo + "\nendstream"
            };

            var pdf = new StringBuilder("%PDF-1.4\n");
            var posicoes = new List<int>();
            for (var i = 0; i < objetos.Length; i++)
            {
                posicoes.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objetos[i]).Append("\nendobj\n");
            }

            var inicioXref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objetos.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (var posicao in posicoes)
            {
                pdf.Append(posicao.ToString("D10")).Append(" 00000 n \n");
            }
            pdf.Append("trailer\n<< /Size ").Append(objetos.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(inicioXref).Append("\n%%EOF\n");

            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }
}
