using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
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
        ServiceHost host;
        readonly BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };

        public Service()
        {
            // Opening the host leaves an ambient transaction on the opening thread under Mono, which
            // the tests' own SQL would then enlist in: the host opens on a thread of its own.
            var open = new System.Threading.Thread(() => host = Host.Program.Open());
            open.Start();
            open.Join();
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

        /// <summary>Runs SQL on the service's database, as the service's own DataContext sends it.</summary>
        public void Sql(string sql, params object[] args)
        {
            using (var db = new DBDataContext())
                db.ExecuteCommand(sql, args);
        }

        /// <summary>A byte[] result read back: a gzipped BinaryFormatter DataTable.</summary>
        public static DataTable Table(byte[] bytes)
        {
            using (var zip = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress))
                return (DataTable)new BinaryFormatter().Deserialize(zip);
        }

        /// <summary>The next free id of a table's key column.</summary>
        public static int NextId(string table, string key)
        {
            using (var db = new DBDataContext())
                return db.ExecuteQuery<int>("SELECT coalesce(max(" + key + "), 0) + 1 FROM dbo." + table).Single();
        }

        public void Dispose()
        {
            host.Close();
        }
    }

    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<Service> { }
}
