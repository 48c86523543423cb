// Stand-in: the request that a web server hands to a page (method, query, posted fields, cookies,
// session) and the response it collects (HTML, redirect). The host in Program.cs makes one current.
using System.Collections.Generic;
using System.Text;

namespace GeneXus.Application
{
   public class GxWebRequest
   {
      public static GxWebRequest Current;

      public string Method = "GET";
      public string Page = "";
      public string Query = "";
      public Dictionary<string, string> Form = new Dictionary<string, string>();
      public Dictionary<string, string> Cookies = new Dictionary<string, string>();
      public Dictionary<string, string> Session = new Dictionary<string, string>();
      public StringBuilder Output = new StringBuilder();
      public string RedirectUrl = "";
      public int Status = 200;

      public GxWebRequest( string method, string page, string query)
      {
         Method = method;
         Page = page;
         Query = query ?? "";
      }
   }
}
