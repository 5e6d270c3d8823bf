/*
 * Extension method that deep-copies an object by serializing it to a memory stream with
 * BinaryFormatter and reading it back. Every object in the graph must be serializable. On any
 * failure the exception is printed and null is cast to T.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace PrinoFen
{
    /// <summary>
    /// クローン
    /// </summary>
    public static class clsClone
    {
        public static T CloneDeep<T>(this T target)
        {
            object result = null;

            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    BinaryFormatter formatter = new BinaryFormatter();

                    formatter.Serialize(stream, target);
                    // Deserialize reads from the current position, which is the end of the stream
                    // after Serialize, so the stream must be rewound first.
                    stream.Position = 0;

                    result = formatter.Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return (T)result;
        }
    }
}
