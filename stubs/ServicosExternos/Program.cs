// Stand-in program for the outside services that the back end calls and these machines can't reach:
// reCAPTCHA verification, the social sign-in provider, the report server and an SMTP sink.
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using ServicosExternos;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();

app.MapRecaptcha();
app.MapLoginSocial();
app.MapServidorRelatorios();
app.MapCaixaEmail(app.Configuration.GetValue("PortaSmtp", 2525));
app.MapGet("/", () => "ServicosExternos");

app.Run();
