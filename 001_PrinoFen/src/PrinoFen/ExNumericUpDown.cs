using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// NumericUpDownのカスタムコントロール（追加メンバなし）
    /// </summary>
    public class ExNumericUpDown : NumericUpDown
    {
    }
}
