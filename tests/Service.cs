using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Transactions;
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
        readonly BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };

        public Service()
        {
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
        }

        /// <summary>A session of the seeded first user.</summary>
        public string SignIn()
        {
            return Call(null, c => c.CreateToken("admin", "admin"));
        }

        public T Call<T>(string session, Func<IPCFS, T> call)
        {
            // Mono's channel takes its factory down with it, so each call has its own.
            var factory = new ChannelFactory<IPCFS>(binding, host.Description.Endpoints[0].Address);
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
                factory.Abort();
            }
        }

        public void Call(string session, Action<IPCFS> call)
        {
            Call<object>(session, c => { call(c); return null; });
        }

        /// <summary>
        /// Runs SQL on the service's database, as the service's own DataContext sends it. The
        /// test runner's thread carries an ambient transaction under Mono, which is suppressed so
        /// that the change is committed.
        /// </summary>
        public void Sql(string sql, params object[] args)
        {
            using (new TransactionScope(TransactionScopeOption.Suppress))
            using (var db = new DBDataContext())
                db.ExecuteCommand(sql, args);
        }

        public void Dispose()
        {
            host.Abort();
        }
    }

    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<Service> { }
}
