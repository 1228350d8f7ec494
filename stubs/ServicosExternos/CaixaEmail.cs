// Stand-in for the mail server: an SMTP sink (netDumbster) that keeps the messages it receives and
// lists them over HTTP (to, subject, body), newest last.
using System.Collections.Concurrent;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using netDumbster.smtp;

namespace ServicosExternos
{
    public static class CaixaEmail
    {
        public static void MapCaixaEmail(this WebApplication app, int portaSmtp)
        {
            var recebidas = new ConcurrentQueue<SmtpMessage>();
            var servidor = SimpleSmtpServer.Start(portaSmtp);
            servidor.MessageReceived += (_, args) => recebidas.Enqueue(args.Message);
            app.Lifetime.ApplicationStopping.Register(servidor.Stop);

            app.MapGet("/emails", (string para) => recebidas
                .Where(e => para == null || e.ToAddresses.Any(a => a.Address == para))
                .Select(e => new
                {
                    para = e.ToAddresses.Select(a => a.Address),
                    assunto = e.Subject,
                    corpo = e.MessageParts.FirstOrDefault()?.BodyData
                }));
        }
    }
}
