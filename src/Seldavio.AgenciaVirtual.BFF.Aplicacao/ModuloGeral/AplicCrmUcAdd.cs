/*
 * Links an extra UC to the caller after checking that the UC belongs to the given CPF/CNPJ. The
 * check compares against the inscricao sent in the DTO. The stored row uses the Inscricao from the
 * caller's data instead, and it is saved immediately.
 */
using System;
using System.Linq;
using Seldavio.AgenciaVirtual.BFF.Dominio.ModuloGeral;
using Seldavio.AgenciaVirtual.BFF.Infra;

namespace Seldavio.AgenciaVirtual.BFF.Aplicacao.ModuloGeral
{
    public class AplicCrmUcAdd : IAplicCrmUcAdd
    {
        private readonly AgenciaVirtualContexto _contexto;

        public AplicCrmUcAdd(AgenciaVirtualContexto contexto)
        {
            _contexto = contexto;
        }

        public void AdicionarUcAdd(AdicionarUcAdd dto)
        {
            if (!ValidaInscricaoUc(dto.Inscricao, dto.CodigoUc))
            {
                throw new Exception("A UC informada não pertence a este CPF/CNPJ.");
            }

            _contexto.UcAdicionada.Add(new UcAdicionada { Inscricao = DadosTokenHelper.Dados().Inscricao, CodigoUc = dto.CodigoUc });
            _contexto.SaveChanges();
        }

        public bool ValidaInscricaoUc(string inscricao, long codigoUc)
        {
            // The inscricao is reduced to its digits first, so formatted and unformatted numbers
            // match the same owner.
            return _contexto.UcsDoTitular(Documento.SomenteDigitos(inscricao)).Any(u => u.Codigo == codigoUc);
        }
    }
}
