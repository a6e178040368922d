// Runtime stand-in (see Runtime.cs): strings, numbers, dates, settings, encryption and class loading.
using System;
using System.Configuration;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using GeneXus.Application;

namespace GeneXus.Configuration
{
   public static class Config
   {
      // web.config appSettings; a process started outside the site (the tests) takes the
      // environment variable of the same name.
      public static string Get( string key )
      {
         return ConfigurationManager.AppSettings[key] ?? Environment.GetEnvironmentVariable(key);
      }
   }
}

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      public static int StrCmp( string a, string b ) { return string.CompareOrdinal(RTrim(a), RTrim(b)); }
      public static string RTrim( string s ) { return (s ?? "").TrimEnd(' '); }
      public static string LTrim( string s ) { return (s ?? "").TrimStart(' '); }
      public static string Trim( string s ) { return (s ?? "").Trim(' '); }
      public static int Len( string s ) { return RTrim(s).Length; }
      public static string Left( string s, int n ) { s ??= ""; return n <= 0 ? "" : s.Substring(0, Math.Min(n, s.Length)); }
      public static string Right( string s, int n ) { s ??= ""; return n <= 0 ? "" : s.Substring(Math.Max(0, s.Length - n)); }
      public static string Upper( string s ) { return (s ?? "").ToUpperInvariant(); }
      public static string PadL( string s, int n, string c ) { return (s ?? "").PadLeft(n, c[0]); }
      public static string Str( decimal v, int len, int dec ) { return NToC(v, len, dec, ".", "").PadLeft(len); }
      public static string LTrimStr( decimal v, int len, int dec ) { return NToC(v, len, dec, ".", "").TrimStart(); }
      // Number to text with the given decimal and thousands separators.
      public static string NToC( decimal v, int len, int dec, string decSep, string thSep )
      {
         var nf = new NumberFormatInfo { NumberDecimalSeparator = decSep, NumberGroupSeparator = thSep };
         string s = Math.Round(v, dec).ToString((thSep.Length > 0 ? "#,0" : "0") + (dec > 0 ? "." + new string('0', dec) : ""), nf);
         return s.PadLeft(len);
      }
   }

   public static class NumberUtil
   {
      public static decimal Val( string s, string decSep )
      {
         s = (s ?? "").Trim();
         if ( decSep != "." ) s = s.Replace(".", "").Replace(decSep, ".");
         int end = 0;
         while ( end < s.Length && (char.IsDigit(s[end]) || s[end] == '.' || (end == 0 && s[end] == '-')) ) end++;
         decimal.TryParse(s.Substring(0, end), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal r);
         return r;
      }
      public static long Int( long v ) { return v; }
   }

   public static class DateTimeUtil
   {
      public static DateTime Today( IGxContext context ) { return DateTime.Today; }
      public static int Year( DateTime d ) { return d == DateTime.MinValue ? 0 : d.Year; }
      public static int Month( DateTime d ) { return d == DateTime.MinValue ? 0 : d.Month; }
      public static int Day( DateTime d ) { return d == DateTime.MinValue ? 0 : d.Day; }
      public static DateTime ResetTime( DateTime d ) { return d.Date; }
      public static DateTime DateEndOfMonth( DateTime d )
      {
         return d == DateTime.MinValue ? d : new DateTime(d.Year, d.Month, DateTime.DaysInMonth(d.Year, d.Month));
      }
      public static DateTime DAdd( DateTime d, int days ) { return d == DateTime.MinValue ? d : d.AddDays(days); }
      public static int DDiff( DateTime a, DateTime b ) { return (int)(a.Date - b.Date).TotalDays; }
      // Dates travel in URLs as yyyyMMdd, empty for no date.
      public static string FormatDateParm( DateTime d ) { return d == DateTime.MinValue ? "" : d.ToString("yyyyMMdd", CultureInfo.InvariantCulture); }
      public static DateTime ParseDateParm( string s )
      {
         return DateTime.TryParseExact(s ?? "", "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) ? d : DateTime.MinValue;
      }
   }
}

namespace GeneXus.Encryption
{
   public static class Crypto
   {
      public static string GetServerKey( ) { return GeneXus.Configuration.Config.Get("GX_SERVER_KEY") ?? ""; }

      // A new random key for a session.
      public static string GetEncryptionKey( )
      {
         var b = new byte[16];
         using ( var rng = RandomNumberGenerator.Create() ) rng.GetBytes(b);
         return BitConverter.ToString(b).Replace("-", "");
      }

      public static string CheckSum( string s, int len )
      {
         using ( var sha = SHA256.Create() )
            return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(s ?? ""))).Replace("-", "").Substring(0, len);
      }

      // AES-256-CBC with a random IV in front; the key is the SHA-256 of the key text.
      public static string Encrypt64( string value, string key )
      {
         // Encrypt64 here is AES, while GeneXus's Encrypt64 uses Twofish, so a text encrypted by
         // one cannot be decrypted by the other.
         using ( var aes = NewAes(key) )
         {
            aes.GenerateIV();
            byte[] plain = Encoding.UTF8.GetBytes(value ?? "");
            byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
            var all = new byte[aes.IV.Length + cipher.Length];
            aes.IV.CopyTo(all, 0);
            cipher.CopyTo(all, aes.IV.Length);
            return Convert.ToBase64String(all);
         }
      }

      // Empty when the text is not one that this key encrypted.
      public static string Decrypt64( string value, string key )
      {
         try
         {
            byte[] all = Convert.FromBase64String(value ?? "");
            using ( var aes = NewAes(key) )
            {
               aes.IV = Subarray(all, 0, 16);
               return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(all, 16, all.Length - 16));
            }
         }
         catch ( Exception ) { return ""; }
      }

      // The same, in a form that can stand in a URL.
      public static string UriEncrypt64( string value, string key ) { return Encrypt64(value, key).Replace('+', '-').Replace('/', '_').TrimEnd('='); }
      public static string UriDecrypt64( string value, string key )
      {
         string s = (value ?? "").Replace('-', '+').Replace('_', '/');
         return Decrypt64(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '='), key);
      }

      private static Aes NewAes( string key )
      {
         var aes = Aes.Create();
         using ( var sha = SHA256.Create() ) aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
         return aes;
      }

      private static byte[] Subarray( byte[] b, int from, int len ) { var r = new byte[len]; Array.Copy(b, from, r, 0, len); return r; }
   }
}

namespace GeneXus.Metadata
{
   public static class ClassLoader
   {
      // The generated code names an assembly per object; here every class is in a loaded assembly.
      public static object GetInstance( string assemblyName, string className, object[] args )
      {
         Type t = Type.GetType(className + ", " + assemblyName, false);
         foreach ( var a in AppDomain.CurrentDomain.GetAssemblies() ) t ??= a.GetType(className, false);
         return Activator.CreateInstance(t, args);
      }
   }
}
