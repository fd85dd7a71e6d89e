using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace NorroRel
{
    /// <summary>
    /// Gates every call on the session key in the SessionHeader HTTP header. A valid session is
    /// kept alive; any other call, but the sign-in ones that IsValidateUser lets through, is
    /// refused with an access-denied fault.
    /// </summary>
    public class SvcMessageInspector : IDispatchMessageInspector
    {
        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            object prop;
            string sessionKey = null;
            if (request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out prop))
                sessionKey = ((HttpRequestMessageProperty)prop).Headers["SessionHeader"];

            NorroRel svc = new NorroRel();
            if (!svc.IsValidateUser(sessionKey, request.Headers.Action))
                throw new FaultException<MyFaultException>(new MyFaultException { ErrorMessage = "Access denied: no valid session.", AcessDenied = true }, "Access denied");
            if (sessionKey != null)
                svc.RefreshToken(sessionKey);
            return null;
        }

        public void BeforeSendReply(ref Message reply, object correlationState) { }
    }
}
