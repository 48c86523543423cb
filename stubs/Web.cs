// Stand-in: the web runtime of the generator's framework, as far as the board page calls it: the page
// base (GXDataArea), web components, grids, rows, combos, the form and GxWebStd. It writes plain HTML
// and no client script: requests are full GETs and form POSTs, a label or button that fires a server
// event is a submit button named _EventName, an invisible field is an <input type="hidden"> so its
// value posts back. Ajax members are no-ops (isAjaxCallMode/isFullAjaxMode are false).
// Web components are created by name; the forms that no file holds get a placeholder that draws its
// name and the parameters it was prepared with.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.WebControls;

namespace GeneXus.Application
{
   public partial class IGxContext
   {
      public int nUserReturn ;
      public int wjLocDisableFrm ;
      public int wbGlbDoneStart ;
      public HttpAjaxContext httpAjaxContext = new HttpAjaxContext();

      public void WriteHtmlText( string s )
      {
         request.Output.Append(s);
      }

      public bool WillRedirect( )
      {
         return !string.IsNullOrEmpty(request.RedirectUrl);
      }

      public void DoAjaxRefreshForm( )
      {
      }

      public bool isSpaRequest( )
      {
         return false;
      }
   }
}

namespace GeneXus.Http
{
   public class HttpAjaxContext
   {
      public void ajax_rspStartCmp( string wrapper )
      {
      }

      public void ajax_rspEndCmp( )
      {
      }

      public void ajax_rsp_assign_sdt_attri( string cmpCtx, bool sendAjax, string name, object value )
      {
      }
   }

   public class GXDataArea
   {
      public IGxContext context ;
      public bool IsMain ;
      public bool isStatic ;
      private int nextPar ;

      public msglist GX_msglist
      {
         get { return context.GX_msglist; }
      }

      public virtual void webExecute( )
      {
      }

      protected virtual void createObjects( )
      {
      }

      public virtual void initialize( )
      {
      }

      public virtual void initialize_properties( )
      {
      }

      public virtual void InitializeDynEvents( )
      {
      }

      public virtual bool SupportAjaxEvent( )
      {
         return false;
      }

      public virtual void cleanup( )
      {
      }

      protected void flushBuffer( )
      {
      }

      protected string cgiGet( string name )
      {
         string value;
         if ( context.request.Form.TryGetValue(name, out value) && value != null )
         {
            return value;
         }
         return "";
      }

      /// The page's parameters, in order: the query `?a,b,c` split at the commas and URL-decoded;
      /// "" past the last one.
      protected string GetNextPar( )
      {
         string[] parms = context.request.Query.TrimStart('?').Split(',');
         string value = nextPar < parms.Length ? HttpUtility.UrlDecode(parms[nextPar]) : "";
         nextPar++;
         return value;
      }

      protected void AssignAttri( string cmpCtx, bool sendAjax, string name, string value )
      {
      }

      protected void AssignProp( string cmpCtx, bool sendAjax, string control, string property, string value, bool sendAjaxProp )
      {
      }

      protected void CallWebObject( string url )
      {
         context.request.RedirectUrl = url;
         context.request.Status = 302;
      }

      protected string formatLink( string link )
      {
         return link;
      }

      protected string UrlEncode( string s )
      {
         return HttpUtility.UrlEncode(s ?? "");
      }

      protected string Decrypt64( string text, string key )
      {
         return Crypto.Decrypt64(text, key);
      }

