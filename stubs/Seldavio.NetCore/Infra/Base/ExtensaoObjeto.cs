// Stand-in for the maker's framework package (Seldavio.NetCore): trims the string properties of a DTO.
using System.Linq;

namespace Seldavio.NetCore.Infra.Base
{
    public static class ExtensaoObjeto
    {
        public static void TratativaStringProperties<T>(this T objeto)
        {
            if (objeto == null)
            {
                return;
            }

            foreach (var propriedade in objeto.GetType().GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanRead && p.CanWrite))
            {
                var valor = (string)propriedade.GetValue(objeto);
                propriedade.SetValue(objeto, valor?.Trim());
            }
        }
    }
}
