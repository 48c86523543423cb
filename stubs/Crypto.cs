// Stand-in for the generator runtime's encryption (namespace GeneXus.Encryption): Decrypt64 is a
// real AES-128 (ECB, PKCS7) decryption of base64 text with a key of 32 hex digits; empty or invalid
// text gives "". A value for it (a remember-me cookie, say) is made by hand with:
//    printf '%s' 'VALUE' | openssl enc -aes-128-ecb -K KEY32HEX -base64 -A
using System;
using System.Security.Cryptography;
using System.Text;

namespace GeneXus.Encryption
{
   public static class Crypto
   {
      static readonly string serverKey = Guid.NewGuid().ToString("N");

      public static string GetServerKey( )
      {
         return serverKey;
      }

      public static string Decrypt64( string text, string key)
      {
         try
         {
            if ( string.IsNullOrEmpty(text) || key == null || key.Length != 32 )
               return "";
            byte[] k = new byte[16];
            for ( int i = 0; i < 16; i++ )
               k[i] = Convert.ToByte(key.Substring(2 * i, 2), 16);
            byte[] data = Convert.FromBase64String(text);
            using ( Aes aes = Aes.Create() )
            {
               aes.Mode = CipherMode.ECB;
               aes.Padding = PaddingMode.PKCS7;
               aes.Key = k;
               using ( ICryptoTransform d = aes.CreateDecryptor() )
                  return Encoding.UTF8.GetString(d.TransformFinalBlock(data, 0, data.Length));
            }
         }
         catch ( Exception )
         {
            return "";
         }
      }
   }
}
