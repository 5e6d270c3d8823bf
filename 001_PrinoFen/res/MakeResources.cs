// リソースの仮画像（プレースホルダ）と、ビルドが埋め込む .resources を作る一度きりの生成プログラム（mono で実行）。
// 元の画像はチェックアウトに無いため、型（Bitmap / Icon）と大きさだけを合わせた単色の仮画像を描く。
// 作るもの（001_PrinoFen/src/PrinoFen/ の下）:
//   Properties/PrinoFen.Properties.Resources.resources（Resources.Designer.cs の 52 個）
//   PrinoFen.frmMenu.resources（imgList.ImageStream: PC・受信器・送信器の 3 個、$this.Icon）
//   PrinoFen.frmGraphPreview.resources（toolbtnPrint/DataList/Create.Image）
// 実行: cd 001_PrinoFen && mcs -r:System.Drawing -r:System.Windows.Forms res/MakeResources.cs -out:/tmp/MakeResources.exe && mono /tmp/MakeResources.exe src/PrinoFen
// .resx は作らない（ビルドは .resources だけを埋め込む）。.resources は ResourceWriter で直接書く。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

class MakeResources
{
    /// <summary>
    /// Each name becomes a Bitmap entry under exactly this key, and ColorOf picks the fill colour
    /// from substrings of the name.
    /// </summary>
    static string[] Bitmaps = { "AC電源", "AC電源_バツ", "bmp_アンテナ_0", "bmp_アンテナ_1", "bmp_アンテナ_2", "bmp_アンテナ_3",
        "bmp_アンテナ_バツ", "icon_anime", "MD8000", "minusbox", "plusbox", "収録中", "収録停止中", "通信中gif", "通信中gif1",
        "通信中gif2", "通信中gif3", "通信中gif4", "通信停止中", "電池_0", "電池_1", "電池_2", "電池_3", "電池_X" };
    /// <summary>
    /// Each name becomes an Icon entry built by MakeIcon with a 16-pixel and a 32-pixel image,
    /// coloured by ColorOf.
    /// </summary>
    static string[] Icons = { "icon_AC電源", "icon_AC電源_バツ", "icon_PC", "icon_アンテナ_0", "icon_アンテナ_1", "icon_アンテナ_2",
        "icon_アンテナ_3", "icon_アンテナ_バツ", "icon_中", "icon_中_異常", "icon_中_異常_警報", "icon_中_警報", "icon_受",
        "icon_受_異常", "icon_未", "icon_送", "icon_送_異常", "送パト点", "送パト点機器", "送赤", "送赤パト点", "送赤パト点機器",
        "送赤機器", "電池0", "電池1", "電池2", "電池3", "電池X" };

