/*
 * Exercises the settings input controls without showing any form: key presses and leaving a box
 * are simulated by invoking Control's protected OnKeyPress and OnValidating through reflection.
 * The tests cover which characters NumTextBox, the IP address control and the MAC address control
 * accept. They also cover how NumTextBox clamps and formats its value, how the IP control reports
 * blank and partial addresses, and that the resource images load.
 */
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using PrinoFen;
using PrinoFen.uc;
using Xunit;

namespace PrinoFen.Tests
{
    // 設定画面の入力コントロールが受け付ける値・断る値（受信器設定・送信器設定・グラフ設定が頼る規則）
    public class ControlTests
    {
        const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic;

        // キー1文字を打った時に入力として受け付けられるか
        static bool Typed(Control c, char key)
        {
            // A key counts as accepted when no handler marked the event Handled.
            var e = new KeyPressEventArgs(key);
            typeof(Control).GetMethod("OnKeyPress", Inst).Invoke(c, new object[] { e });
            return !e.Handled;
        }

        // フォーカスを離れた時の検証
        static void Leave(Control c)
        {
            // A fresh CancelEventArgs is passed and its Cancel result is not examined; only the
            // control's text afterwards is checked.
            typeof(Control).GetMethod("OnValidating", Inst).Invoke(c, new object[] { new CancelEventArgs() });
        }

        [Fact]
        public void NumTextBoxTakesDigitsAndOnlyThePointAndMinusItAllows()
        {
            // With neither pDecimal nor pMinus set, both the point and the minus key are refused.
            var port = new NumTextBox { pMaxNum = 65535D, pMinNum = 1D };
            Assert.True(Typed(port, '5'));
            Assert.False(Typed(port, 'a'));
            Assert.False(Typed(port, '.'));
            Assert.False(Typed(port, '-'));

            var range = new NumTextBox { pDecimal = true, pMinus = true, Text = "1.5" };
            // Minus is accepted with the caret at position 0. With the caret at the end of text
            // that already contains a point, another point is refused.
            range.SelectionStart = 0;
            Assert.True(Typed(range, '-'));
            range.SelectionStart = 3;
            Assert.False(Typed(range, '.'));
        }

        [Fact]
        public void NumTextBoxBringsItsValueIntoRangeWithItsDecimals()
        {
            // On leave, 70000 is clamped to the maximum 65535, and empty text becomes the minimum
            // 1.
            var port = new NumTextBox { pMaxNum = 65535D, pMinNum = 1D, Text = "70000" };
            Leave(port);
            Assert.Equal("65535", port.Text);
            port.Text = "";
            Leave(port);
            Assert.Equal("1", port.Text);

            // FormatPrepares pads to pDecimalLength places, turning 12.5 into 12.50 while dValue
            // stays 12.5. FormatMaxMin clamps -512.345 to the minimum and writes it as -300.00.
            var alarm = new NumTextBox { pDecimal = true, pMinus = true, pDecimalLength = 2, pMaxNum = 300D, pMinNum = -300D, Text = "12.5" };
            alarm.FormatPrepares();
            Assert.Equal("12.50", alarm.Text);
            Assert.Equal(12.5, alarm.dValue);
            alarm.Text = "-512.345";
            alarm.FormatMaxMin();
            Assert.Equal("-300.00", alarm.Text);
        }

        [Fact]
        public void IPTextTellsEmptyPartialAndFullAddressesApart()
        {
            // With SpacePermit, an empty address and an address with a blank octet both keep
            // IsSpace true. The partial address is still returned as text, and only a full address
            // clears IsSpace.
            var ip = new ucIPText { MaxOctet1 = 223, MinOctet1 = 1, SpacePermit = true };
            Assert.Equal("", ip.IPAddress);
            Assert.True(ip.IsSpace);

            ip.IPAddress = "192.168..5";
            Assert.NotEqual("", ip.IPAddress);
            Assert.True(ip.IsSpace);

            ip.IPAddress = "127.0.0.1";
            Assert.False(ip.IsSpace);
            Assert.Equal("127", ip.IP1);
            Assert.Equal("127.0.0.1", ip.IPAddress);

            var octet1 = (TextBox)ip.Controls["txtIP1"];
            Assert.False(Typed(octet1, 'x'));
            // 250 is above MaxOctet1 223, so leaving the first octet box clamps it to 223 while
            // the other octets keep their values.
            octet1.Text = "250";
            Leave(octet1);
            Assert.Equal("223.0.0.1", ip.IPAddress);

            ip.Text = string.Empty;
            Assert.Equal("", ip.IPAddress);
        }

        [Fact]
        public void IPTextWithoutBlanksAllowedFillsAPartlyTypedAddress()
        {
            // Without SpacePermit, leaving the control fills the blank octets with 0, so 10...
            // becomes 10.0.0.0.
            var ip = new ucIPText { MinOctet1 = 1 };
            ip.IPAddress = "10...";
            Leave(ip);
            Assert.Equal("10.0.0.0", ip.IPAddress);
        }

        [Fact]
        public void MACTextTakesHexOnlyInCapitals()
        {
            var mac = new ucMACText();
            var box = (TextBox)mac.Controls["txtMAC"];
            Assert.True(Typed(box, 'b'));
            Assert.False(Typed(box, 'g'));
            Assert.False(Typed(box, '-'));
            // Lower-case hex letters are accepted but read back in capitals.
            mac.MACText = "00a0b1c2d3e4";
            Assert.Equal("00A0B1C2D3E4", mac.MACText);
        }

        [Fact]
        public void ImagesTheTreeAndMenuDrawLoadUnderMono()
        {
            // The PC icon comes from the non-public static Resources property and must convert to
            // a bitmap. The menu form's image list stream is rebuilt from its resources and must
            // hold three images.
            var asm = typeof(NumTextBox).Assembly;
            var resources = asm.GetType("PrinoFen.Properties.Resources");
            var icon = (Icon)resources.GetProperty("icon_PC", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Assert.NotNull(icon.ToBitmap());

            var menu = new ResourceManager("PrinoFen.frmMenu", asm);
            var list = new ImageList { ImageStream = (ImageListStreamer)menu.GetObject("imgList.ImageStream") };
            Assert.Equal(3, list.Images.Count);
        }
    }
}
