/*
 * Contract for user operations. Four authentication entry points return TokenDTO, and
 * AutenticarSocial is the only asynchronous one. Registration, email verification, password reset,
 * email change and privacy-policy acceptance are separate methods, most of which take a dedicated
 * DTO.
 */
using System;
using System.Threading.Tasks;

namespace Seldavio.AgenciaVirtual.BFF.Dominio
{
    public interface IAplicUsuarios
    {
        TokenDTO Autenticar(AutenticarDTO dto);
        Task<TokenDTO> AutenticarSocial(AutenticarSocialDTO dto);
        TokenDTO AutenticarChatBot(AutenticarChatBotDTO dto);
        /// <summary>
        /// Takes the same AutenticarDTO as Autenticar, so any difference between the two lies
        /// inside the implementation.
        /// </summary>
        TokenDTO AutenticarApp(AutenticarDTO dto);
        RetAutenticarDTO CriarUsuario(InserirUsuarioDTO dto);
        RetUsuarioDTO RecuperarUsuario(Guid idUsuario);
        void VerificacaoEmail(VerificacaoEmailDTO dto);
        void AlteracaoCadastral(AlteracaoCadastralDTO dto);
        void RedefinirSenha(RedefinirSenhaDTO dto);
        void ValidarTokenEmail(TokenEVerificacaoDTO dto);
        void LiberarAutenticacao(TokenVerificacaoDTO dto);
        /// <summary>
        /// Takes a single string named emailInscricao and returns a string.
        /// </summary>
        string RecuperarAceitePoliticaPrivacidade(string emailInscricao);
        void AceitarPoliticaPrivacidade(AceitarPoliticaPrivacidadeDTO dto);
        void AlterarEmail(AlterarEmailDTO dto);
        bool ExisteConsumidorPorInscricao(string inscricao);
        string ValidarCodigoRedefinicaoSenha(ValidarCodigoRedefinicaoSenhaDTO dto);
        void ValidarUsuarioLogadoPorEmail(string email);
        string BuscarInscricaoUsuario();
    }
}
