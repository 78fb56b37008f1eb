/*
 * Holds license details and turns text into an encrypted, line-wrapped string. To encrypt, it
 * draws a random offset from a time-seeded generator and takes 16 characters of the seed from that
 * offset as a password. From that password it derives a key and IV with PBKDF2, encrypts with
 * Rijndael and Base64-encodes the result, then prefixes the two-digit offset. The application
 * string is read and written as one '1'/'0' flag per index, and Dispose releases the boxed dates
 * if they are disposable.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace solvaTra
{
    public partial class CLicenseCodeCpp : IDisposable
    {
        /// <summary>
        /// Password source: it needs at least 100 characters so that every offset from 0 to 84 plus
        /// 16 characters fits.
        /// </summary>
        private String seed; // シード
        public String company; // 会社名
        public String section; // 部署名
        public String name; // 名前
        public String serial; // 識別番号
        public double version;

        /// <summary>
        /// Stored boxed as ValueType, so st() can test them for IDisposable.
        /// </summary>
        public ValueType startDate;
        public ValueType endDate;

        public String nodeLockID; // ノードロックID
        public String application; // 機能制限値

        public String comment; // 備考

        private Int32 getBoolInt([MarshalAs(UnmanagedType.U1)] bool boolVal)
        {
            return (boolVal) ? 1 : 0;
        }

        /// <summary>
        /// Parses with the exact format and the current culture; on a null argument or a format
        /// mismatch it logs and returns DateTime.Now instead of throwing.
        /// </summary>
        private ValueType getDateTime(String dateStr, String f)
        {
            try
            {
                return DateTime.ParseExact(dateStr, f, null);
            }
            catch (ArgumentNullException e)
            {
                Debug.WriteLine(dateStr + " :  " + e.Message);
                return DateTime.Now;
            }
            catch (FormatException e)
            {

                Debug.WriteLine(dateStr + " : 日付フォーマットエラー。" + e.Message);
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Joins every element except removeIndex with ':'. For example, ["a","b","c"] with index 1
        /// builds ":a:c" and returns "a:c". An empty result makes Substring(1) throw.
        /// </summary>
        private String getPartString(Int32 removeIndex, String[] work)
        {
            String ret = "";

            for (Int32 melvariaLoopCnt = 0; melvariaLoopCnt < work.Length; melvariaLoopCnt++)
            {
                if (melvariaLoopCnt != removeIndex)
                {
                    ret += ":" + work[melvariaLoopCnt];
                }
            }

            return ret.Substring(1);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool decideFunc(String val)
        {
            // True only when val converts to 1, so "01" also counts. Non-numeric text throws
            // FormatException.
            return (Convert.ToInt32(val) == 1) ? true : false;
        }
        // 文字列を暗号化する
        String encrypt(String text)
        {
            Module1.srand((uint)Module1._time64(0));

            const int TEXT_LINE_NUM = 40;

            // When rand() is non-negative this gives an offset from 0 to 84.
            int seedIndex = Module1.rand() % (85);
            String seedIndexStr = "" + seedIndex;
            // Zero-pads so the prefix is always two characters, for example 7 becomes "07".
            if (seedIndex < 10)
            {
                seedIndexStr = "0" + seedIndex;
            }

            String ret;
            String password = seed.Substring(seedIndex, 16);

            ret = seedIndexStr + encryptString(text, password);
            String retStr = "";
            for (int melvariaLoopCnt = 1; melvariaLoopCnt < ret.Length + 1; melvariaLoopCnt++)
            {
                retStr += ret[melvariaLoopCnt - 1];

                // Equivalent to melvariaLoopCnt % 40 == 0. A 90-character result becomes lines of
                // 40, 40 and 10.
                if (melvariaLoopCnt - (melvariaLoopCnt / TEXT_LINE_NUM) * TEXT_LINE_NUM == 0)
                {
                    retStr += Environment.NewLine;
                }
            }

            return retStr;
        }

        String encryptString(String sourceString, String password)
        {
            // By default the block is 128 bits and the key is 256 bits, giving a 32-byte key and a
            // 16-byte IV.
            RijndaelManaged oRijndael = new RijndaelManaged();

            // ブロックサイズを取得
            Int32 blockBitSize = oRijndael.BlockSize;

            //キーのサイズを取得
            Int32 keyBitSize = oRijndael.KeySize;

            // 配列を初期化
            byte[] key;
            byte[] iv;

            //ソルトに使用するバイト配列を取得
            byte[] salt = Encoding.UTF8.GetBytes("SALT_PLACEHOLDER");

            //Rfc2898DeriveBytesオブジェクトの作成
            Rfc2898DeriveBytes deriveBytes =
                new Rfc2898DeriveBytes(password, salt);

            //ハッシュを反復処理する回数
            deriveBytes.IterationCount = 1000;

            //キーとIVの作成
            key = deriveBytes.GetBytes(keyBitSize / 8);
            // The key and IV come in sequence from one PBKDF2 stream, so the key must be read
            // first. The same password always yields the same key and IV.
            iv = deriveBytes.GetBytes(blockBitSize / 8);

            // キーとIVを初期化する
            oRijndael.Key = key;
            oRijndael.IV = iv;

            //文字列をバイト型配列に変換する
            byte[] encryptByte =
                Encoding.UTF8.GetBytes(sourceString);

            //暗号化オブジェクトの作成
            ICryptoTransform transform =
                oRijndael.CreateEncryptor();

            //データを暗号化する
            byte[] resultByte =
                transform.TransformFinalBlock(encryptByte, 0, encryptByte.Length);

            //リソースを解放する
            if (transform != null)
           		transform.Dispose();

            //暗号化されたデータは文字列に変換して返す
            return Convert.ToBase64String(resultByte);
        }

        //パスワードからキーとIVを生成する
        void generateKeyFromPassword(string password, int keySize, ref byte[] key, int blockSize, ref byte[] iv)
        {
            //ソルトに使用するバイト配列を取得する
            byte[] salt = System.Text.Encoding.UTF8.GetBytes("SALT_PLACEHOLDER");

            //Rfc2898DeriveBytesオブジェクトの作成
            Rfc2898DeriveBytes deriveBytes =
                new Rfc2898DeriveBytes(password, salt);

            //ハッシュを反復処理する回数
            deriveBytes.IterationCount = 1000;

            //キーとIVの作成
            key = deriveBytes.GetBytes(keySize / 8);
            // Reads the key, then the IV, in the same order as encryptString, so equal sizes give
            // equal results.
            iv = deriveBytes.GetBytes(blockSize / 8);
        }

        #region Dispose

        /// <summary>
        /// Disposes each boxed date only if its type implements IDisposable.
        /// </summary>
        private void st()
        {
            IDisposable disposable;
            disposable = startDate as IDisposable;
            if (disposable != null) disposable.Dispose();
            disposable = endDate as IDisposable;
            if (disposable != null) disposable.Dispose();
        } // Dispose

        private void su()
        {
        }

        #endregion

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean readEncryptedTextCpp(String text)
        {
            // An empty decrypt result returns false without parsing.
            String decreptText = decrypt(text);

            if (decreptText == "") return false;

            return readLicenseCodeText(decreptText);
        }

        public String readEncryptedPasswdCpp(String pass)
        {
            String readedPass = decrypt(pass);

            return readedPass;
        }

        public void setApplicationFlagCpp([MarshalAs(UnmanagedType.U1)] Boolean flag, int index)
        {
            // Out-of-range indexes are ignored. For example, "0000" with index 2 and true becomes
            // "0010".
            int len = application.Length;
            if ((index >= 0) && (index < len))
            {
                String b = (flag) ? "1" : "0";
                application = application.Substring(0, index) + b + application.Substring(index + 1, len - index - 1);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean getApplicationFlagCpp(int index)
        {
            // Out-of-range indexes read as false, and only the character '1' reads as true.
            int len = application.Length;
            if ((index >= 0) && (index < len))
            {
                return (application.Substring(index, 1) == "1");
            }
            return false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            // There is no finalizer, so the false path does nothing.
            if (disposing)
                st();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
