// Stand-in for the licence component of part 018 (README, "Stand-ins"). It holds no right for any
// product and starts no trial: CheckRole is false and Start answers "0" (neither "1", trial, nor
// "2", full). Its own hash is not the one part 018 checks, so part 018 refuses before asking it.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace AppRole
{
    public class RoleConfig
    {
        /// <summary>The product id that the caller asks about.</summary>
        public static string Pid { get; set; }

        /// <summary>The product name that the caller asks about.</summary>
        public static string Pname { get; set; }

        /// <summary>The MD5 of the file's bytes, as 32 lower-case hexadecimal digits.</summary>
        public static string GetMd5Hash(string fileName)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(fileName))
            {
                var text = new StringBuilder();
                foreach (byte b in md5.ComputeHash(stream))
                    text.Append(b.ToString("x2"));
                return text.ToString();
            }
        }

        /// <summary>Whether the store holds a right for the product: it holds none.</summary>
        public bool CheckRole()
        {
            return false;
        }

        /// <summary>Asks for a trial ("1") or a full right ("2"); no right is granted ("0").</summary>
        public string Start()
        {
            return "0";
        }
    }
}
