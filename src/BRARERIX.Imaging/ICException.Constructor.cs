using System;

namespace BRARERIX.Imaging
{
    public partial class ICException
    {
        private ICException( ErrorCodes e, string param0, Exception inner ) :
            base( CreateErrorDescString( e, param0 ), inner )
        {
            _errorCode = e;
        }
    }
}
