/*
 * Reduces text to its digits and checks whether an 11- or 14-digit inscription passes two mod-11
 * check digits.
 */
using System.Linq;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao
{
    public static class Documento
    {
        public static string SomenteDigitos(string texto)
        {
            return new string((texto ?? "").Where(char.IsDigit).ToArray());
        }

        public static bool InscricaoValida(string inscricao)
        {
            var digitos = SomenteDigitos(inscricao);

            // Other lengths, and strings made of one repeated digit, are rejected before any
            // arithmetic.
            if ((digitos.Length != 11 && digitos.Length != 14) || digitos.Distinct().Count() == 1)
            {
                return false;
            }

            var pesos = digitos.Length == 11
                ? new[] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 }
                : new[] { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            // The first check digit uses the weights without their first entry, over one fewer
            // digit; the second uses all the weights.
            return DigitoConfere(digitos, pesos.Skip(1).ToArray(), digitos.Length - 2)
                && DigitoConfere(digitos, pesos, digitos.Length - 1);
        }

        private static bool DigitoConfere(string digitos, int[] pesos, int posicao)
        {
            var soma = pesos.Select((peso, i) => peso * (digitos[i] - '0')).Sum();
            var resto = soma % 11;
            // A weighted sum of 100 leaves remainder 1, so the expected digit is 0; a sum of 101
            // leaves 2, giving 9.
            var digito = resto < 2 ? 0 : 11 - resto;
            return digitos[posicao] - '0' == digito;
        }
    }
}
