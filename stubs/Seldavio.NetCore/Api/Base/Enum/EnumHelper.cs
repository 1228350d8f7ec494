// Stand-in for the maker's framework package (Seldavio.NetCore): lists the enums of an assembly by reflection.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Seldavio.NetCore.Api.Base.Enum
{
    public class RetornoEnumDTO
    {
        public string Nome { get; set; }
        public List<ItemEnumDTO> Itens { get; set; }
    }

    public class ItemEnumDTO
    {
        public string Text { get; set; }
        public int Value { get; set; }
    }

    public static class EnumHelper
    {
        public static List<RetornoEnumDTO> RecuperarTodos(string nomeAssembly, string prefixo, string[] namespaces)
        {
            return Assembly.Load(nomeAssembly).GetTypes()
                .Where(t => t.IsEnum && namespaces.Contains(t.Namespace) && t.Name.StartsWith(prefixo ?? ""))
                .Select(t => new RetornoEnumDTO
                {
                    Nome = t.Name,
                    Itens = t.GetFields(BindingFlags.Public | BindingFlags.Static)
                        .Select(f => new ItemEnumDTO
                        {
                            Text = f.GetCustomAttribute<DescriptionAttribute>()?.Description ?? f.Name,
                            Value = Convert.ToInt32(f.GetValue(null))
                        })
                        .ToList()
                })
                .ToList();
        }
    }
}
