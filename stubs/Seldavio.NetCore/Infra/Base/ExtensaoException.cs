// Stand-in for the maker's framework package (Seldavio.NetCore): the message of an error for the user.
using System;

namespace Seldavio.NetCore.Infra.Base
{
    public static class ExtensaoException
    {
        public static string uTratar(this Exception erro)
        {
            return erro.GetBaseException().Message.Trim();
        }
    }
}
