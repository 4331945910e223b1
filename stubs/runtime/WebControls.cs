// Stand-in for the runtime's web controls: plain HTML for combos, check boxes, edits, buttons,
// images, tables and the grid. Every event posts the form with its name in the field _EVT
// (for a grid cell: the control's name with the row suffix, e.g. vGENERARCFE_0003).
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using GeneXus.Application;
using GeneXus.Http;

namespace GeneXus.WebControls
{
   public class GXWebControl
   {
      public string Name = "";
      public string WebTags = "";
      public int Visible = -1;
      public int Enabled = 1;
      public string Caption = "";
   }

   public class GXCombobox : GXWebControl
   {
      List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
      public string CurrentValue = "";
      public int ItemCount { get { return items.Count; } }
      public void addItem( string value, string description, short index ) { items.Add(new KeyValuePair<string, string>(value, description)); }
      public void removeAllItems( ) { items.Clear(); }
      /// <summary>The value when it is one of the items, else the first item's value.</summary>
      public string getValidValue( string value )
      {
         foreach ( KeyValuePair<string, string> i in items ) if ( i.Key.Trim() == (value ?? "").Trim() ) return i.Key;
         return items.Count > 0 ? items[0].Key : "";
      }
      public string Description( string value )
      {
         foreach ( KeyValuePair<string, string> i in items ) if ( i.Key.Trim() == (value ?? "").Trim() ) return i.Value;
         return value;
      }
      public string ToHtml( string name, string value )
      {
         StringBuilder sb = new StringBuilder("<select name=\"" + name + "\" id=\"" + name + "\"" + (Enabled == 0 ? " disabled" : "") + ">");
         foreach ( KeyValuePair<string, string> i in items )
            sb.Append("<option value=\"" + GxWebStd.Enc(i.Key) + "\"" + (i.Key.Trim() == (value ?? "").Trim() ? " selected" : "") + ">" + GxWebStd.Enc(i.Value) + "</option>");
         sb.Append("</select>");
         if ( Enabled == 0 ) sb.Append(GxWebStd.Hidden(name, value));
         return sb.ToString();
      }
   }

   /// <summary>A check box. CheckedValue, as every caller sets it, is the value of the box when it
   /// is not ticked ("false", "0", "N"); a ticked box posts the other value of that pair.</summary>
   public class GXCheckbox : GXWebControl
   {
      public string CheckedValue = "false";
      public string TickedValue { get { return CheckedValue == "0" ? "1" : CheckedValue == "N" ? "S" : "true"; } }
      public string ToHtml( string name, string value, string evt )
      {
         bool on = (value ?? "").Trim() == TickedValue;
         string s = "<input type=\"checkbox\" name=\"" + name + "\" id=\"" + name + "\" value=\"" + GxWebStd.Enc(TickedValue) + "\"" + (on ? " checked" : "") + (Enabled == 0 ? " disabled" : "");
         if ( !String.IsNullOrEmpty(evt) ) s += " onchange=\"this.form._EVT[0].value='" + evt + "';this.form.submit()\"";
         s += "/>" + GxWebStd.Enc(Caption);
         if ( Enabled == 0 && on ) s += GxWebStd.Hidden(name, TickedValue);
         return s;
      }
   }

   public class GXWebForm
   {
      public string Caption = "";
      public string Internalname = "";
      public string Headerrawhtml = "";
      public string Background = "";
      public int Backcolor;
   }

   public class GXMasterPage
   {
   }

   public class GXWebColumn
   {
      public Dictionary<string, string> Props = new Dictionary<string, string>();
      public void AddObjectProperty( string name, string value ) { Props[name] = value; }
      public string Prop( string name ) { string v; return Props.TryGetValue(name, out v) ? v : ""; }
   }

   /// <summary>A grid row: one cell per column, each given as its HTML and whether it shows.</summary>
   public class GXWebRow
   {
      public List<KeyValuePair<bool, string>> Cells = new List<KeyValuePair<bool, string>>();
      public void AddCell( int visible, string html ) { Cells.Add(new KeyValuePair<bool, string>(visible != 0, html)); }
   }

   public class GXWebGrid
   {
      Dictionary<string, string> props = new Dictionary<string, string>();
      public List<GXWebColumn> Columns = new List<GXWebColumn>();
      public List<GXWebRow> Rows = new List<GXWebRow>();
      public int PageSize;
      public GXWebGrid( IGxContext context ) { }
      public void AddObjectProperty( string name, string value ) { props[name] = value; }
      public void AddColumnProperties( GXWebColumn column ) { Columns.Add(column); }
      public void AddRow( GXWebRow row ) { Rows.Add(row); }
      public void Clear( ) { Columns.Clear(); Rows.Clear(); }
      /// <summary>The rows as a JSON array of arrays of cell HTML, for the new-rows request.</summary>
      public string ToJavascriptSource( )
      {
         StringBuilder sb = new StringBuilder("[");
         for ( int r = 0 ; r < Rows.Count ; r++ )
         {
            sb.Append(r > 0 ? ",[" : "[");
            for ( int c = 0 ; c < Rows[r].Cells.Count ; c++ )
               sb.Append((c > 0 ? "," : "") + "\"" + GeneXus.Utils.GXUtil.EncodeJSConstant(Rows[r].Cells[c].Value) + "\"");
            sb.Append("]");
         }
         return sb.Append("]").ToString();
      }
      public void Render( IGxContext context, string name, string cssClass )
      {
         StringBuilder sb = new StringBuilder("<table id=\"" + name + "\" class=\"" + cssClass + "\" border=\"1\"><thead><tr>");
         foreach ( GXWebColumn c in Columns )
            if ( c.Prop("Visible") != "0" ) sb.Append("<th>" + GxWebStd.Enc(c.Prop("Title")) + "</th>");
         sb.Append("</tr></thead><tbody>");
         foreach ( GXWebRow r in Rows )
         {
            sb.Append("<tr>");
            StringBuilder hidden = new StringBuilder();
            for ( int i = 0 ; i < r.Cells.Count ; i++ )
            {
               bool colVisible = i >= Columns.Count || Columns[i].Prop("Visible") != "0";
               if ( colVisible ) sb.Append("<td>" + (r.Cells[i].Key ? r.Cells[i].Value : GxWebStd.HiddenPart(r.Cells[i].Value)) + "</td>");
               else hidden.Append(GxWebStd.HiddenPart(r.Cells[i].Value));
            }
            if ( hidden.Length > 0 ) sb.Append("<td style=\"display:none\">" + hidden + "</td>");
            sb.Append("</tr>");
         }
         sb.Append("</tbody></table>");
         context.WriteHtmlText(sb.ToString());
      }
   }
}

