/*
 * Builds the message from code and text, then records the error code.
 */
using System;

namespace BRARERIX.Imaging
{
    public partial class ICException
    {
        private ICException( ErrorCodes e, string specificText, Exception inner ) :
            base( CreateErrorDescString( e, specificText ), inner )
        {
            _errorCode = e;
        }
    }
}