      /// A keyed hash of a row's value, written next to the row as gxhash_*; no request here checks it.
      protected string GetSecureSignedToken( string rowId, string value, IGxContext ctx )
      {
         using ( HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(Crypto.GetServerKey())) )
         {
            byte[] hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(rowId + "\n" + value.Trim()));
            return Convert.ToBase64String(hash);
         }
      }

      protected GXWebComponent GetWebComponent( Type caller, string ns, string name, Object[] ctorArgs )
      {
         // The type lookup ignores case (the true argument), and ctorArgs go to whichever
         // constructor of that type matches them.
         Type t = caller.Assembly.GetType(ns + "." + name, false, true);
         if ( t != null && typeof(GXWebComponent).IsAssignableFrom(t) )
         {
            return (GXWebComponent)Activator.CreateInstance(t, ctorArgs);
         }
         return new GXPlaceholderWebComponent(context, name);
      }

      protected bool isAjaxCallMode( )
      {
         return false;
      }

      protected bool isFullAjaxMode( )
      {
         return false;
      }

      protected void setEventMetadata( string evt, string metadata )
      {
      }

      protected void disableJsOutput( )
      {
      }

      protected void enableJsOutput( )
      {
      }

      protected void DoAjaxLoad( int gridId, GXWebRow row )
      {
      }
   }

   public class GXWebComponent : GXDataArea
   {
      public string Name = "";

      public virtual void ComponentInit( )
      {
      }

      public virtual void setjustcreated( )
      {
      }

      public virtual void componentprepare( Object[] parms )
      {
      }

      public virtual void componentbind( Object[] values )
      {
      }

      public virtual void componentstart( )
      {
      }

      public virtual void componentdraw( )
      {
      }
   }

   public class GXNullWebComponent : GXWebComponent
   {
   }

   public class GXPlaceholderWebComponent : GXWebComponent
   {
      private Object[] prepared = new Object[0];

      public GXPlaceholderWebComponent( IGxContext context, string name )
      {
         this.context = context;
         Name = name;
      }

      public override void componentprepare( Object[] parms )
      {
         prepared = parms ?? new Object[0];
      }

      public override void componentdraw( )
      {
         string[] texts = new string[prepared.Length];
         for ( int i = 0 ; i < prepared.Length ; i++ )
         {
            texts[i] = Convert.ToString(prepared[i], System.Globalization.CultureInfo.InvariantCulture);
         }
         context.WriteHtmlText("<div class=\"gx-component\" data-component=\"" + GxWebStd.Encode(Name) + "\">" + GxWebStd.Encode(Name + "(" + string.Join(", ", texts) + ")") + "</div>");
      }
   }
}

namespace GeneXus.Http.Server
{
   public class GxHttpRequest
   {
      private IGxContext context ;

      public GxHttpRequest( IGxContext context )
      {
         this.context = context;
      }

      public string Method
      {
         get { return context.GetRequestMethod(); }
      }
   }
}

namespace GeneXus.WebControls
{
   public class GXWebForm
   {
      public string Internalname = "";
      public string Headerrawhtml = "";
      public string Background = "";
      public int Textcolor ;
      public int Backcolor ;
      public string Caption = "";
   }

   public class GXWebColumn
   {
   }

   public class GXCombobox
   {
      private List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
      public string Name = "";
      public string WebTags = "";
      public string CurrentValue = "";
      public int Visible = 1 ;
      public int Enabled = 1 ;

      public int ItemCount
      {
         get { return items.Count; }
      }

      public void addItem( string value, string description, short index )
      {
         items.Add(new KeyValuePair<string, string>(value, description));
      }

      public string getValidValue( string value )
      {
         foreach ( KeyValuePair<string, string> item in items )
         {
            if ( item.Key == value )
            {
               return value;
            }
         }
         return items.Count > 0 ? items[0].Key : value;
      }

      public string ToJavascriptSource( )
      {
         StringBuilder sb = new StringBuilder("[");
         foreach ( KeyValuePair<string, string> item in items )
         {
            sb.Append(sb.Length > 1 ? "," : "").Append("[\"").Append(HttpUtility.JavaScriptStringEncode(item.Key)).Append("\",\"").Append(HttpUtility.JavaScriptStringEncode(item.Value)).Append("\"]");
         }
         return sb.Append("]").ToString();
      }

