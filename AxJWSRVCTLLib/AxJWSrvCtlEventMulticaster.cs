/*
 * Implements the _DJWSrvCtlEvents COM event interface, keeping a reference to the AxJWSrvCtl
 * control it was built for.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace AxJWSRVCTLLib
{
    #region _DJWSrvCtlEvents Event delegates
    /// <summary>
    /// With ClassInterfaceType.None, COM callers see no generated class interface, only the
    /// implemented events interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxJWSrvCtlEventMulticaster : JWSRVCTLLib._DJWSrvCtlEvents
    {

        private AxJWSrvCtl parent;
    
        public AxJWSrvCtlEventMulticaster(AxJWSrvCtl parent)
        {
            this.parent = parent;
        }  
    }
    #endregion _DJWSrvCtlEvents Event delegates
}
