// Stand-in for the maker's licence and sign-in component AppRole, which is not to be had. It
// stands for a licence server and always refuses: CheckRole is false and Start answers "0", so
// nobody is licensed and nobody is signed in.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace AppRole
{
    public class RoleConfig
    {
        public static string Pid;
        public static string Pname;

        /// <summary>
        /// The MD5 of the file at path, in hex.
        /// </summary>
        public static string GetMd5Hash(string path)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(path))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "");
            }
        }

        public bool CheckRole()
        {
            return false;
        }

        public string Start()
        {
            return "0";
        }
    }

    public class Login
    {
        public static string lname = "";
        public static string lpwd = "";
    }

    public class Jiami
    {
        /// <summary>
        /// AES with a key and IV taken from the SHA-256 of key; the cipher text in hex.
        /// </summary>
        public string Encrypt(string text, string key)
        {
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
            {
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            byte[] iv = new byte[16];
            Array.Copy(hash, iv, iv.Length);
            byte[] plain = Encoding.UTF8.GetBytes(text);
            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(hash, iv))
            {
                return BitConverter.ToString(encryptor.TransformFinalBlock(plain, 0, plain.Length)).Replace("-", "");
            }
        }
    }

    /// <summary>
    /// The settings control of the dialogs; a click on it raises UpdateEvent.
    /// </summary>
    public class UC_Set : UserControl
    {
        public static string Pid;
        public static bool IsSale;
        public static string Logname;
        public static string Password;
        public static string Pname;
        public static string Version;
        public static string ImgPath;

        public delegate void UpdateDelegate();

        public static event UpdateDelegate UpdateEvent;

        public UC_Set()
        {
            Click += delegate
            {
                if (UpdateEvent != null)
                {
                    UpdateEvent();
                }
            };
        }
    }
}
