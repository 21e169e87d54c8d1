/*
 * Parameterless handler type for Alarm; ComVisible(false) keeps it hidden from COM.
 */
namespace JWCOMAPILib
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    [ComVisible(false)]
    public delegate void _DJwComApiEvents_AlarmEventHandler();
}
