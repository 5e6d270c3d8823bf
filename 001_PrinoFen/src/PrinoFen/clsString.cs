/*
 * Tests whether a string can be encoded in Shift JIS by trying to encode it and using the
 * encoder's exception as the answer.
 */
using System.Text;

namespace PrinoFen
{
    /// <summary>
    /// 文字列の判定
    /// </summary>
    public class clsString
    {
        /// <summary>
        /// Shift JIS で表せない文字を含むとき true
        /// </summary>
        public bool IsShiftJis(string text)
        {
            // The exception fallbacks make an unmappable character throw instead of being
            // replaced, and the catch below depends on that.
            Encoding sjis = Encoding.GetEncoding("Shift_JIS", EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);
            try
            {
                sjis.GetBytes(text);
                return false;
            }
            catch (EncoderFallbackException)
            {
                return true;
            }
        }
    }
}
