/*
 * Attaches SvcMessageInspector to the message handling of every endpoint of a WCF service.
 * SvcBehavior is both an attribute and an IServiceBehavior, so it can be applied to a service
 * class. WCF then calls ApplyDispatchBehavior, which walks the host's channel dispatchers and adds
 * a new inspector to each endpoint. AddBindingParameters and Validate do nothing. JobDetail, a
 * plain holder for container, manifest, airway bill and HAWB numbers, also lives here.
 */
using System;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;

namespace NorroRel
{
    public sealed class SvcBehavior : Attribute, IServiceBehavior
    {
        /// <summary>
        /// Required by IServiceBehavior; no binding parameters are added.
        /// </summary>
        public void AddBindingParameters(ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase, System.Collections.ObjectModel.Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters) { }
        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase)
        {
            // ChannelDispatchers holds ChannelDispatcherBase items; only those that are
            // ChannelDispatcher have Endpoints.
            foreach (ChannelDispatcherBase dispatcherBase in serviceHostBase.ChannelDispatchers)
            {
                ChannelDispatcher dispatcher = dispatcherBase as ChannelDispatcher;
                // Dispatchers of any other type give null from the as-cast and are skipped.
                if (dispatcher != null)
                {
                    foreach (EndpointDispatcher endpoint in dispatcher.Endpoints)
                    {
                        // Each endpoint gets its own inspector instance, so a host with two
                        // endpoints gets two inspectors.
                        endpoint.DispatchRuntime.MessageInspectors.Add(new SvcMessageInspector());
                    }
                }
            }
        }
        /// <summary>
        /// Accepts every service description; no checks are made.
        /// </summary>
        public void Validate(ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase) { }
    }

    /// <summary>
    /// Plain holder with no serialization attributes; each property maps to one private field.
    /// </summary>
    public class JobDetail
    {
        private string cntnrno;
        private string mnftno;
        private string airbno;
        private string hawb;

        public string ContainerNo
        {
            get { return cntnrno; }
            set { cntnrno = value; }
        }
        public string ManifestNo
        {
            get { return mnftno; }
            set { mnftno = value; }
        }
        public string AirwayBillNo
        {
            get { return airbno; }
            set { airbno = value; }
        }
        public string HAWBNo
        {
            get { return hawb; }
            set { hawb = value; }
        }
    }
}
