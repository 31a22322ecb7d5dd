using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace WindowsFormsApplication1
{
    public class DownImageTests
    {
        /// <summary>
        /// xUnit creates a new instance per test, so each test gets its own directory; the trailing
        /// slash allows joining by concatenation.
        /// </summary>
        String dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName + "/";

        [Fact]
        public void DownimageSavesTheImageAsBmp()
        {
            Bitmap png = new Bitmap(2, 1);
            png.SetPixel(0, 0, Color.Red);
            png.SetPixel(1, 0, Color.Blue);
            png.Save(dir + "p.png", ImageFormat.Png);
            // Despite the query suffix, the output is expected as p.bmp, so the suffix is dropped
            // and the extension swapped.
            Assert.Equal("1", DownImage.downimage("file://" + dir + "p.png?v=1.2", dir));
            Bitmap bmp = new Bitmap(dir + "p.bmp");
            Assert.Equal(ImageFormat.Bmp, bmp.RawFormat);
            Assert.Equal(png.Size, bmp.Size);
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(1, 0).ToArgb());
        }

        [Fact]
        public void LoadImgSavesTheBytesOverALongerFile()
        {
            Directory.CreateDirectory(dir + "out");
            // This content is longer than the new bytes, so the exact-bytes check below fails
            // unless the file is truncated.
            File.WriteAllText(dir + "out/f.txt", "longer old content here");
            File.WriteAllBytes(dir + "f.txt", new Byte[] { 110, 0, 255 });
            Assert.Equal("1", DownImage.loadImg("file://" + dir + "f.txt#v", dir + "out/"));
            Assert.Equal(new Byte[] { 110, 0, 255 }, File.ReadAllBytes(dir + "out/f.txt"));
        }

        [Fact]
        public void NoImageOrNoFileGivesZero()
        {
            File.WriteAllText(dir + "t.png", "no image");
            Assert.Equal("0", DownImage.downimage("file://" + dir + "t.png", dir));
            Assert.False(File.Exists(dir + "t.bmp"));
            Assert.Equal("0", DownImage.loadImg("file://" + dir + "none", dir));
        }
    }
}