namespace GeneXus.Http
{
   using GeneXus.WebControls;

   /// <summary>HTML of the controls. A cell's posted value is kept in a hidden field so the row
   /// can be read back when the form is posted.</summary>
   public static class GxWebStd
   {
      public static string Enc( string s ) { return HttpUtility.HtmlEncode(s ?? ""); }
      public static string Hidden( string name, string value )
      {
         return "<input type=\"hidden\" name=\"" + name + "\" value=\"" + Enc(value) + "\"/>";
      }
      /// <summary>Only the hidden fields of a cell's HTML (for cells that do not show).</summary>
      public static string HiddenPart( string html )
      {
         StringBuilder sb = new StringBuilder();
         int i = 0;
         while ( (i = html.IndexOf("<input type=\"hidden\"", i, StringComparison.Ordinal)) >= 0 )
         {
            int e = html.IndexOf("/>", i, StringComparison.Ordinal) + 2;
            sb.Append(html.Substring(i, e - i));
            i = e;
         }
         return sb.ToString();
      }
      public static bool gx_redirect( IGxContext context ) { return !String.IsNullOrEmpty(context.wjLoc); }
      public static void set_html_headers( IGxContext context, int cache, string a, string b )
      {
         if ( context.HttpContext != null ) context.HttpContext.Response.Cache.SetCacheability(HttpCacheability.NoCache);
      }
      public static void gx_table_start( IGxContext context, string internalName, string name, string a, string cssClass, int border, string b, string c, int padding, int spacing, string style, string d, int e )
      {
         context.WriteHtmlText("<table id=\"" + internalName + "\" class=\"" + cssClass + "\"" + (String.IsNullOrEmpty(style) ? "" : " style=\"" + style + "\"") + ">");
      }
      public static void gx_table_end( IGxContext context ) { context.WriteHtmlText("</table>"); }
      public static void gx_label_ctrl( IGxContext context, string internalName, string caption, string a, string b, string jsonclick, string c, string style, string cssClass, int d, string e, int visible, int enabled, int f, string help )
      {
         if ( visible != 0 ) context.WriteHtmlText("<span id=\"" + internalName + "\" class=\"" + cssClass + "\">" + Enc(caption) + "</span>");
      }
      public static void gx_single_line_edit( IGxContext context, string name, string value, int visible, int enabled, int length )
      {
         if ( visible == 0 ) { context.WriteHtmlText(Hidden(name, value)); return; }
         context.WriteHtmlText("<input type=\"text\" name=\"" + name + "\" id=\"" + name + "\" value=\"" + Enc(value) + "\" size=\"" + Math.Min(length, 40) + "\"" + (enabled == 0 ? " readonly" : "") + "/>");
      }
      public static void gx_combobox_ctrl1( IGxContext context, GXCombobox cmb, string name, string value )
      {
         context.WriteHtmlText(cmb.Visible == 0 ? Hidden(name, value) : cmb.ToHtml(name, value));
      }
      public static void gx_checkbox_ctrl( IGxContext context, GXCheckbox chk, string name, string value )
      {
         context.WriteHtmlText(chk.ToHtml(name, value, ""));
      }
      /// <summary>A button that posts the form raising the event of the control named.</summary>
      public static void gx_button_ctrl( IGxContext context, string name, string caption, int visible )
      {
         if ( visible != 0 ) context.WriteHtmlText("<button type=\"submit\" name=\"_EVT\" value=\"" + name + "\" id=\"" + name + "\">" + Enc(caption) + "</button>");
      }
      /// <summary>An image; with an event name it posts the form raising it, with a link it opens it.</summary>
      public static string Image( string name, string src, string tooltip, string evt, string link, string target )
      {
         string img = "<img src=\"" + Enc(src) + "\" alt=\"" + Enc(tooltip) + "\" title=\"" + Enc(tooltip) + "\" width=\"16\" height=\"16\"/>";
         if ( !String.IsNullOrEmpty(link) ) img = "<a href=\"" + Enc(link) + "\"" + (String.IsNullOrEmpty(target) ? "" : " target=\"" + target + "\"") + ">" + img + "</a>";
         else if ( !String.IsNullOrEmpty(evt) ) img = "<button type=\"submit\" name=\"_EVT\" value=\"" + evt + "\" title=\"" + Enc(tooltip) + "\">" + img + "</button>";
         return "<span id=\"" + name + "\">" + img + "</span>" + Hidden(name, src);
      }
      public static void gx_bitmap( IGxContext context, string name, string src, string tooltip, string evt, int visible )
      {
         if ( visible != 0 ) context.WriteHtmlText(Image(name, src, tooltip, evt, "", ""));
      }
      public static void gx_hidden_field( IGxContext context, string name, string value ) { context.WriteHtmlText(Hidden(name, value)); }
   }
}
