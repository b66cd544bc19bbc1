/*
 * Delegate type behind CMqSIP's DisplayCaller event, given the caller's SIP address as text.
 */
namespace Vector.Networks.MqSIPComponent
{
    public delegate void MyEventHandler(string strCaller);
}
