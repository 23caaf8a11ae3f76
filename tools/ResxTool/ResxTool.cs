// Developer tool: prints .resx <data> entries holding blank placeholder images, for forms whose
// InitializeComponent reads images from their embedded resources. Mono cannot serialise an
// ImageListStreamer itself, so the stream is written in the layout that its deserialiser reads.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace ResxTool
{
    [Serializable]
    class ImageStreamData : ISerializable
    {
        byte[] m_abData;
        public ImageStreamData(byte[] abData) { m_abData = abData; }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AssemblyName = typeof(System.Windows.Forms.ImageListStreamer).Assembly.FullName;
            info.FullTypeName = typeof(System.Windows.Forms.ImageListStreamer).FullName;
            info.AddValue("Data", m_abData);
        }
    }

    static class Program
    {
        const string Header = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<root>\n" +
            "  <resheader name=\"resmimetype\"><value>text/microsoft-resx</value></resheader>\n" +
            "  <resheader name=\"version\"><value>2.0</value></resheader>\n" +
            "  <resheader name=\"reader\"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>\n" +
            "  <resheader name=\"writer\"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>";

        static int Main(string[] args)
        {
            if (args.Length == 1 && args[0] == "header") { Console.WriteLine(Header); return 0; }
            if (args.Length == 1 && args[0] == "footer") { Console.WriteLine("</root>"); return 0; }
            if (args.Length == 5 && args[0] == "imagestream")
            {
                BinaryFormatter oFormatter = new BinaryFormatter();
                MemoryStream oStream = new MemoryStream();
                oFormatter.Serialize(oStream, new ImageStreamData(ImageListData(int.Parse(args[2]), int.Parse(args[3]), int.Parse(args[4]))));
                Console.WriteLine("  <data name=\"{0}\" mimetype=\"application/x-microsoft.net.object.binary.base64\"><value>{1}</value></data>",
                    args[1], Convert.ToBase64String(oStream.ToArray()));
                return 0;
            }
            if (args.Length == 4 && (args[0] == "bitmap" || args[0] == "icon"))
            {
                int iWidth = int.Parse(args[2]), iHeight = int.Parse(args[3]);
                bool bIcon = args[0] == "icon";
                Console.WriteLine("  <data name=\"{0}\" type=\"{1}, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a\" mimetype=\"application/x-microsoft.net.object.bytearray.base64\"><value>{2}</value></data>",
                    args[1], bIcon ? "System.Drawing.Icon" : "System.Drawing.Bitmap",
                    Convert.ToBase64String(bIcon ? IconData(iWidth, iHeight) : BitmapData(iWidth, iHeight, ImageFormat.Png)));
                return 0;
            }
            Console.Error.WriteLine("usage: ResxTool header | footer | imagestream NAME COUNT WIDTH HEIGHT | bitmap NAME WIDTH HEIGHT | icon NAME WIDTH HEIGHT");
            return 1;
        }

        static byte[] BitmapData(int iWidth, int iHeight, ImageFormat oFormat)
        {
            using (Bitmap oBitmap = new Bitmap(iWidth, iHeight))
            using (MemoryStream oStream = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(oBitmap)) g.Clear(Color.White);
                oBitmap.Save(oStream, oFormat);
                return oStream.ToArray();
            }
        }

        // The image list's stream: "MSFt", then run-length pairs (count, byte) of a header
        // (count, columns, image size, back colour), a strip of the images as one BMP and no mask.
        static byte[] ImageListData(int iCount, int iWidth, int iHeight)
        {
            int iColumns = 4, iRows = Math.Max(1, (iCount + iColumns - 1) / iColumns);
            byte[] abBitmap = BitmapData(iColumns * iWidth, iRows * iHeight, ImageFormat.Bmp);
            Array.Clear(abBitmap, 34, 4); // biSizeImage: the reader adds it to the file size
            MemoryStream oPlain = new MemoryStream();
            BinaryWriter w = new BinaryWriter(oPlain);
            w.Write(new byte[] { 0x49, 0x4C, 0x01, 0x01 });
            w.Write((ushort)iCount); w.Write((ushort)iCount); w.Write((ushort)iColumns);
            w.Write((ushort)iWidth); w.Write((ushort)iHeight);
            w.Write(-1); w.Write((ushort)0);
            for (int i = 0; i < 4; i++) w.Write((short)-1);
            w.Write(abBitmap);
            byte[] abPlain = oPlain.ToArray();
            MemoryStream oEncoded = new MemoryStream();
            oEncoded.Write(new byte[] { 0x4D, 0x53, 0x46, 0x74 }, 0, 4);
            for (int i = 0; i < abPlain.Length; )
            {
                int iRun = 1;
                while (i + iRun < abPlain.Length && iRun < 255 && abPlain[i + iRun] == abPlain[i]) iRun++;
                oEncoded.WriteByte((byte)iRun); oEncoded.WriteByte(abPlain[i]);
                i += iRun;
            }
            return oEncoded.ToArray();
        }

        // A one-image .ico: 32-bit pixels, all white, with an empty mask.
        static byte[] IconData(int iWidth, int iHeight)
        {
            int iMaskRow = ((iWidth + 31) / 32) * 4;
            int iSize = 40 + iWidth * iHeight * 4 + iMaskRow * iHeight;
            MemoryStream oStream = new MemoryStream();
            BinaryWriter w = new BinaryWriter(oStream);
            w.Write((short)0); w.Write((short)1); w.Write((short)1);
            w.Write((byte)iWidth); w.Write((byte)iHeight); w.Write((byte)0); w.Write((byte)0);
            w.Write((short)1); w.Write((short)32); w.Write(iSize); w.Write(22);
            w.Write(40); w.Write(iWidth); w.Write(iHeight * 2); w.Write((short)1); w.Write((short)32);
            w.Write(0); w.Write(0); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            for (int i = 0; i < iWidth * iHeight; i++) w.Write(unchecked((int)0xFFFFFFFF));
            w.Write(new byte[iMaskRow * iHeight]);
            return oStream.ToArray();
        }
    }
}
