// Stand-in for the runtime's utilities: string, number and date functions (dates dd/mm/yy),
// structured types with their XML form, collections, and the encryption the session cookie uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using GeneXus.Application;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      public static string Str( decimal value, int length, int decimals )
      {
         string s = Math.Round(value, decimals, MidpointRounding.AwayFromZero).ToString("F" + decimals, CultureInfo.InvariantCulture);
         return s.Length > length ? new string('*', length) : s.PadLeft(length);
      }
      public static string LTrimStr( decimal value, int length, int decimals ) { return LTrim(Str(value, length, decimals)); }
      public static string NToC( decimal value, int length, int decimals, string decSep, string thousandSep )
      {
         return LTrim(Str(value, length, decimals)).Replace(".", decSep);
      }
      public static string Trim( string s ) { return (s ?? "").Trim(' '); }
      public static string LTrim( string s ) { return (s ?? "").TrimStart(' '); }
      public static string RTrim( string s ) { return (s ?? "").TrimEnd(' '); }
      public static string PadL( string s, int length, string pad ) { s = s ?? ""; return s.Length >= length ? s : s.PadLeft(length, pad[0]); }
      public static string PadR( string s, int length, string pad ) { s = s ?? ""; return s.Length >= length ? s : s.PadRight(length, pad[0]); }
      public static int StrCmp( string a, string b ) { return String.CompareOrdinal(RTrim(a), RTrim(b)); }
      public static bool StrToBool( string s ) { s = Trim(s).ToLower(); return s == "true" || s == "1"; }
      public static string BoolToStr( bool b ) { return b ? "true" : "false"; }
      public static string Substring( string s, int start, int length )
      {
         s = s ?? "";
         if ( start < 1 || start > s.Length ) return "";
         return s.Substring(start - 1, Math.Min(length, s.Length - start + 1));
      }
      public static bool Like( string s, string pattern )
      {
         string re = "^" + Regex.Escape(RTrim(pattern)).Replace("%", ".*").Replace("_", ".") + "$";
         return Regex.IsMatch(s ?? "", re, RegexOptions.Singleline);
      }
      public static string NewLine( ) { return "\r\n"; }
   }

   public static class NumberUtil
   {
      static Random rnd = new Random();
      public static decimal Val( string s, string decSep )
      {
         Match m = Regex.Match(StringUtil.Trim(s), @"^[-+]?\d*(\.\d+)?");
         decimal d;
         return Decimal.TryParse(m.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0;
      }
      public static long Int( long value ) { return value; }
      public static double Random( ) { return rnd.NextDouble(); }
   }

   public static class DateTimeUtil
   {
      public static DateTime Today( IGxContext context ) { return DateTime.Today; }
      public static DateTime Now( IGxContext context ) { return DateTime.Now; }
      public static DateTime ResetTime( DateTime d ) { return d.Date; }
      public static DateTime TAdd( DateTime d, int seconds ) { return d == DateTime.MinValue ? d : d.AddSeconds(seconds); }
      /// <summary>A date as a URL parameter: yyyyMMdd, empty for an empty date.</summary>
      public static string FormatDateParm( DateTime d ) { return d == DateTime.MinValue ? "" : d.ToString("yyyyMMdd", CultureInfo.InvariantCulture); }
      /// <summary>Reads back a date written by FormatDateParm.</summary>
      public static DateTime ParseDateParm( string s )
      {
         DateTime d;
         return DateTime.TryParseExact(s, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
      }
   }

   /// <summary>Number and date conversions as the user sees them: numbers with "." for
   /// decimals, dates as dd/mm/yy.</summary>
   public class LocalUtil
   {
      /// <summary>Text to number; a text that is not a number gives decimal.MinValue, which every
      /// range check of the callers refuses. An empty text is 0.</summary>
      public decimal CToN( string s, string thousandSep, string decSep )
      {
         s = StringUtil.Trim(s).Replace(thousandSep, "");
         if ( s == "" ) return 0;
         decimal d;
         return Decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : decimal.MinValue;
      }
      static bool TryDate( string s, out DateTime d )
      {
         d = DateTime.MinValue;
         s = StringUtil.Trim(s);
         if ( s == "" || s.Replace("/", "").Trim() == "" ) return true;
         return DateTime.TryParseExact(s, new[] { "d/M/yy", "d/M/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
      }
      /// <summary>1 when the text is a valid date (or empty), 0 when it is not.</summary>
      public int VCDate( string s, int fmt ) { DateTime d; return TryDate(s, out d) ? 1 : 0; }
      public DateTime CToD( string s, int fmt ) { DateTime d; return TryDate(s, out d) ? d : DateTime.MinValue; }
      public string DToC( DateTime d, int fmt, string sep )
      {
         return d == DateTime.MinValue ? "" : d.ToString("dd" + sep + "MM" + sep + "yy", CultureInfo.InvariantCulture);
      }
      public string Format( DateTime d, string picture ) { return DToC(d, 2, "/"); }
      public string TToC( DateTime d, int dateDigits, int timeDigits, int ampm, int fmt, string dsep, string tsep, string sep )
      {
         return d == DateTime.MinValue ? "" : DToC(d, fmt, dsep) + sep + d.ToString("HH" + tsep + "mm", CultureInfo.InvariantCulture);
      }
   }

   public static class GXUtil
   {
      public static string EncodeJSConstant( string s )
      {
         return (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n");
      }
      public static void SaveToEventLog( string source, Exception e ) { Console.Error.WriteLine(source + ": " + e); }
   }

   public class GxStringCollection
   {
      List<string> items = new List<string>();
      public int Count { get { return items.Count; } }
      public void Add( string s ) { items.Add(s); }
      public void Clear( ) { items.Clear(); }
      public string Item( int i ) { return items[i - 1]; }
   }

   public static class GXDbFile
   {
      public static string PathToUrl( string path ) { return path; }
   }

   /// <summary>A collection of structured-type items, 1-based as the callers read it.</summary>
   public class GXBaseCollection<T> : List<T>
   {
      public void Add( T item, int index ) { if ( index == 0 ) Add(item); else Insert(index - 1, item); }
      public T Item( int i ) { return this[i - 1]; }
   }

   /// <summary>A structured type: its gxTpr_ properties are its fields, kept in XML by name.</summary>
   public abstract class GxUserType
   {
      protected IGxContext context;
      protected GxUserType( ) { }
      protected GxUserType( IGxContext context ) { this.context = context; }

      public string ToXml( bool includeHeader, bool includeState, string name, string nameSpace )
      {
         StringBuilder sb = new StringBuilder();
         using ( XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader }) )
         {
            w.WriteStartElement(name, nameSpace);
            WriteFields(w, nameSpace);
            w.WriteEndElement();
         }
         return sb.ToString();
      }

      void WriteFields( XmlWriter w, string ns )
      {
         foreach ( PropertyInfo p in GetType().GetProperties() )
         {
            if ( !p.Name.StartsWith("gxTpr_") ) continue;
            string field = p.Name.Substring(6);
            object v = p.GetValue(this, null);
            System.Collections.IList list = v as System.Collections.IList;
            w.WriteStartElement(field, ns);
            if ( list != null )
            {
               foreach ( GxUserType item in list )
               {
                  w.WriteStartElement("Item", ns);
                  item.WriteFields(w, ns);
                  w.WriteEndElement();
               }
            }
            else if ( v is DateTime ) w.WriteString(((DateTime)v).ToString("o", CultureInfo.InvariantCulture));
            else w.WriteString(Convert.ToString(v, CultureInfo.InvariantCulture));
            w.WriteEndElement();
         }
      }

      /// <summary>Loads the fields from XML written by ToXml; an empty or invalid text leaves
      /// the fields as they are and returns false.</summary>
      public bool FromXml( string xml, string nameSpace )
      {
         if ( String.IsNullOrEmpty(xml) ) return false;
         XmlDocument doc = new XmlDocument();
         try { doc.LoadXml(xml); } catch ( XmlException ) { return false; }
         ReadFields(doc.DocumentElement);
         return true;
      }

      void ReadFields( XmlElement e )
      {
         foreach ( XmlNode n in e.ChildNodes )
         {
            PropertyInfo p = GetType().GetProperty("gxTpr_" + n.LocalName);
            if ( p == null ) continue;
            object v = p.GetValue(this, null);
            System.Collections.IList list = v as System.Collections.IList;
            if ( list != null )
            {
               list.Clear();
               Type t = p.PropertyType.GetGenericArguments()[0];
               foreach ( XmlNode item in n.ChildNodes )
               {
                  GxUserType o = (GxUserType)Activator.CreateInstance(t, new object[] { context });
                  o.ReadFields((XmlElement)item);
                  list.Add(o);
               }
            }
            else if ( p.CanWrite )
            {
               Type t = p.PropertyType;
               p.SetValue(this, t == typeof(string) ? n.InnerText : t == typeof(DateTime) ? DateTime.Parse(n.InnerText, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind) : Convert.ChangeType(n.InnerText, t, CultureInfo.InvariantCulture), null);
            }
         }
      }
   }
}

namespace GeneXus.Encryption
{
   using GeneXus.Application;

   /// <summary>AES encryption of text under a hex key, written as base64.</summary>
   public static class Crypto
   {
      public static string GetEncryptionKey( )
      {
         byte[] b = new byte[16];
         using ( RandomNumberGenerator r = RandomNumberGenerator.Create() ) r.GetBytes(b);
         return BitConverter.ToString(b).Replace("-", "");
      }
      public static string GetServerKey( )
      {
         string k = new GxContext(null).GetSetting("ServerKey");
         return k == "" ? "00000000000000000000000000000000" : k;
      }
      static byte[] Key( string key )
      {
         using ( SHA256 sha = SHA256.Create() ) return sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
      }
      public static string Encrypt64( string text, string key )
      {
         using ( Aes aes = Aes.Create() )
         {
            aes.Key = Key(key);
            aes.GenerateIV();
            byte[] plain = Encoding.UTF8.GetBytes(text ?? "");
            byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
            byte[] all = new byte[aes.IV.Length + cipher.Length];
            Buffer.BlockCopy(aes.IV, 0, all, 0, aes.IV.Length);
            Buffer.BlockCopy(cipher, 0, all, aes.IV.Length, cipher.Length);
            return Convert.ToBase64String(all);
         }
      }
      /// <summary>Decrypts what Encrypt64 wrote; a text that does not decrypt gives "".</summary>
      public static string Decrypt64( string text, string key )
      {
         try
         {
            byte[] all = Convert.FromBase64String(text ?? "");
            using ( Aes aes = Aes.Create() )
            {
               aes.Key = Key(key);
               byte[] iv = new byte[16];
               Buffer.BlockCopy(all, 0, iv, 0, 16);
               aes.IV = iv;
               byte[] plain = aes.CreateDecryptor().TransformFinalBlock(all, 16, all.Length - 16);
               return Encoding.UTF8.GetString(plain);
            }
         }
         catch ( Exception )
         {
            return "";
         }
      }
   }
}
