using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// RadioButtonのカスタムコントロール（追加メンバなし）
    /// </summary>
    public class ExRadioButtonx : RadioButton
    {
    }
}
