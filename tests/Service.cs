using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Xunit;

namespace NorroRel.Tests
{
    /// <summary>
    /// The service as a client meets it: the host opened by its own code, and calls through a
    /// ChannelFactory over basicHttpBinding with the session key in the SessionHeader HTTP header.
    /// </summary>
    public class Service : IDisposable
    {
        readonly ServiceHost host = Host.Program.Open();
        readonly ChannelFactory<IPCFS> factory;

        public Service()
        {
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            factory = new ChannelFactory<IPCFS>(binding, host.Description.Endpoints[0].Address);
        }

        /// <summary>A session of the seeded first user.</summary>
        public string SignIn()
        {
            return Call(null, c => c.CreateToken("admin", "admin"));
        }

        public T Call<T>(string session, Func<IPCFS, T> call)
        {
            IPCFS channel = factory.CreateChannel();
            try
            {
                using (new OperationContextScope((IContextChannel)channel))
                {
                    var http = new HttpRequestMessageProperty();
                    if (session != null)
                        http.Headers["SessionHeader"] = session;
                    OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = http;
                    return call(channel);
                }
            }
            finally
            {
                ((IClientChannel)channel).Abort();
            }
        }

        public void Call(string session, Action<IPCFS> call)
        {
            Call<object>(session, c => { call(c); return null; });
        }

        public void Dispose()
        {
            factory.Abort();
            host.Abort();
        }
    }

    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<Service> { }
}
