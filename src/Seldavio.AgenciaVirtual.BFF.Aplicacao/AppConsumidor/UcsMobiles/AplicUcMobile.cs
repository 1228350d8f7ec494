using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.AppConsumidor.UcsMobiles
{
    public class AplicUcMobile : IAplicUcMobile
    {
        private readonly AgenciaVirtualContexto _contexto;
        private readonly IAplicServicos _aplicServicos;
        private readonly EnvioEmail _envioEmail;

        public AplicUcMobile(AgenciaVirtualContexto contexto, IAplicServicos aplicServicos, EnvioEmail envioEmail)
        {
            _contexto = contexto;
            _aplicServicos = aplicServicos;
            _envioEmail = envioEmail;
        }

        public RetDashBoardUcLogadaDTO RecuperarDashBoardUcLogada(long codigoUc)
        {
            var dashboard = _contexto.DadosUcConsumidor<RetDashBoardUcLogadaDTO>(codigoUc);
            dashboard.FaturasEmAberto = _contexto.DadosFaturasEmAberto(codigoUc);
            dashboard.Consumo = _contexto.InfoConsumo(codigoUc, 12);
            dashboard.ServicosEmAberto = _contexto.Atendimento.Where(a => a.CodigoUc == codigoUc).Abertos().ComoServicos(_contexto).ToList();
            return dashboard;
        }

        public bool TrocarTelefoneMobile(TrocarFoneDTO dto)
        {
            return AlterarConsumidor(dto.CodigoUc, c => c.Telefone = Documento.SomenteDigitos(dto.Telefone));
        }

        public bool TrocarEmailMobile(TrocarEmailDTO dto)
        {
            return AlterarConsumidor(dto.CodigoUc, c => c.Email = dto.Email);
        }

        public bool EnviarEmailMobile(EnvioEmailDTO dto)
        {
            _envioEmail.Enviar(dto.Email, dto.Assunto, dto.Mensagem);
            return true;
        }

        public RetSalvarAutoLeituraDTO SalvarAutoLeituraMobile(SalvarAutoLeituraMobileDTO dto)
        {
            var foto = dto.Foto == null ? null : new FormFile(new MemoryStream(dto.Foto), 0, dto.Foto.Length, "Foto", "foto.jpg") { Headers = new HeaderDictionary() };

            return _aplicServicos.SalvarAutoLeitura(new SalvarAutoLeituraDTO { CodigoUc = dto.CodigoUc, Leitura = dto.Leitura, Foto = foto });
        }

        public RetSalvarIluminacaoPublicaDTO SalvarIluminacaoPublicaMobile(SalvarIluminacaoPublicaMobile dto)
        {
            return _aplicServicos.SalvarIluminacaoPublica(dto);
        }

        private bool AlterarConsumidor(long codigoUc, Action<Consumidor> alteracao)
        {
            alteracao(_contexto.DadosUcConsumidor<DadosUcConsumidor>(codigoUc).Consumidor);
            _contexto.SaveChanges();
            return true;
        }
    }
}
