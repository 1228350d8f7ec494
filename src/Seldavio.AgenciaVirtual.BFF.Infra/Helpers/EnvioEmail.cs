/*
 * Sends one plain message per call over SMTP, with host, port and sender from the Smtp
 * configuration section. It creates a new client for each send and disposes it afterwards.
 */
using System.Net.Mail;
using Microsoft.Extensions.Configuration;

namespace Seldavio.AgenciaVirtual.BFF.Infra
{
    public class EnvioEmail
    {
        private readonly IConfiguration _configuracao;

        public EnvioEmail(IConfiguration configuracao)
        {
            _configuracao = configuracao;
        }

        public void Enviar(string para, string assunto, string corpo)
        {
            // A missing or non-numeric Smtp:Porta makes int.Parse throw before anything is sent;
            // Send blocks until the server accepts the message or an exception is thrown.
            using var cliente = new SmtpClient(_configuracao["Smtp:Host"], int.Parse(_configuracao["Smtp:Porta"]));
            using var mensagem = new MailMessage(_configuracao["Smtp:Remetente"], para, assunto, corpo);
            cliente.Send(mensagem);
        }
    }
}
