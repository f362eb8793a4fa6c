/*
 * Starts `ProcessorService.exe` under mono once for the whole test class, on a free loopback port,
 * and waits for it to report that it is listening. The tests then call it through
 * `ServiceHelper`'s client, each call in its own client. They cover ping, support and ID checks,
 * adding, replacing, listing and deleting models, calibration status, saved products answering FCB
 * lookups, sequence numbers, and the error when nothing listens. All tests in the class share one
 * process, so data one test saves is still there for the next.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Gardenor.Device;
using Gardenor.Otd;
using Gardenor.Otd.Client.SerializableData;
using Gardenor.Service.Common;
using Xunit;

namespace Gardenor.Tests
{
    /// <summary>
    /// The processor stand-in from stubs/, started once on a free loopback port.
    /// </summary>
    public sealed class ProcessorServiceFixture : IDisposable
    {
        private readonly Process process;

        public ProcessorServiceFixture()
        {
            // The port is found first and then handed to the service in its URI.
            Uri = new Uri(string.Format("http://127.0.0.1:{0}/processor", FreePort()));
            string exe = Path.Combine(Path.GetDirectoryName(typeof(ProcessorServiceFixture).Assembly.Location), "ProcessorService.exe");
            // The exe path is quoted in case it contains spaces. Standard input is redirected so
            // `Dispose` can close it, and standard output so the constructor can read the first
            // line.
            process = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1}", exe, Uri))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            // Blocks until the first output line. The fixture fails unless that line starts with
            // "Listening", so no test runs before the service is up. If the process ends without
            // output, `ReadLine` returns null and the check fails.
            string line = process.StandardOutput.ReadLine();
            Assert.StartsWith("Listening", line);
        }

        public Uri Uri { get; private set; }

        /// <summary>
        /// Port 0 makes the system assign a free loopback port. The listener is stopped again so
        /// the port can be handed on.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            process.StandardInput.Close();
            // Waits up to 10 seconds for the process to exit, then kills it.
            if (!process.WaitForExit(10000))
            {
                process.Kill();
            }
        }
    }

    public class ProcessorServiceTests : IClassFixture<ProcessorServiceFixture>
    {
        private readonly ProcessorServiceFixture service;

        public ProcessorServiceTests(ProcessorServiceFixture service)
        {
            this.service = service;
        }

        /// <summary>
        /// Each call opens a fresh client. It is closed after success; on any failure it is aborted
        /// instead, because closing a faulted WCF channel throws. The exception is then rethrown so
        /// the assertion failure shows.
        /// </summary>
        private void Call(Action<ProcessorClient> action)
        {
            var client = ServiceHelper.CreateProcessorClient(service.Uri);
            try
            {
                action(client);
                client.Close();
            }
            catch
            {
                client.Abort();
                throw;
            }
        }

        [Fact]
        public void PingIsSupportCreateIdAndLog()
        {
            Call(c =>
            {
                Assert.Equal(ServiceHelper.Pong, c.Ping());
                Assert.True(c.IsSupport(ServiceHelper.PairNumber));
                // Only `PairNumber` itself is accepted; one less is refused.
                Assert.False(c.IsSupport(ServiceHelper.PairNumber - 1));
                // Two calls to `CreateID` give different IDs.
                Assert.NotEqual(c.CreateID(), c.CreateID());
                c.Log("hello from the test");
            });
        }

        [Fact]
        public void ModelsAreAddedReplacedListedAndDeleted()
        {
            Call(c =>
            {
                c.AddCalibModel(new CalibModel { Model = "C1", Data = new CalibData { Data = new[] { 1.0, 2.0 }, Deviation = 0.5 } });
                c.AddCalibModel(new CalibModel { Model = "C1", Data = new CalibData { Data = new[] { 3.0 } } });
                CalibModel[] calib;
                c.GetCalibModels(out calib);
                // Adding under a name already present replaces the stored model, so only the
                // second data remains.
                Assert.Equal(new[] { 3.0 }, calib.Single(m => m.Model == "C1").Data.Data);
                c.DeleteCalibModel("C1");
                c.GetCalibModels(out calib);
                Assert.DoesNotContain(calib, m => m.Model == "C1");

                c.AddBoardModel_CCB(new BoardModel_CCB { Model = "CCB-A" });
                BoardModel_CCB[] ccb;
                c.GetBoardModels_CCB(out ccb);
                Assert.Contains(ccb, m => m.Model == "CCB-A");
                c.DeleteBoardModel_CCB("CCB-A");
                c.GetBoardModels_CCB(out ccb);
                Assert.DoesNotContain(ccb, m => m.Model == "CCB-A");

                c.AddBoardModel_FCB(new BoardModel_FCB { Model = "FCB-A", DefaultExposure = 9, DefaultLeftEdge = 3 });
                BoardModel_FCB[] fcb;
                c.GetBoardModels_FCB(out fcb);
                Assert.Equal(9, fcb.Single(m => m.Model == "FCB-A").DefaultExposure);
                c.DeleteBoardModel_FCB("FCB-A");
                c.GetBoardModels_FCB(out fcb);
                // This and the product check at the end assume no other test in the class leaves
                // FCB board models or products stored.
                Assert.Empty(fcb);

                var status = FcbStatus.Default;
                status.DefaultExposure = 7;
                c.AddProductModel(new ProductModel { Model = "P65", DeviceCount = 4, OrdinaryFcbStatus = status, OrdinaryCcbStatus = new CcbStatus { LedPwm = new LedPwm { Pulse = 5 } } });
                ProductModel[] products;
                c.GetProductModels(out products);
                var p = products.Single(m => m.Model == "P65");
                Assert.Equal(4, p.DeviceCount);
                Assert.Equal(7, p.OrdinaryFcbStatus.DefaultExposure);
                // Nested status values survive the round trip to the service.
                Assert.Equal(5, p.OrdinaryCcbStatus.LedPwm.Pulse);
                c.DeleteProductModel("P65");
                c.GetProductModels(out products);
                Assert.Empty(products);
            });
        }

        [Fact]
        public void CalibSucceedsWhenEveryStripeIsFound()
        {
            using (var image = new Bitmap(40, 4))
            {
                for (int x = 0; x < 40; x++)
                    for (int y = 0; y < 4; y++)
                        image.SetPixel(x, y, x % 10 == 2 && y == 1 ? Color.White : Color.Black);
                Call(c =>
                {
                    // Row 1 has four stripes.
                    c.Calib(new CalibSource { sn = "B1", activeRow = 1, calibData = new CalibData { Data = new double[4] } }, image);
                    // Four stripes match the four slots of `Data`, so calibration succeeds.
                    Assert.True(c.CalibStatus("B1"));
                    // Row 0 has none.
                    c.Calib(new CalibSource { sn = "B2", activeRow = 0, calibData = new CalibData { Data = new double[4] } }, image);
                    Assert.False(c.CalibStatus("B2"));
                    // A serial number never calibrated also reports false.
                    Assert.False(c.CalibStatus("never"));
                });
            }
        }

        [Fact]
        public void SavedProductsAnswerFcbDataByBoardSN()
        {
            var fcb = new FcbData { Parameter = new FcbParam { BoardSN = new BoardSN { Text = "FCB-77" } }, Setting = new byte[] { 1, 2, 3 } };
            var ccb = new CcbData { Parameter = new CcbParam { BoardSN = new BoardSN { Text = "CCB-77" } }, Setting = new byte[] { 4 } };
            Call(c =>
            {
                c.SaveProduct(new ProductData
                {
                    ProductSN = "P77",
                    BoardInformation = new[]
                    {
                        new BoardInformation { DeviceID = DeviceID.Ccb, BoardData = ccb },
                        new BoardInformation { DeviceID = DeviceID.Fcb0, BoardData = fcb },
                    }
                });
                FcbData[] found;
                c.GetFcbData(new[] { "FCB-77", "CCB-77", "none" }, new CameraAttribute[0], out found);
                // The result has one slot per serial asked for, in the same order.
                Assert.Equal(3, found.Length);
                Assert.Equal(new byte[] { 1, 2, 3 }, found[0].Setting);
                Assert.Equal("FCB-77", found[0].GetBoardSN().ToString());
                // The CCB's serial is not answered as FCB data, and an unknown serial gives null.
                Assert.Null(found[1]);
                Assert.Null(found[2]);
            });
        }

        [Fact]
        public void SequenceNumbersCountApartByType()
        {
            Call(c =>
            {
                SequenceNumber a = null, b = null, p = null;
                // The references go in null and come back filled by the service.
                c.CreateSequenceNumber(SequenceNumberType.Board, ref a);
                c.CreateSequenceNumber(SequenceNumberType.Board, ref b);
                c.CreateSequenceNumber(SequenceNumberType.Product, ref p);
                Assert.Equal(a.Sequence + 1, b.Sequence);
                // Sequences count separately per type. The first product sequence is 1 as long as
                // no earlier test in this service created one.
                Assert.Equal(1u, p.Sequence);
                // The first six characters are today's date as yyMMdd.
                Assert.Equal(DateTime.Today.ToString("yyMMdd"), a.ToString().Substring(0, 6));
            });
        }

        [Fact]
        public void NoServiceListeningGivesACommunicationException()
        {
            // A port freshly found free has nothing listening on it.
            var client = ServiceHelper.CreateProcessorClient(new Uri(string.Format("http://127.0.0.1:{0}/processor", ProcessorServiceFixture.FreePort())));
            Assert.ThrowsAny<CommunicationException>(() => client.Ping());
            // The failed client is aborted rather than closed.
            client.Abort();
        }
    }
}