    static void Main(string[] args)
    {
        // The target folder is the only argument and is required; without it args[0] throws before
        // anything is written.
        string dir = args[0];
        var res = new List<KeyValuePair<string, object>>();
        foreach (string name in Bitmaps)
        {
            // plusbox and minusbox are 9x9, MD8000 is 32x32, and every other bitmap is 16x16; for
            // example, "AC電源" fails both tests and gets 16.
            int size = (name == "plusbox" || name == "minusbox") ? 9 : (name == "MD8000" ? 32 : 16);
            res.Add(new KeyValuePair<string, object>(name, MakeBitmap(name, size)));
        }
        foreach (string name in Icons)
        {
            res.Add(new KeyValuePair<string, object>(name, MakeIcon(name)));
        }
        // 24 bitmaps followed by 28 icons, 52 entries in list order, all go into one file.
        Write(Path.Combine(dir, "Properties/PrinoFen.Properties.Resources.resources"), res);

        // frmMenu: 0=PC, 1=受信器(親), 2=送信器(子)
        var img = new ImageList();
        // 32-bit depth keeps the alpha channel that MakeBitmap draws, and every image in the list
        // is held at 32x32.
        img.ColorDepth = ColorDepth.Depth32Bit;
        img.ImageSize = new Size(32, 32);
        // Insertion order sets the index: 0 is the PC icon, 1 reuses the 受 icon and 2 the 送 icon,
        // stored under the 親 and 子 keys.
        img.Images.Add("icon_PC.ico", MakeIcon("icon_PC"));
        img.Images.Add("icon_親.ico", MakeIcon("icon_受"));
        img.Images.Add("icon_子.ico", MakeIcon("icon_送"));
        // mono の ImageListStreamer は ImageList から得た時に private の images / image_size が空のままで
        // 直列化（GetObjectData）に失敗するため、ここで入れておく
        ImageListStreamer stream = img.ImageStream;
        Image[] images = new Image[img.Images.Count];
        for (int i = 0; i < images.Length; i++) images[i] = img.Images[i];
        // The field names must exist on the runtime's ImageListStreamer; if one is absent,
        // GetField returns null and SetValue throws.
        typeof(ImageListStreamer).GetField("images", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(stream, images);
        typeof(ImageListStreamer).GetField("image_size", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(stream, img.ImageSize);
        var menu = new List<KeyValuePair<string, object>>();
        menu.Add(new KeyValuePair<string, object>("imgList.ImageStream", stream));
        // The form icon is the same PC icon as image 0.
        menu.Add(new KeyValuePair<string, object>("$this.Icon", MakeIcon("icon_PC")));
        Write(Path.Combine(dir, "PrinoFen.frmMenu.resources"), menu);

        var prev = new List<KeyValuePair<string, object>>();
        foreach (string name in new[] { "toolbtnPrint.Image", "toolbtnDataList.Image", "toolbtnCreate.Image" })
        {
            // None of the three toolbar names matches a ColorOf rule, so all three come out
            // LightGray at 16x16.
            prev.Add(new KeyValuePair<string, object>(name, MakeBitmap(name, 16)));
        }
        Write(Path.Combine(dir, "PrinoFen.frmGraphPreview.resources"), prev);
    }

    static void Write(string resources, List<KeyValuePair<string, object>> items)
    {
        // ResourceWriter writes the file when it is disposed, and AddResource throws on a
        // duplicate name, so every key in items must be unique.
        using (var w = new ResourceWriter(resources))
        {
            foreach (var kv in items) w.AddResource(kv.Key, kv.Value);
        }
    }

    // 名前から決めた色の四角（枠付き）。plusbox/minusbox は＋／－を描く
    static Bitmap MakeBitmap(string name, int size)
    {
        // Clear to transparent leaves every pixel outside the drawn shapes see-through, in the
        // icons as well.
        var bmp = new Bitmap(size, size, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        using (var g = Graphics.FromImage(bmp))
        {
            g.Clear(Color.Transparent);
            if (name == "plusbox" || name == "minusbox")
            {
                // The minus stroke runs from x=2 to size-3 on the middle row; for size 9 that is x
                // 2..6 at y 4, and plusbox adds the same stroke vertically at x 4.
                g.FillRectangle(Brushes.White, 0, 0, size - 1, size - 1);
                g.DrawRectangle(Pens.Gray, 0, 0, size - 1, size - 1);
                g.DrawLine(Pens.Black, 2, size / 2, size - 3, size / 2);
                if (name == "plusbox") g.DrawLine(Pens.Black, size / 2, 2, size / 2, size - 3);
            }
            else
            {
                // Other names get a ColorOf fill inset by one pixel and a DimGray border covering
                // pixels 1..size-2, which leaves a transparent one-pixel margin.
                using (var b = new SolidBrush(ColorOf(name))) g.FillRectangle(b, 1, 1, size - 2, size - 2);
                g.DrawRectangle(Pens.DimGray, 1, 1, size - 3, size - 3);
            }
        }
        return bmp;
    }

    // 16x16 と 32x32 の 32bit ICO を組み立てて Icon にする
    static Icon MakeIcon(string name)
    {
        // Each size is redrawn from the name rather than scaled from the other.
        int[] sizes = { 16, 32 };
        var images = new List<byte[]>();
        foreach (int s in sizes) images.Add(IconImage(MakeBitmap(name, s)));
        var ms = new MemoryStream();
        var w = new BinaryWriter(ms);
        // ICO header: reserved 0, type 1 for an icon, then the image count.
        w.Write((short)0); w.Write((short)1); w.Write((short)sizes.Length);
        // Image data follows the 6-byte header and one 16-byte entry per image: 6+16*2 = 38.
        int offset = 6 + 16 * sizes.Length;
        for (int i = 0; i < sizes.Length; i++)
        {
            // Width and height are single bytes, then no palette, reserved, one plane, 32 bpp,
            // data length and offset. The 16-pixel image is 1128 bytes, so the 32-pixel one starts
            // at 38+1128 = 1166.
            w.Write((byte)sizes[i]); w.Write((byte)sizes[i]); w.Write((byte)0); w.Write((byte)0);
            w.Write((short)1); w.Write((short)32); w.Write(images[i].Length); w.Write(offset);
            offset += images[i].Length;
        }
        // Blocks follow in directory order so that they match the offsets written above.
        foreach (byte[] b in images) w.Write(b);
        // Rewinds so that Icon reads the assembled data from the start.
        ms.Position = 0;
        return new Icon(ms);
    }

    static byte[] IconImage(Bitmap bmp)
    {
        // Square images only: the width also serves as the height.
        int s = bmp.Width;
        var ms = new MemoryStream();
        var w = new BinaryWriter(ms);
        // BITMAPINFOHEADER: size 40, width, height doubled because the colour rows are followed by
        // the AND mask, one plane, 32 bpp.
        w.Write(40); w.Write(s); w.Write(s * 2); w.Write((short)1); w.Write((short)32);
        w.Write(0); w.Write(0); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
        // Rows are written bottom-up, each pixel as B, G, R, A bytes.
        for (int y = s - 1; y >= 0; y--)
            for (int x = 0; x < s; x++)
            {
                Color c = bmp.GetPixel(x, y);
                w.Write(c.B); w.Write(c.G); w.Write(c.R); w.Write(c.A);
            }
        // AND-mask rows are padded to 4 bytes, so (16+31)/32*4 = 4. The mask is all zero, which
        // leaves transparency to the alpha bytes; a 16-pixel image totals 40+1024+64 = 1128 bytes.
        int stride = ((s + 31) / 32) * 4;
        for (int y = 0; y < s; y++)
            for (int x = 0; x < stride; x++) w.Write((byte)0);
        return ms.ToArray();
    }

    static Color ColorOf(string name)
    {
        // Rules run in order and the first match wins: "icon_中_異常_警報" is Tomato, not Gold, and
        // "電池X" is Tomato through EndsWith("X").
        if (name.Contains("異常") || name.Contains("バツ") || name.Contains("_X") || name.EndsWith("X") || name.Contains("赤")) return Color.Tomato;
        // "送パト点" gets Gold here, before the 送 rule is reached.
        if (name.Contains("警報") || name.Contains("パト")) return Color.Gold;
        if (name.Contains("PC")) return Color.SteelBlue;
        // "収録中" and "通信停止中" also land here through 中.
        if (name.Contains("受") || name.Contains("中")) return Color.MediumSeaGreen;
        if (name.Contains("送")) return Color.Orange;
        if (name.Contains("電池") || name.Contains("AC")) return Color.LightGreen;
        if (name.Contains("アンテナ")) return Color.LightSkyBlue;
        // Names that match no rule, such as "MD8000", are LightGray.
        return Color.LightGray;
    }
}
