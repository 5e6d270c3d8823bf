/*
 * Encrypts a whole file into another file and decrypts it back, streaming in chunks of 81920 bytes
 * while a thread-safe counter reports progress. Both directions derive the same AES and HMAC keys
 * from the key string. Each feeds the IV and then every ciphertext byte through one HMAC, using
 * MacStream, and then either appends the tag or compares it with the stored one. Decryption writes
 * plaintext to dst while it reads, and it deletes dst when the tag, the padding or any I/O fails.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PrinoFen
{
    /// <summary>
    /// ファイルの暗号化・復号化（バックアップ、経路ファイル、電子記録、取込・書出ファイル）
    /// 鍵文字列から PBKDF2（固定ソルト）で AES-256 の鍵と HMAC-SHA256 の鍵を作る。
    /// ファイル形式：IV（16バイト）＋暗号文（AES-CBC、PKCS7）＋HMAC（IV＋暗号文、32バイト）
    /// </summary>
    public class clsCommonKey
    {
        #region "定数"
        /// <summary>鍵導出の固定ソルト</summary>
        private static readonly byte[] SALT = Encoding.ASCII.GetBytes("PrinoFen.clsCommonKey");
        /// <summary>鍵導出の繰り返し回数</summary>
        private const int ITERATIONS = 10000;
        private const int IV_SIZE = 16;
        private const int MAC_SIZE = 32;
        private const int BUFFER_SIZE = 81920;
        #endregion

        #region "変数宣言"
        /// <summary>処理済みバイト数</summary>
        private long m_count;
        #endregion

        #region "public プロパティ"
        /// <summary>処理済みバイト数（進捗表示用）</summary>
        public long Count
        {
            get { return System.Threading.Interlocked.Read(ref m_count); }
        }
        #endregion

        // ==================================
        // 暗号化
        //
        // 引数 : src 元ファイル、dst 暗号化ファイル、key 鍵文字列
        // 戻り値 : <i>成功時 true</i>
        // ==================================
        public bool EncryptFile(string src, string dst, string key)
        {
            System.Threading.Interlocked.Exchange(ref m_count, 0);
            byte[] aeskey;
            byte[] mackey;
            DeriveKeys(key, out aeskey, out mackey);
            try
            {
                using (Aes aes = Aes.Create())
                using (HMACSHA256 hmac = new HMACSHA256(mackey))
                using (FileStream input = new FileStream(src, FileMode.Open, FileAccess.Read))
                using (FileStream output = new FileStream(dst, FileMode.Create, FileAccess.Write))
                {
                    // GenerateIV gives each output file a fresh random IV. The IV is written first
                    // and is also fed to the HMAC, so the tag covers it.
                    aes.Key = aeskey;
                    aes.GenerateIV();
                    output.Write(aes.IV, 0, IV_SIZE);
                    hmac.TransformBlock(aes.IV, 0, IV_SIZE, null, 0);

                    // 暗号文をファイルと HMAC の両方へ流す
                    using (MacStream macout = new MacStream(output, hmac))
                    using (CryptoStream crypt = new CryptoStream(macout, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        // Bytes flow from input to the CryptoStream, which encrypts and pads them,
                        // then to MacStream, which hashes them, and then to the output file.
                        // Disposing the CryptoStream here writes the last padded block, so this
                        // must happen before the tag is finished. MacStream does not close output
                        // when it is disposed, so output stays open for the tag.
                        Copy(input, crypt, input.Length);
                    }
                    // Finishing with an empty block makes hmac.Hash available. The hash covers the
                    // IV plus all ciphertext and is appended as the last 32 bytes.
                    hmac.TransformFinalBlock(new byte[0], 0, 0);
                    output.Write(hmac.Hash, 0, MAC_SIZE);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // ==================================
        // 復号化
        //
        // 引数 : src 暗号化ファイル、dst 復号したファイル、key 鍵文字列
        // 戻り値 : <i>成功時 true。鍵違いや壊れたファイルは false（dst は残さない）</i>
        // ==================================
        public bool DecryptFile(string src, string dst, string key)
        {
            System.Threading.Interlocked.Exchange(ref m_count, 0);
            byte[] aeskey;
            byte[] mackey;
            DeriveKeys(key, out aeskey, out mackey);
            bool ok = false;
            try
            {
                using (Aes aes = Aes.Create())
                using (HMACSHA256 hmac = new HMACSHA256(mackey))
                using (FileStream input = new FileStream(src, FileMode.Open, FileAccess.Read))
                {
                    // The ciphertext length is the file size minus the IV and the tag. For
                    // example, a 96-byte file gives 96 - 16 - 32 = 48, which is three blocks; a
                    // 60-byte file gives 12 and is rejected.
                    long length = input.Length - IV_SIZE - MAC_SIZE;
                    // PKCS7 output is at least one block and always whole blocks, so a shorter
                    // length, or one that is not a multiple of 16, cannot be valid. This return
                    // happens before dst is opened.
                    if (length < IV_SIZE || length % IV_SIZE != 0)
                    {
                        return false;
                    }
                    byte[] iv = ReadExactly(input, IV_SIZE);
                    // The IV goes into the HMAC first, in the same order that EncryptFile used;
                    // otherwise the tags would never match.
                    hmac.TransformBlock(iv, 0, IV_SIZE, null, 0);
                    aes.Key = aeskey;
                    aes.IV = iv;

                    // Here the chain runs the other way: ciphertext passes through MacStream
                    // first, which hashes it, and then through the CryptoStream, which decrypts it
                    // into dst. As a result, plaintext reaches dst before the tag is checked.
                    using (FileStream output = new FileStream(dst, FileMode.Create, FileAccess.Write))
                    using (CryptoStream crypt = new CryptoStream(output, aes.CreateDecryptor(), CryptoStreamMode.Write))
                    using (MacStream macin = new MacStream(crypt, hmac))
                    {
                        Copy(input, macin, length);
                        hmac.TransformFinalBlock(new byte[0], 0, 0);
                        // After exactly length ciphertext bytes, the file position is at the
                        // stored tag, so the next 32 bytes are read and compared.
                        ok = CryptographicEquals(hmac.Hash, ReadExactly(input, MAC_SIZE));
                        if (ok)
                        {
                            // The final block is flushed only when the tag matches; this strips
                            // and checks the padding. If it throws, the catch below sets ok back
                            // to false.
                            crypt.FlushFinalBlock();
                        }
                    }
                }
            }
            catch (Exception)
            {
                ok = false;
            }
            // A tag mismatch, a wrong key, bad padding or an I/O failure all leave ok false, and
            // the partly written dst is removed. A failed delete is ignored, so the result is
            // still returned.
            if (!ok)
            {
                try
                {
                    File.Delete(dst);
                }
                catch (Exception)
                {
                }
            }
            return ok;
        }

        #region "内部処理"
        /// <summary>鍵文字列から AES と HMAC の鍵を作る</summary>
        private static void DeriveKeys(string key, out byte[] aeskey, out byte[] mackey)
        {
            // This constructor uses PBKDF2 with HMAC-SHA1. The salt, the iteration count and the
            // key text together fix the keys, so changing any of them makes existing files
            // undecryptable.
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(key), SALT, ITERATIONS))
            {
                // The two GetBytes calls return consecutive parts of one derived stream: the first
                // 32 bytes are the AES-256 key and the next 32 are the HMAC key. Swapping them
                // would also break existing files.
                aeskey = pbkdf2.GetBytes(32);
                mackey = pbkdf2.GetBytes(32);
            }
        }

        /// <summary>length バイトをコピーし、処理済みバイト数を進める</summary>
        private void Copy(Stream input, Stream output, long length)
        {
            byte[] buf = new byte[BUFFER_SIZE];
            while (length > 0)
            {
                int n = input.Read(buf, 0, (int)Math.Min(buf.Length, length));
                // Reaching the end before length bytes means the input is truncated. The exception
                // lets the caller's catch report failure.
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                output.Write(buf, 0, n);
                length -= n;
                // When encrypting this counts plaintext bytes; when decrypting it counts
                // ciphertext bytes, not including the IV or the tag.
                System.Threading.Interlocked.Add(ref m_count, n);
            }
        }

        private static byte[] ReadExactly(Stream input, int size)
        {
            byte[] buf = new byte[size];
            int pos = 0;
            while (pos < size)
            {
                int n = input.Read(buf, pos, size - pos);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                pos += n;
            }
            return buf;
        }

        private static bool CryptographicEquals(byte[] a, byte[] b)
        {
            // diff starts non-zero when the lengths differ, and the loop ORs in every byte
            // difference without stopping early. For example, {1,2} against {1,3} gives 0 | 0 | 1
            // = 1, so the result is false.
            int diff = a.Length ^ b.Length;
            for (int i = 0; i < a.Length && i < b.Length; i++)
            {
                diff |= a[i] ^ b[i];
            }
            return diff == 0;
        }

        /// <summary>書き込むバイトを HMAC にも通すストリーム</summary>
        private class MacStream : Stream
        {
            private readonly Stream m_inner;
            private readonly HMAC m_hmac;

            public MacStream(Stream inner, HMAC hmac)
            {
                m_inner = inner;
                m_hmac = hmac;
            }

            /// <summary>
            /// TransformBlock with a null output only updates the running hash. The bytes are then
            /// passed on unchanged to the inner stream.
            /// </summary>
            public override void Write(byte[] buffer, int offset, int count)
            {
                m_hmac.TransformBlock(buffer, offset, count, null, 0);
                m_inner.Write(buffer, offset, count);
            }

            public override void Flush() { m_inner.Flush(); }
            public override bool CanRead { get { return false; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return true; } }
            public override long Length { get { throw new NotSupportedException(); } }
            public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
            public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
        }
        #endregion
    }
}
