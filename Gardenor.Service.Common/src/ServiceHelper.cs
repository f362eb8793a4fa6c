/*
 * Builds the WCF setup for calling IProcessor: an unsecured BasicHttpBinding with week-long
 * timeouts and maximal size limits, plus a ProcessorClient bound through it to a given Uri. It
 * also exposes the shared constants Pong and PairNumber.
 */
using System;

using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;


namespace Gardenor.Service.Common
{
    public static class ServiceHelper
    {
        public static readonly String Pong = "Pong";

        public static readonly Int32 PairNumber = 2014102101;



        /// <summary>
        /// Raises the reader limits on string content and array length to Int32.MaxValue, so long
        /// strings and large arrays in messages are not rejected.
        /// </summary>
        public static XmlDictionaryReaderQuotas CreateQuotas()
        {
            return new System.Xml.XmlDictionaryReaderQuotas()
            {
                MaxStringContentLength = Int32.MaxValue,
                MaxArrayLength = Int32.MaxValue
            };
        }

        public static BasicHttpBinding CreateBasicHttpBinding()
        {
            // BasicHttpSecurityMode.None sends messages without transport or message security, and
            // open, send and receive each wait up to seven days.
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.None)
            {
                OpenTimeout = TimeSpan.FromDays(7),
                SendTimeout = TimeSpan.FromDays(7),
                ReceiveTimeout = TimeSpan.FromDays(7)
            };

            // In buffered transfer, MaxBufferSize must equal MaxReceivedMessageSize, so both are
            // set to the same maximum.
            binding.MaxBufferSize = System.Int32.MaxValue;
            binding.MaxReceivedMessageSize = System.Int32.MaxValue;
            binding.ReaderQuotas = CreateQuotas();

            return binding;
        }

        /// <summary>
        /// Each call creates a new binding and an unopened client, and the caller owns closing it.
        /// </summary>
        public static ProcessorClient CreateProcessorClient(Uri uri)
        {
            BasicHttpBinding binding = CreateBasicHttpBinding();

            EndpointAddress remoteAddress = new EndpointAddress(uri);

            return new ProcessorClient(binding, remoteAddress);
        }
    }
}
