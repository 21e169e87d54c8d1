namespace JWCOMAPILib
{
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The coclass interface: the default interface and the event interface together, with
    /// JwComApiClass as the class that creating it makes.
    /// </summary>
    [ComImport()]
    [Guid("A3C00398-A936-11D3-BB28-006008C24E95")]
    [CoClass(typeof(JwComApiClass))]
    public interface JwComApi : _DJwComApi, _DJwComApiEvents_Event
    {
    }
}
