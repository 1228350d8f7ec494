/*
 * The contract for power-outage reports, both with and without a unit. Each report method returns
 * an int, and a separate method loads form data.
 */
namespace Seldavio.AgenciaVirtual.BFF.Dominio.Atendimentos
{
    public interface IAplicInformarFaltaEnergia
    {
        RetDadosInformarFaltaEnergiaDTO DadosInformarFaltaEnergia();
        int InformarFaltaEnergia(InformarFaltaEnergiaDTO dto);
        int InformarFaltaEnergiaSemUc(InformarFaltaEnergiaSemUcDTO dto);
    }
}
