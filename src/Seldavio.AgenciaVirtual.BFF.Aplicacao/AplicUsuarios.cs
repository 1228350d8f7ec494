using System;
using System.Threading.Tasks;
using Seldavio.AgenciaVirtual.BFF.Dominio;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao
{
    public class AplicUsuarios : IAplicUsuarios
    {
        public TokenDTO Autenticar(AutenticarDTO dto)
        {
            throw new NotImplementedException();
        }

        public Task<TokenDTO> AutenticarSocial(AutenticarSocialDTO dto)
        {
            throw new NotImplementedException();
        }

        public TokenDTO AutenticarChatBot(AutenticarChatBotDTO dto)
        {
            throw new NotImplementedException();
        }

        public TokenDTO AutenticarApp(AutenticarDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetAutenticarDTO CriarUsuario(InserirUsuarioDTO dto)
        {
            throw new NotImplementedException();
        }

        public RetUsuarioDTO RecuperarUsuario(Guid idUsuario)
        {
            throw new NotImplementedException();
        }

        public void VerificacaoEmail(VerificacaoEmailDTO dto)
        {
            throw new NotImplementedException();
        }

        public void AlteracaoCadastral(AlteracaoCadastralDTO dto)
        {
            throw new NotImplementedException();
        }

        public void RedefinirSenha(RedefinirSenhaDTO dto)
        {
            throw new NotImplementedException();
        }

        public void ValidarTokenEmail(TokenEVerificacaoDTO dto)
        {
            throw new NotImplementedException();
        }

        public void LiberarAutenticacao(TokenVerificacaoDTO dto)
        {
            throw new NotImplementedException();
        }

        public string RecuperarAceitePoliticaPrivacidade(string emailInscricao)
        {
            throw new NotImplementedException();
        }

        public void AceitarPoliticaPrivacidade(AceitarPoliticaPrivacidadeDTO dto)
        {
            throw new NotImplementedException();
        }

        public void AlterarEmail(AlterarEmailDTO dto)
        {
            throw new NotImplementedException();
        }

        public bool ExisteConsumidorPorInscricao(string inscricao)
        {
            throw new NotImplementedException();
        }

        public string ValidarCodigoRedefinicaoSenha(ValidarCodigoRedefinicaoSenhaDTO dto)
        {
            throw new NotImplementedException();
        }

        public void ValidarUsuarioLogadoPorEmail(string email)
        {
            throw new NotImplementedException();
        }

        public string BuscarInscricaoUsuario()
        {
            throw new NotImplementedException();
        }
    }
}
