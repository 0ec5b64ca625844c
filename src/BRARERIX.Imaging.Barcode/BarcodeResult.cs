/*
 * Carries one decoded barcode: its text, raw bytes, result points and format. The constructor sets
 * the fields once and only getters expose them. The arrays are held and returned by reference, so
 * changing them changes this result.
 */
using System;
using System.Drawing;

namespace BRARERIX.Imaging.Barcode
{
    public class BarcodeResult
    {
        private string _text;
        private byte[] _data;
        private System.Drawing.Point[] _resultPoints;
        private BarcodeFormat _type;

        public BarcodeResult(string text, byte[] data, System.Drawing.Point[] resultPoints, BarcodeFormat type)
        {
            _text = text;
            _data = data;
            this._resultPoints = resultPoints;
            _type = type;
        }

        public string Text { get { return _text; } }
        public byte[] Data { get { return _data; } }
        public System.Drawing.Point[] ResultPoints { get { return _resultPoints; } }
        public BarcodeFormat Type { get { return _type; } }
    }
}
