using System;
using System.ServiceModel;
using System.Threading;

namespace NorroRel.Host
{
    /// <summary>
    /// Does IIS's part for NorroRel.svc: hosts the service from App.config until stopped.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Opens the service. Mono's ServiceHost does not apply IServiceBehavior attributes other
        /// than ServiceBehaviorAttribute, so SvcBehavior is added here when it is not there yet.
        /// </summary>
        public static ServiceHost Open()
        {
            ServiceHost host = new ServiceHost(typeof(global::NorroRel.NorroRel));
            if (host.Description.Behaviors.Find<SvcBehavior>() == null)
                host.Description.Behaviors.Add(new SvcBehavior());
            host.Open();
            return host;
        }

        public static void Main()
        {
            ServiceHost host = Open();
            foreach (var endpoint in host.Description.Endpoints)
                Console.WriteLine("NorroRel listening on " + endpoint.Address.Uri);
            new ManualResetEvent(false).WaitOne();
        }
    }
}
