using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.Infra.IntegracaoSeldavioGeral;

namespace Seldavio.AgenciaVirtual.BFF.Api.Utilities
{
    public static class RegistroAplicacoes
    {
        public static IServiceCollection AddAplicacoes(this IServiceCollection servicos)
        {
            // Nested and compiler-generated classes are included too, whenever their names begin
            // with Aplic.
            var classes = typeof(ISeldavioGeralHelper).Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && t.Name.StartsWith("Aplic"));

            foreach (var classe in classes)
            {
                // Example: class AplicTarifas is registered for IAplicTarifas only, and any
                // interface with another name is skipped, so a class whose interface is named
                // differently gets no registration.
                foreach (var interfaceAplic in classe.GetInterfaces().Where(i => i.Name == "I" + classe.Name))
                {
                    servicos.AddScoped(interfaceAplic, classe);
                }
            }

            return servicos.AddScoped<ISeldavioGeralHelper, SeldavioGeralHelper>();
        }
    }
}
