// Stand-in for the REGISTER request of the commercial SIP library (Independentsoft.Sip.Methods).
namespace Independentsoft.Sip.Methods
{
    /// <summary>A REGISTER request; SipClient.SendRequest writes and sends it.</summary>
    public class Register : Request
    {
        public Register()
        {
            Method = SipMethod.Register;
        }
    }
}
