/*
 * Client-side proxy for the IProcessor contract, built on WCF ClientBase<IProcessor>. Each method
 * passes its arguments unchanged to Channel, the proxy that ClientBase creates from the configured
 * or supplied binding and endpoint, and returns the service's result. Calls therefore block until
 * the reply arrives, and service or transport failures surface as WCF exceptions. out and ref
 * values are passed straight through, and ServiceHelper.CreateProcessorClient builds instances
 * with the binding-and-address constructor.
 */
using System;

using System.Drawing;
using System.ServiceModel;

using Gardenor.Device;
using Gardenor.Otd;
using Gardenor.Otd.Client.SerializableData;

namespace Gardenor.Service.Common
{
    public sealed class ProcessorClient : ClientBase<IProcessor>, IProcessor
    {
        /// <summary>
        /// Takes the endpoint configured for IProcessor in the application configuration; WCF
        /// throws if there is none or more than one.
        /// </summary>
        public ProcessorClient() { }

        /// <summary>
        /// cfg names an endpoint element in the application configuration.
        /// </summary>
        public ProcessorClient(String cfg) : base(cfg) { }

        /// <summary>
        /// uri replaces the address of the named configured endpoint.
        /// </summary>
        public ProcessorClient(String cfg, String uri) : base(cfg, uri) { }

        public ProcessorClient(String cfg, EndpointAddress remoteAddress) : base(cfg, remoteAddress) { }

        /// <summary>
        /// Builds the client entirely in code, with no lookup in the configuration file.
        /// </summary>
        public ProcessorClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) 
            : base(binding, remoteAddress) { }

        public String Ping()
        {
            // The first call through Channel opens the channel automatically if Open was not
            // called beforehand.
            return Channel.Ping();
        }

        public String CreateID()
        {
            return Channel.CreateID();
        }

        public Boolean IsSupport(Int32 pairNumber)
        {
            return Channel.IsSupport(pairNumber);
        }

        #region CalibBoard

        public void AddCalibModel(CalibModel model)
        {
            Channel.AddCalibModel(model);
        }

        public void DeleteCalibModel(String model)
        {
            Channel.DeleteCalibModel(model);
        }

        public void GetCalibModels(out CalibModel[] models)
        {
            // The array is produced by the service and deserialized into models; nothing is read
            // from the caller's variable.
            Channel.GetCalibModels(out models);
        }

        #endregion

        #region CCB

        public void AddBoardModel_CCB(BoardModel_CCB model)
        {
            Channel.AddBoardModel_CCB(model);
        }

        public void DeleteBoardModel_CCB(String model)
        {
            Channel.DeleteBoardModel_CCB(model);
        }

        public void GetBoardModels_CCB(out BoardModel_CCB[] models)
        {
            Channel.GetBoardModels_CCB(out models);
        }

        #endregion

        #region FCB

        public void AddBoardModel_FCB(BoardModel_FCB model)
        {
            Channel.AddBoardModel_FCB(model);
        }

        public void DeleteBoardModel_FCB(String model)
        {
            Channel.DeleteBoardModel_FCB(model);
        }

        public void GetBoardModels_FCB(out BoardModel_FCB[] models)
        {
            Channel.GetBoardModels_FCB(out models);
        }

        #endregion

        #region Product

        public void AddProductModel(ProductModel model)
        {
            Channel.AddProductModel(model);
        }

        public void DeleteProductModel(String model)
        {
            Channel.DeleteProductModel(model);
        }

        public void GetProductModels(out ProductModel[] models)
        {
            Channel.GetProductModels(out models);
        }

        #endregion

        public void Calib(CalibSource calibSource, Bitmap image)
        {
            // The Bitmap is serialized into the request message, so its size counts against the
            // binding's message limits.
            Channel.Calib(calibSource, image);
        }

        public Boolean CalibStatus(String sn)
        {
            return Channel.CalibStatus(sn);
        }

        public void GetFcbData(String[] bsns, 
            CameraAttribute[] ca, 
            out FcbData[] fcbDataCollection)
        {
            Channel.GetFcbData(bsns, ca, out fcbDataCollection);
        }

        public void SaveProduct(ProductData dp)
        {
            Channel.SaveProduct(dp);
        }

        public void CreateSequenceNumber(SequenceNumberType type, ref SequenceNumber sn)
        {
            // sn goes to the service and back, and after the call the caller's variable refers to
            // the object deserialized from the reply.
            Channel.CreateSequenceNumber(type, ref sn);
        }
        
        public void Log(String msg)
        {
            Channel.Log(msg);
        }
    }
}
