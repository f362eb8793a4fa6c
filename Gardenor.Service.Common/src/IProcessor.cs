/*
 * Defines the WCF service contract between clients and the processing service; each member carries
 * [OperationContract] and so becomes a remote operation that ProcessorClient forwards. Model lists
 * come back through out arrays rather than return values. CreateSequenceNumber passes its
 * SequenceNumber both ways by ref, and SequenceNumberType chooses between its Board and Product
 * variants.
 */
using System;

using System.ServiceModel;
using System.Drawing;

using Gardenor.Device;
using Gardenor.Otd;
using Gardenor.Otd.Client.SerializableData;

namespace Gardenor.Service.Common
{
    /// <summary>
    /// 处理后台包括对接工装数据库、相机棒定位处理、静态文件处理等逻辑
    /// </summary>
    [ServiceContract]
    public interface IProcessor
    {
        [OperationContract]
        String Ping();

        [OperationContract]
        String CreateID();

        [OperationContract]
        Boolean IsSupport(Int32 pairNumber);

        #region CalibBoard

        [OperationContract]
        void AddCalibModel(CalibModel model);

        [OperationContract]
        void DeleteCalibModel(String model);

        [OperationContract]
        void GetCalibModels(out CalibModel[] models);

        #endregion

        #region BoardModel

        [OperationContract]
        void AddBoardModel_CCB(BoardModel_CCB model);

        [OperationContract]
        void DeleteBoardModel_CCB(String model);

        [OperationContract]
        void GetBoardModels_CCB(out BoardModel_CCB[] models);

        [OperationContract]
        void AddBoardModel_FCB(BoardModel_FCB model);

        [OperationContract]
        void DeleteBoardModel_FCB(String model);

        [OperationContract]
        void GetBoardModels_FCB(out BoardModel_FCB[] models);

        #endregion

        #region ProductModel

        [OperationContract]
        void AddProductModel(ProductModel model);

        [OperationContract]
        void DeleteProductModel(String model);

        [OperationContract]
        void GetProductModels(out ProductModel[] models);

        #endregion


        /// <summary>
        /// The Bitmap travels in the message body along with calibSource, so large images rely on
        /// the size quotas of whatever binding carries the call.
        /// </summary>
        [OperationContract]
        void Calib(CalibSource calibSource, Bitmap image);

        [OperationContract]
        Boolean CalibStatus(String sn);


        [OperationContract]
        void GetFcbData(String[] bsns, CameraAttribute[] ca, out FcbData[] fcbDataCollection);


        [OperationContract]
        void SaveProduct(ProductData dp);


        /// <summary>
        /// With ref, WCF sends sn to the service and returns the service's value, so the caller's
        /// reference is replaced once the call completes.
        /// </summary>
        [OperationContract]
        void CreateSequenceNumber(SequenceNumberType type, ref SequenceNumber sn);


        [OperationContract]
        void Log(String msg);
    }

    /// <summary>
    /// Board is 0 and Product is 1 as implicit values, so reordering them changes what existing
    /// callers send.
    /// </summary>
    public enum SequenceNumberType
    {
        Board,
        Product
    }
}
