// Stand-in for the phone build of ZXing.Net, whose BarcodeWriter drew into the phone's
// WriteableBitmap: the real ZXing.Net encodes, and this renderer turns the BitMatrix into black
// and white pixels.
using System.Windows.Media.Imaging;
using ZXing.Common;
using ZXing.Rendering;

namespace ZXing
{
    public class BarcodeWriter : BarcodeWriter<WriteableBitmap>, IBarcodeWriter { }

    public static class BarcodeWriterExtensions
    {
        public static WriteableBitmap Write(this IBarcodeWriter writer, string contents) =>
            new RenderizadorPixeles().Render(writer.Encode(contents), writer.Format, contents);
    }

    internal class RenderizadorPixeles : IBarcodeRenderer<WriteableBitmap>
    {
        public WriteableBitmap Render(BitMatrix matrix, BarcodeFormat format, string content) => Render(matrix, format, content, null);

        public WriteableBitmap Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
        {
            var imagen = new WriteableBitmap(matrix.Width, matrix.Height);
            for (int y = 0; y < matrix.Height; y++)
                for (int x = 0; x < matrix.Width; x++)
                    imagen.Pixels[y * matrix.Width + x] = matrix[x, y] ? unchecked((int)0xFF000000) : -1;
            return imagen;
        }
    }
}
