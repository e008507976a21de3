/*
 * Turns strings into hex text encrypted with a Blowfish ECB cipher, and back again, in two
 * formats. Encrypt and Decrypt put a random filler character after each input character.
 * EncryptStr and DecryptStr store a user name and password behind their lengths. All paths share
 * one BlowfishECB instance, keyed once in the constructor from the ASCII bytes of the key string.
 * Every plaintext is zero-padded to a multiple of the 8-byte block before it is encrypted.
 */
using System;
using System.Text;
using UAManagement.Helpers;
using System.Windows.Forms;

namespace GalraNia
{
    public class Blowfish
    {

        /// <summary>
        /// Setting Key only replaces the stored bytes; the cipher stays keyed with the bytes given
        /// to the constructor.
        /// </summary>
        public byte[] Key
        {
            get
            {
                return m_key;
            }
            set
            {
                m_key = value;
            }
        }

        private BlowfishECB bfECB;     
        private byte[] m_key;
        /// <summary>
        /// Offset of the user name in the EncryptStr layout, after the two-digit and four-digit
        /// length fields.
        /// </summary>
        private readonly int iBEGIN_USR = 6;
        private Random m_random = new Random();

        public Blowfish(string key)
        {
            bfECB = new BlowfishECB();
            Key = StringToByteArray(key);
            bfECB.Initialize(Key, 0, Key.Length);
        }

        /// <summary>
        /// Hex-decodes, decrypts and returns every byte as ASCII text. The output buffer has one
        /// byte per hex digit, twice the cipher length, so the result ends in NUL characters from
        /// the padding and the unused half.
        /// </summary>
        public string DecryptToFormat(string strToDecrypt)
        {

            int len;          
            byte[] outBytes = new byte[strToDecrypt.Length];
            byte[] inBytes = null;

            inBytes = HexEncoding.GetBytes(strToDecrypt, out len);

            bfECB.Decrypt(inBytes, 0, outBytes, 0, inBytes.Length);

            
            string s2Decrypt = String.Empty;
            
            s2Decrypt = ByteArrayToString(outBytes);

            return s2Decrypt;
        }

