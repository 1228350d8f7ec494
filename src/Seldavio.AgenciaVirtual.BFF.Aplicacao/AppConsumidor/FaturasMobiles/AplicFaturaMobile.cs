using System;
using Microsoft.Extensions.Configuration;
using Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.FaturasMobiles.DTO;
using Seldavio.AgenciaVirtual.BFF.Dominio.Infra;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.FaturasMobiles
{
    public class AplicFaturaMobile : IAplicFaturaMobile
    {
        private readonly AgenciaVirtualContexto _contexto;
        private readonly IConfiguration _configuracao;
        private readonly IAplicImprimirFaturas _aplicImprimirFaturas;

        public AplicFaturaMobile(AgenciaVirtualContexto contexto, IConfiguration configuracao, IAplicImprimirFaturas aplicImprimirFaturas)
        {
            _contexto = contexto;
            _configuracao = configuracao;
            _aplicImprimirFaturas = aplicImprimirFaturas;
        }

        public RetCodigoDeBarraMobileDTO RecuperarCodigoDeBarraMobile(Enum tipoFatura, int codigoFatura, int? codigoSequencial)
        {
            if (!Enum.IsDefined(tipoFatura.GetType(), tipoFatura))
            {
                throw new Exception("Tipo de débito inválido.");
            }

            return _contexto.FaturaDeCodigo(codigoFatura).Primeira<RetCodigoDeBarraMobileDTO>();
        }

        public byte[] RecuperarPdfFaturaMobile(long codigoUc, int codigoFatura)
        {
            return AgenciaVirtualBffHelper.ConverteLinkPdfEmBytes(_aplicImprimirFaturas.PdfFatura(codigoUc, codigoFatura));
        }

        public byte[] RecuperarPdfBarraMobile(long codigoUc, int codigoFatura)
        {
            _aplicImprimirFaturas.PdfFatura(codigoUc, codigoFatura);
            return AgenciaVirtualBffHelper.ConverteLinkPdfEmBytes(_configuracao.LinkPdfFatura(codigoUc, codigoFatura, "CodigoBarrasFatura"));
        }
    }
}
