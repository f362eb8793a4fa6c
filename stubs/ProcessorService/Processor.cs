// Stand-in for the processor service: the IProcessor operations over in-memory stores.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using Algorithm;
using Gardenor.Otd;
using Gardenor.Otd.Client.SerializableData;
using Gardenor.Service.Common;

namespace ProcessorService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class Processor : IProcessor
    {
        private readonly List<CalibModel> calibModels = new List<CalibModel>();
        private readonly List<BoardModel_CCB> ccbModels = new List<BoardModel_CCB>();
        private readonly List<BoardModel_FCB> fcbModels = new List<BoardModel_FCB>();
        private readonly List<ProductModel> productModels = new List<ProductModel>();
        private readonly Dictionary<string, bool> calibrations = new Dictionary<string, bool>();
        private readonly List<ProductData> products = new List<ProductData>();
        private readonly Dictionary<SequenceNumberType, uint> sequences = new Dictionary<SequenceNumberType, uint>();

        public string Ping()
        {
            return ServiceHelper.Pong;
        }

        public string CreateID()
        {
            return Guid.NewGuid().ToString("N");
        }

        public bool IsSupport(int pairNumber)
        {
            return pairNumber == ServiceHelper.PairNumber;
        }

        /// <summary>
        /// A model replaces the stored one with the same name.
        /// </summary>
        private static void Add<T>(List<T> store, T model, Func<T, string> name)
        {
            store.RemoveAll(m => name(m) == name(model));
            store.Add(model);
        }

        public void AddCalibModel(CalibModel model) { Add(calibModels, model, m => m.Model); }

        public void DeleteCalibModel(string model) { calibModels.RemoveAll(m => m.Model == model); }

        public void GetCalibModels(out CalibModel[] models) { models = calibModels.ToArray(); }

        public void AddBoardModel_CCB(BoardModel_CCB model) { Add(ccbModels, model, m => m.Model); }

        public void DeleteBoardModel_CCB(string model) { ccbModels.RemoveAll(m => m.Model == model); }

        public void GetBoardModels_CCB(out BoardModel_CCB[] models) { models = ccbModels.ToArray(); }

        public void AddBoardModel_FCB(BoardModel_FCB model) { Add(fcbModels, model, m => m.Model); }

        public void DeleteBoardModel_FCB(string model) { fcbModels.RemoveAll(m => m.Model == model); }

        public void GetBoardModels_FCB(out BoardModel_FCB[] models) { models = fcbModels.ToArray(); }

        public void AddProductModel(ProductModel model) { Add(productModels, model, m => m.Model); }

        public void DeleteProductModel(string model) { productModels.RemoveAll(m => m.Model == model); }

        public void GetProductModels(out ProductModel[] models) { models = productModels.ToArray(); }

        /// <summary>
        /// Finds the stripes on row activeRow; the calibration of sn succeeds when there are as many
        /// as the calibration data holds.
        /// </summary>
        public void Calib(CalibSource calibSource, Bitmap image)
        {
            float[] stripes = ImageHelper.Calibrations(ImageHelper.GetBytesArray(image), calibSource.activeRow);
            double[] expected = calibSource.calibData == null ? null : calibSource.calibData.Data;
            calibrations[calibSource.sn] = expected != null && stripes.Length == expected.Length;
            Console.WriteLine("Calib {0}: {1} stripes", calibSource.sn, stripes.Length);
        }

        public bool CalibStatus(string sn)
        {
            bool ok;
            return sn != null && calibrations.TryGetValue(sn, out ok) && ok;
        }

        public void GetFcbData(string[] bsns, CameraAttribute[] ca, out FcbData[] fcbDataCollection)
        {
            var saved = products.Where(p => p.BoardInformation != null)
                .SelectMany(p => p.BoardInformation)
                .Select(b => b.BoardData as FcbData)
                .Where(d => d != null)
                .ToList();
            fcbDataCollection = bsns.Select(sn => saved.LastOrDefault(d => d.GetBoardSN().ToString() == sn)).ToArray();
        }

        public void SaveProduct(ProductData dp)
        {
            products.Add(dp);
        }

        /// <summary>
        /// Today's date and the next sequence of that type; boards and products count apart.
        /// </summary>
        public void CreateSequenceNumber(SequenceNumberType type, ref SequenceNumber sn)
        {
            uint next;
            sequences.TryGetValue(type, out next);
            sequences[type] = ++next;
            DateTime today = DateTime.Today;
            sn = new SequenceNumber { Year = (byte)(today.Year % 100), Month = (byte)today.Month, Day = (byte)today.Day, Sequence = next };
        }

        public void Log(string msg)
        {
            Console.WriteLine(msg);
        }
    }
}