      public string ToHtml( string name, string value, string cssClass, bool enabled )
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("<select id=\"").Append(GxWebStd.Encode(name)).Append("\" name=\"").Append(GxWebStd.Encode(name)).Append("\" class=\"").Append(GxWebStd.Encode(cssClass)).Append("\"").Append(enabled ? "" : " disabled").Append(">");
         foreach ( KeyValuePair<string, string> item in items )
         {
            sb.Append("<option value=\"").Append(GxWebStd.Encode(item.Key)).Append("\"").Append(item.Key == value ? " selected" : "").Append(">").Append(GxWebStd.Encode(item.Value)).Append("</option>");
         }
         return sb.Append("</select>").ToString();
      }
   }

   public class GXWebGrid
   {
      private IGxContext context ;
      private List<GXWebRow> rows = new List<GXWebRow>();
      private Dictionary<string, object> properties = new Dictionary<string, object>();
      public int PageSize ;

      public GXWebGrid( IGxContext context )
      {
         this.context = context;
      }

      public void AddObjectProperty( string name, object value )
      {
         properties[name] = value;
      }

      public void ClearRows( )
      {
         rows.Clear();
      }

      public void AddRow( GXWebRow row )
      {
         rows.Add(row);
      }

      public int GetWrapped( )
      {
         return 0;
      }

      public string GetHtml( string id )
      {
         object cssClass;
         StringBuilder sb = new StringBuilder();
         // Of the properties set through AddObjectProperty, only Class reaches the HTML. PageSize
         // is not applied either, so every added row is drawn.
         sb.Append("<div id=\"").Append(GxWebStd.Encode(id)).Append("\" class=\"gx-grid ").Append(GxWebStd.Encode(properties.TryGetValue("Class", out cssClass) ? Convert.ToString(cssClass) : "")).Append("\">");
         foreach ( GXWebRow row in rows )
         {
            sb.Append("<div class=\"gx-row\">").Append(row.Html).Append("</div>");
         }
         return sb.Append("</div>").ToString();
      }
   }

   /// A row collects the HTML of its controls in the order they are added. Props follow the page's
   /// arrays: div_start {id, visible, ..., class(6)} (an invisible div drops what it holds);
   /// label {id, caption, .., event(5), .., class(7), .., visible(10), .., format(12): 1 HTML, 0 text};
   /// html_label {for, caption, class, shown(3)}; html_textarea {id, value, .., format(4): 2 HTML,
   /// visible(5), .., class(13), .., type(23)}; edit {id, value, formatted(2), .., event(4), ..,
   /// class(11), .., visible(16), enabled(17)}; combobox {combo, id, value, .., visible(9),
   /// enabled(10), .., class(18)}; button {id, caption, class, event, visible}; grid {id, container}.
   public class GXWebRow
   {
      private StringBuilder html = new StringBuilder();
      private int hiddenDepth ;

      public static GXWebRow GetNew( IGxContext context, GXWebGrid grid )
      {
         return new GXWebRow();
      }

      public string Html
      {
         get { return html.ToString(); }
      }

      /// <summary>
      /// Each control is turned straight into HTML in this row, instead of the property arrays the
      /// runtime hands to its client-side grid script. colType and ajax are ignored, and a kind the
      /// switch does not name adds nothing.
      /// </summary>
      public void AddColumnProperties( string kind, int colType, bool ajax, Object[] props )
      {
         if ( hiddenDepth > 0 )
         {
            hiddenDepth += kind == "div_start" ? 1 : kind == "div_end" ? -1 : 0;
            return;
         }
         switch ( kind )
         {
            case "div_start":
               // An invisible div sets hiddenDepth to 1, and after that div_start and div_end only
               // move the count until its matching div_end. For example, hidden div_start,
               // div_start, div_end, div_end takes the depth 1, 2, 1, 0 and writes no HTML.
               if ( I(props, 1) == 0 )
               {
                  hiddenDepth = 1;
                  return;
               }
               html.Append(GxWebStd.DivStartHtml(S(props, 0), S(props, 6)));
               break;
            case "div_end":
               html.Append("</div>");
               break;
            case "label":
               html.Append(GxWebStd.LabelHtml(S(props, 0), S(props, 1), S(props, 5), S(props, 7), I(props, 10), I(props, 12)));
               break;
            case "html_label":
               if ( I(props, 3) != 0 )
               {
                  html.Append("<label for=\"" + GxWebStd.Encode(S(props, 0)) + "\" class=\"" + GxWebStd.Encode(S(props, 2).Trim()) + "\">" + GxWebStd.Encode(S(props, 1)) + "</label>");
               }
               break;
            case "html_textarea":
               html.Append(I(props, 5) != 0 ? GxWebStd.TextHtml(S(props, 0), S(props, 1), S(props, 13), I(props, 4) == 2 || S(props, 23) == "GeneXus\\Html") : GxWebStd.HiddenHtml(S(props, 0), S(props, 1)));
               break;
            case "edit":
               html.Append(I(props, 16) != 0 ? GxWebStd.EditHtml(S(props, 0), S(props, 1), S(props, 2), S(props, 4), S(props, 11), I(props, 17) != 0) : GxWebStd.HiddenHtml(S(props, 0), S(props, 1)));
               break;
            case "combobox":
               html.Append(I(props, 9) != 0 ? ((GXCombobox)props[0]).ToHtml(S(props, 1), S(props, 2), S(props, 18), I(props, 10) != 0) : GxWebStd.HiddenHtml(S(props, 1), S(props, 2)));
               break;
            case "button":
               html.Append(GxWebStd.ButtonHtml(S(props, 0), S(props, 1), S(props, 2), S(props, 3), I(props, 4)));
               break;
            case "grid":
               html.Append(((GXWebGrid)props[1]).GetHtml(S(props, 0)));
               break;
         }
      }

      private static string S( Object[] props, int i )
      {
         return i < props.Length && props[i] != null ? Convert.ToString(props[i], System.Globalization.CultureInfo.InvariantCulture) : "";
      }

      private static int I( Object[] props, int i )
      {
         // A missing or null prop counts as 1, so an absent visible or enabled flag means the
         // control is shown and enabled.
         return i < props.Length && props[i] != null && !(props[i] is string) && !(props[i] is bool) ? Convert.ToInt32(props[i]) : 1;
      }
   }

   public static class GxWebStd
   {
      public static string Encode( string s )
      {
         if ( string.IsNullOrEmpty(s) )
         {
            return "";
         }
         return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&#39;");
      }

      /// The server event of a control's click arguments `'<cmp>',false,'E\'NAME\'.0001'`: E'NAME'.0001.
      public static string EventName( string clickArgs )
      {
         Match m = Regex.Match(clickArgs ?? "", @"^'[^']*',(?:true|false),'(.*)'$");
         return m.Success ? m.Groups[1].Value.Replace("\\'", "'") : "";
      }

      public static void gx_hidden_field( IGxContext context, string name, string value )
      {
         context.WriteHtmlText(HiddenHtml(name, value));
      }

      public static void gx_div_start( IGxContext context, string id, string cssClass )
      {
         context.WriteHtmlText(DivStartHtml(id, cssClass));
      }

      public static void gx_div_end( IGxContext context )
      {
         context.WriteHtmlText("</div>");
      }

      public static void gx_label_ctrl( IGxContext context, string id, string caption, string clickArgs, string cssClass, int visible, int format )
      {
         context.WriteHtmlText(LabelHtml(id, caption, clickArgs, cssClass, visible, format));
      }

      public static void gx_single_line_edit( IGxContext context, string id, string value, string formatted, string cssClass, int visible, int enabled )
      {
         context.WriteHtmlText(visible != 0 ? EditHtml(id, value, formatted, "", cssClass, enabled != 0) : HiddenHtml(id, value));
      }

      public static void gx_grid( IGxContext context, string id, GXWebGrid grid )
      {
         context.WriteHtmlText(grid.GetHtml(id));
      }

      internal static string HiddenHtml( string name, string value )
      {
         return "<input type=\"hidden\" name=\"" + Encode(name) + "\" id=\"" + Encode(name) + "\" value=\"" + Encode(value) + "\">";
      }

      internal static string DivStartHtml( string id, string cssClass )
      {
         return "<div" + (string.IsNullOrEmpty(id) ? "" : " id=\"" + Encode(id) + "\"") + (string.IsNullOrEmpty(cssClass.Trim()) ? "" : " class=\"" + Encode(cssClass.Trim()) + "\"") + ">";
      }

      internal static string LabelHtml( string id, string caption, string clickArgs, string cssClass, int visible, int format )
      {
         if ( visible == 0 )
         {
            return "";
         }
         string text = format == 1 ? caption : Encode(caption);
         string evt = EventName(clickArgs);
         if ( evt.Length > 0 && caption.Length > 0 )
         {
            return "<button type=\"submit\" name=\"_EventName\" value=\"" + Encode(evt) + "\" id=\"" + Encode(id) + "\" class=\"" + Encode(cssClass) + "\">" + text + "</button>";
         }
         return "<span id=\"" + Encode(id) + "\" class=\"" + Encode(cssClass) + "\">" + text + "</span>";
      }

      internal static string TextHtml( string id, string value, string cssClass, bool isHtml )
      {
         return "<div id=\"" + Encode(id) + "\" class=\"" + Encode(cssClass) + "\">" + (isHtml ? value : Encode(value)) + "</div>";
      }

      internal static string EditHtml( string id, string value, string formatted, string clickArgs, string cssClass, bool enabled )
      {
         if ( enabled )
         {
            return "<input type=\"text\" name=\"" + Encode(id) + "\" id=\"" + Encode(id) + "\" value=\"" + Encode(value) + "\" class=\"" + Encode(cssClass) + "\">";
         }
         string shown = formatted.Length > 0 ? formatted.Trim() : value;
         string evt = EventName(clickArgs);
         if ( evt.Length > 0 )
         {
            return "<button type=\"submit\" name=\"_EventName\" value=\"" + Encode(evt) + "\" id=\"" + Encode(id) + "\" class=\"" + Encode(cssClass) + "\">" + Encode(shown) + "</button>";
         }
         return "<span id=\"" + Encode(id) + "\" class=\"" + Encode(cssClass) + "\">" + Encode(shown) + "</span>";
      }

      internal static string ButtonHtml( string id, string caption, string cssClass, string clickArgs, int visible )
      {
         if ( visible == 0 )
         {
            return "";
         }
         return "<button type=\"submit\" name=\"_EventName\" value=\"" + Encode(EventName(clickArgs)) + "\" id=\"" + Encode(id) + "\" class=\"" + Encode(cssClass) + "\">" + Encode(caption) + "</button>";
      }
   }
}
