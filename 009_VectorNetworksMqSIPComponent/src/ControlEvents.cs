/*
 * Dispatch event interface for COM clients; CMqSIP raises DisplayCaller with the caller's From
 * address once per new incoming INVITE.
 */
using System.Runtime.InteropServices;

namespace Vector.Networks.MqSIPComponent
{
    [GuidAttribute("68BD4E0D-D7BC-4cf6-BEB7-CAB950161E79"),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ControlEvents
    {
        [DispId(1610743809)]
        void DisplayCaller(string strCaller);
    }
}
