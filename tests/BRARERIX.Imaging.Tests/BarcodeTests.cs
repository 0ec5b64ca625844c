/*
 * Tests the barcode scanner on images drawn with ZXing, so the text, format and position of each
 * symbol are known in advance. DrawImage places a QR code and a Code 128 symbol at fixed
 * rectangles on a white image. The tests check what FindBarcodes returns under different format
 * sets, parameters and pixel formats, and they check the result points against the drawn
 * rectangles. Further tests cover a rotated symbol, an image without barcodes, an XML round trip
 * of BarcodeParams and use after Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using BRARERIX.Imaging.Barcode;
using Xunit;
using ZXingFormat = ZXing.BarcodeFormat;

namespace BRARERIX.Imaging.Tests
{
    public class BarcodeTests
    {
        /// <summary>
        /// The rectangles the symbols are drawn in; they do not overlap, and the result points are
        /// checked against them.
        /// </summary>
        private static readonly Rectangle QrPlace = new Rectangle(40, 40, 200, 200);
        private static readonly Rectangle Code128Place = new Rectangle(300, 300, 300, 120);

        // A white 640x480 image holding a QR code (top left) and a Code 128 symbol (bottom right),
        // both written by ZXing.
        private static Bitmap DrawImage(PixelFormat pixelFormat)
        {
            var image = new Bitmap(640, 480, pixelFormat);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                DrawSymbol(g, ZXingFormat.QR_CODE, "BRARERIX barcode test", QrPlace);
                DrawSymbol(g, ZXingFormat.CODE_128, "CODE128-4711", Code128Place);
            }
            return image;
        }

        private static void DrawSymbol(Graphics g, ZXingFormat format, string text, Rectangle place)
        {
            // PureBarcode leaves out the human-readable text, so only the symbol is drawn.
            var writer = new ZXing.BarcodeWriter
            {
                Format = format,
                Options = new ZXing.Common.EncodingOptions { Width = place.Width, Height = place.Height, Margin = 2, PureBarcode = true }
            };
            using (Bitmap symbol = writer.Write(text))
            {
                // The symbol is drawn at its own pixel size from the place's corner, without being
                // scaled into place.
                g.DrawImage(symbol, place.X, place.Y, symbol.Width, symbol.Height);
            }
        }

        private static bool Inside(Point p, Rectangle place)
        {
            Rectangle r = place;
            // Adds four pixels of slack on each side: QrPlace (40,40,200,200) becomes
            // (36,36,208,208), so x from 36 to 243 passes, because Contains excludes the right and
            // bottom edges.
            r.Inflate(4, 4);
            return r.Contains(p);
        }

        /// <summary>
        /// Runs for 24-bit and 32-bit images so that both pixel layouts are read.
        /// </summary>
        [Theory]
        [InlineData(PixelFormat.Format24bppRgb)]
        [InlineData(PixelFormat.Format32bppArgb)]
        public void FindsQrAndCode128WithTextFormatAndPoints(PixelFormat pixelFormat)
        {
            using (Bitmap image = DrawImage(pixelFormat))
            using (var scanner = new BarcodeScanner())
            {
                BarcodeResult[] results = scanner.FindBarcodes(image);

                Assert.Equal(2, results.Length);
                BarcodeResult qr = results.Single(r => r.Type == BarcodeFormat.QrCode);
                Assert.Equal("BRARERIX barcode test", qr.Text);
                // The QR result has at least three points, while a Code 128 result has exactly
                // two.
                Assert.True(qr.ResultPoints.Length >= 3);
                Assert.All(qr.ResultPoints, p => Assert.True(Inside(p, QrPlace), p + " is not on the QR code"));
                // Data holds the raw bytes and is checked only for being non-empty.
                Assert.NotEmpty(qr.Data);

                BarcodeResult code128 = results.Single(r => r.Type == BarcodeFormat.Code128);
                Assert.Equal("CODE128-4711", code128.Text);
                Assert.Equal(2, code128.ResultPoints.Length);
                Assert.All(code128.ResultPoints, p => Assert.True(Inside(p, Code128Place), p + " is not on the Code 128 symbol"));
            }
        }

        [Fact]
        public void RestrictingTheFormatsExcludesTheOthers()
        {
            using (Bitmap image = DrawImage(PixelFormat.Format32bppArgb))
            using (var scanner = new BarcodeScanner())
            {
                // Each SetFormats call replaces the earlier set and limits the search to the given
                // flags.
                scanner.SetFormats(BarcodeFormat.Code128);
                BarcodeResult[] results = scanner.FindBarcodes(image);
                Assert.Equal("CODE128-4711", Assert.Single(results).Text);

                // EAN-13 is allowed but not drawn, so these flags still give only the QR code.
                scanner.SetFormats(BarcodeFormat.QrCode | BarcodeFormat.Ean13);
                results = scanner.FindBarcodes(image);
                Assert.Equal(BarcodeFormat.QrCode, Assert.Single(results).Type);

                // a format that the image does not hold gives nothing, not the others under its name
                scanner.SetFormats(BarcodeFormat.UpcEanExtension);
                Assert.Empty(scanner.FindBarcodes(image));
            }
        }

        [Fact]
        public void ParametersLimitTheResults()
        {
            var parameters = new BarcodeParams();
            // StopAfterNumResults set to 1 ends the search after the first hit.
            parameters.SetGlobalParameter(BarcodeParam.StopAfterNumResults, 1);
            using (Bitmap image = DrawImage(PixelFormat.Format32bppArgb))
            using (var scanner = new BarcodeScanner())
            {
                scanner.SetParameters(parameters);
                Assert.Single(scanner.FindBarcodes(image));

                // A new BarcodeParams brings back the defaults, and both symbols are found again.
                scanner.SetParameters(new BarcodeParams());
                Assert.Equal(2, scanner.FindBarcodes(image).Length);
            }
        }

        [Fact]
        public void OrientationFindsATurnedCode128()
        {
            var place = new Rectangle(300, 60, 100, 300);
            using (var image = new Bitmap(640, 480, PixelFormat.Format32bppArgb))
            using (var scanner = new BarcodeScanner())
            {
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(Color.White);
                    // Moving the origin to the place's top right corner and turning 90 degrees
                    // clockwise maps the 300 by 100 drawing rectangle onto place: local x runs
                    // down from y 60 to 360, and local y runs left from x 400 to 300.
                    g.TranslateTransform(place.Right, place.Top);
                    g.RotateTransform(90);
                    DrawSymbol(g, ZXingFormat.CODE_128, "TURNED-90", new Rectangle(0, 0, place.Height, place.Width));
                }
                scanner.SetFormats(BarcodeFormat.Code128);
                // Without an orientation hint the turned symbol is not found.
                Assert.Empty(scanner.FindBarcodes(image));

                var parameters = new BarcodeParams();
                // The hint applies to Code 128 only and gives the angle of 90.
                parameters.SetSpecificParameter(BarcodeParam.Orientation, BarcodeFormat.Code128, 90);
                scanner.SetParameters(parameters);
                BarcodeResult result = Assert.Single(scanner.FindBarcodes(image));
                Assert.Equal("TURNED-90", result.Text);
                Assert.All(result.ResultPoints, p => Assert.True(Inside(p, place), p + " is not on the symbol"));
            }
        }

        [Fact]
        public void ImageWithoutBarcodeGivesNoResult()
        {
            using (var image = new Bitmap(320, 240, PixelFormat.Format24bppRgb))
            using (var scanner = new BarcodeScanner())
            {
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(Color.White);
                    // The grey ellipse adds edges to the image but no symbol.
                    g.FillEllipse(Brushes.Gray, 60, 40, 200, 160);
                }
                Assert.Empty(scanner.FindBarcodes(image));
            }
        }

        [Fact]
        public void ParametersRoundTripThroughXmlSerializer()
        {
            var parameters = new BarcodeParams();
            parameters.SetGlobalParameter(BarcodeParam.Timeout, 500);
            parameters.SetGlobalParameter(BarcodeParam.TryHarder, 1);
            parameters.SetSpecificParameter(BarcodeParam.MinWidth, BarcodeFormat.QrCode, 20);
            parameters.SetSpecificParameter(BarcodeParam.CheckChar, BarcodeFormat.Code39, 1);
            parameters.SetSpecificParameter(BarcodeParam.Orientation, BarcodeFormat.Code39, 90);

            // in an array, so that each object must read exactly its own element; the second one is empty
            var serializer = new XmlSerializer(typeof(BarcodeParams[]));
            var xml = new StringWriter();
            serializer.Serialize(xml, new[] { parameters, new BarcodeParams() });
            var read = (BarcodeParams[])serializer.Deserialize(new StringReader(xml.ToString()));

            Assert.Equal(2, read.Length);
            Assert.Equal(500, read[0].GetGlobalParameter(BarcodeParam.Timeout));
            Assert.Equal(1, read[0].GetGlobalParameter(BarcodeParam.TryHarder));
            // Unset values read as -1; MinWidth was set only for QrCode, so its global value stays
            // unset.
            Assert.Equal(-1, read[0].GetGlobalParameter(BarcodeParam.MinWidth));
            Assert.Equal(20, read[0].GetSpecificParameter(BarcodeFormat.QrCode, BarcodeParam.MinWidth));
            Assert.Equal(1, read[0].GetSpecificParameter(BarcodeFormat.Code39, BarcodeParam.CheckChar));
            Assert.Equal(90, read[0].GetSpecificParameter(BarcodeFormat.Code39, BarcodeParam.Orientation));
            // A global value does not show through as a specific one: Timeout is 500 globally but
            // -1 for QrCode.
            Assert.Equal(-1, read[0].GetSpecificParameter(BarcodeFormat.QrCode, BarcodeParam.Timeout));
            // The empty second object reads back with nothing set.
            Assert.Equal(-1, read[1].GetGlobalParameter(BarcodeParam.Timeout));
            Assert.Equal(-1, read[1].GetSpecificParameter(BarcodeFormat.QrCode, BarcodeParam.MinWidth));
        }

        [Fact]
        public void DisposedScannerThrows()
        {
            var scanner = new BarcodeScanner();
            // After Dispose, FindBarcodes throws ObjectDisposedException instead of scanning.
            scanner.Dispose();
            using (var image = new Bitmap(16, 16))
            {
                Assert.Throws<ObjectDisposedException>(() => scanner.FindBarcodes(image));
            }
        }
    }
}