        public string Decrypt(string strToDecrypt)
        {

            int len;
            byte[] outBytes = new byte[strToDecrypt.Length];
            byte[] inBytes = null;

            inBytes = HexEncoding.GetBytes(strToDecrypt, out len);

            bfECB.Decrypt(inBytes, 0, outBytes, 0, inBytes.Length);

            string s2Decrypt = string.Empty;
            string retStr = string.Empty;

            s2Decrypt = ByteArrayToString(outBytes);

            // Cuts at the first NUL: filler characters are 1 to 26, never 0, so the first zero is
            // where the padding Encrypt added begins.
            s2Decrypt = s2Decrypt.Substring(0, s2Decrypt.IndexOf((char)0, 0));
            char[] charArr = s2Decrypt.ToCharArray();
            
            // Keeps the even positions and drops the filler, so "a", 5, "b", 17 gives "ab".
            for (int sl = 0; sl < (charArr.Length / 2); sl++)
            {
                retStr += (charArr[sl * 2]).ToString();

            }

            return retStr;
        }
        /// <summary>
        /// Before encryption the layout is the two-digit user length, the four-digit password
        /// length, the upper-cased user, then the password; both lengths are taken before
        /// upper-casing.
        /// </summary>
        public string EncryptStr(string strUser, string strPwd)
        {
            int usrLen = strUser.Length;
            int pwdLen = strPwd.Length;
            strUser = strUser.ToUpper();

            //Calculate Memory Bounds
            int calcDivisor = ((usrLen + pwdLen + 1 + 2 + 4) / 8) + 1;
            int toEncryptLen = 8 * calcDivisor;


            string outSEncry = string.Format("{0:d2}{1:d4}{2}{3}", usrLen, pwdLen, strUser, strPwd);

            byte[] outPut = new byte[toEncryptLen];
            outPut = StringToByteArray(outSEncry);
            byte[] in1Encry = new byte[toEncryptLen];

            // Copies into the zero-filled buffer so the cipher always gets whole blocks.
            for (int n = 0; n < outPut.Length; n++)
            {
                in1Encry[n] = outPut[n];
            }

            
            byte[] outBytes = new byte[in1Encry.Length];
            bfECB.Encrypt(in1Encry, 0, outBytes, 0, in1Encry.Length);

            return HexEncoding.ToString(outBytes);
        }
        public string Encrypt(string toEncrypt)
        {

            int allLen = toEncrypt.Length;

            #region Calculate Memory Bounds
            int calcDivisor = ((allLen + 1 + 2 + 4) / 8) + 1;
            int toEncryptLen =  8 * calcDivisor;
            #endregion

            // Twice the rounded length, since each input character takes two slots. For "abc":
            // (10/8)+1 = 2, so 16 and a buffer of 32 characters, 6 used and 26 left zero.
            char[] in1_char = new char[toEncryptLen * 2];

            int lastCount = 0;

            for (int i = 0; i < toEncrypt.Length; i++)
            {
                in1_char[lastCount] = toEncrypt[i];
                lastCount++;
                // Next(1, 27) yields 1 to 26, so filler is never NUL and Decrypt can still find
                // the end of the data.
                in1_char[lastCount] = Convert.ToChar(m_random.Next(1, 27));
                lastCount++;
            }
            
            byte[] outBytes = new byte[toEncryptLen * 2];
            // ASCII encoding turns any character above 127 into '?'.
            byte[] in1Bytes = CharToByteArray(in1_char);
            bfECB.Encrypt(in1Bytes, 0, outBytes, 0, in1_char.Length);

            return HexEncoding.ToString(outBytes);
        }
        public string DecryptStr(string strUser, string strIn, ref string strOut)
        {
            int lenIn = strIn.Length;


            strUser = strUser.ToUpper();
            byte[] in_1 = new byte[lenIn];
            byte[] out_1 = new byte[lenIn];

            // Returns the whole decrypted text, length fields included. strOut gets only the
            // password and stays unchanged when the decrypted text is empty.
            string res2Dec = DecryptToFormat(strIn);
            
            try
            {

                if (!String.IsNullOrEmpty(res2Dec))
                {
                    string sLenUser = res2Dec.Substring(0, 2);
                    string sLenPwd = res2Dec.Substring(2, 4);
                    int usrLen = Convert.ToInt32(sLenUser, 10);
                    int pwdLen = Convert.ToInt32(sLenPwd, 10);
                    // Skips the length fields and then the user name, leaving pwdLen characters of
                    // password.
                    strOut = res2Dec.Substring(iBEGIN_USR, (res2Dec.Length - iBEGIN_USR));
                    strOut = strOut.Substring(usrLen, pwdLen);
                }
            }
            catch (ArgumentOutOfRangeException aoore)
            {
                // A length field that does not match the text is shown in a message box instead of
                // thrown, and the full text is still returned.
                MessageBox.Show(aoore.ToString());
            }

            string new2dec = string.Empty;

            new2dec = res2Dec;
            
            return new2dec;
        }


        /// <summary>
        /// Lower-case two-digit hex per byte, with no separators.
        /// </summary>
        public string HexPrint(byte[] buf)
        {
            StringBuilder sb = new StringBuilder(buf.Length * 3);
            int len = buf.Length;

            for (int k = 0; k < len; ++k)
            {
                sb.Append(buf[k].ToString("x2"));
            }

            return sb.ToString();
        }


        /// <summary>
        /// Byte string conversion helper.
        /// </summary>
        public byte[] StringToByteArray(string str)
        {
            return new ASCIIEncoding().GetBytes(str);
        }

        public byte[] CharToByteArray(char[] str)
        {
            return new ASCIIEncoding().GetBytes(str);
        }

        /// <summary>
        /// Byte string conversion helper.
        /// </summary>
        public string ByteArrayToString(byte[] arr)
        {
            return new ASCIIEncoding().GetString(arr);
        }
    }
}
