/*
 * Two static helpers download a URL into the folder given by path and return "1" on success, or
 * "0" if any exception is thrown. downimage decodes the bytes as an image and re-saves it as BMP,
 * while loadImg copies the response bytes unchanged. Both append the file name directly to path,
 * so path needs a trailing separator.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace WindowsFormsApplication1
{
    public class DownImage
    {
        //通过url下载图片(bmp格式)
        public static String downimage(String url, String path)
        {
            try
            {
                WebClient wc = new WebClient();
                Byte[] bytes = wc.DownloadData(url);
                MemoryStream ms = new MemoryStream(bytes, 0, bytes.Length);
                Bitmap bittmp = new Bitmap(ms);
                /////////将图片保存为bmp格式的图片///////////////////
                bittmp.Save(path + Path.GetFileNameWithoutExtension(url.Split('?', '#')[0]) + ".bmp", ImageFormat.Bmp);

                /////////////////////////////////////////////////////
                bittmp.Dispose();
                ms.Close();
                return "1";
            }
            catch (Exception)
            {
                return "0";
            }
        }
        //下载图片
        public static String loadImg(String url, String path)
        {
            try
            {
                WebRequest wbRequest = WebRequest.Create(url);
                WebResponse webResp = wbRequest.GetResponse();
                Stream responseStream = webResp.GetResponseStream();
                // Unlike downimage, the extension is kept: "pic.png?x=1" becomes "pic.png".
                FileStream fs = new FileStream(path + Path.GetFileName(url.Split('?', '#')[0]), FileMode.Create, FileAccess.Write);
                byte[] bArr = new byte[512];
                int size = responseStream.Read(bArr, 0, bArr.Length);
                // Read may return fewer than 512 bytes, so only size bytes are written; 0 marks
                // the end of the stream.
                while (size > 0)
                {
                    fs.Write(bArr, 0, size);
                    size = responseStream.Read(bArr, 0, bArr.Length);
                }
                fs.Close();
                fs.Dispose();
                responseStream.Close();
                responseStream.Dispose();
                webResp.Close();
                return "1";
            }
            catch (Exception)
            {
                return "0";
            }
        }
    }
}
