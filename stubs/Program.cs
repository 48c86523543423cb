// Stand-in for the web server: does the host's part for one request and no more. It makes the
// request current, creates the page through its parameterless constructor, calls webExecute(), and
// prints the status or redirect, the HTML, and the session after the request.
//    mono Tareas.exe 'wbp_act_tareas02.aspx?1,Name,Description,OWNER,20261101,blue,DSP'
//       [--post NAME=VALUE]... [--cookie NAME=VALUE]... [--session NAME=VALUE]...
using System;
using System.Collections.Generic;
using GeneXus.Http;
using GeneXus.Procedure;

namespace GeneXus.Application
{
   public static class GxHost
   {
      public static int Main( string[] args)
      {
         string url = args.Length > 0 ? args[0] : "";
         int q = url.IndexOf('?');
         GxWebRequest request = new GxWebRequest("GET", q < 0 ? url : url.Substring(0, q), q < 0 ? "" : url.Substring(q + 1));
         for ( int i = 1; i + 1 < args.Length; i += 2 )
         {
            int eq = args[i + 1].IndexOf('=');
            string name = eq < 0 ? args[i + 1] : args[i + 1].Substring(0, eq);
            string value = eq < 0 ? "" : args[i + 1].Substring(eq + 1);
            Dictionary<string, string> target = args[i] == "--post" ? request.Form : args[i] == "--cookie" ? request.Cookies : args[i] == "--session" ? request.Session : null;
            if ( target == null )
            {
               Console.Error.WriteLine("unknown option " + args[i]);
               return 2;
            }
            target[name] = value;
         }
         if ( request.Form.Count > 0 )
            request.Method = "POST";
         string page = request.Page.EndsWith(".aspx") ? request.Page.Substring(0, request.Page.Length - 5) : request.Page;
         Type type = typeof(GxHost).Assembly.GetType("GeneXus.Programs." + page);
         if ( type == null || !typeof(GXDataArea).IsAssignableFrom(type) )
         {
            Console.WriteLine("404 Not Found: " + request.Page);
            return 1;
         }
         GxWebRequest.Current = request;
         ((GXDataArea)Activator.CreateInstance(type)).webExecute();
         GXProcedure.WaitSubmitted();
         Console.WriteLine(request.RedirectUrl.Length > 0 ? "302 Location: " + request.RedirectUrl : request.Status + " OK");
         Console.WriteLine(request.Output);
         Console.WriteLine("-- session");
         foreach ( KeyValuePair<string, string> item in request.Session )
            Console.WriteLine(item.Key + "=" + item.Value);
         return 0;
      }
   }
}
