// Stand-in for the GeneXus .NET runtime (GxClasses): GxWebStd, the plain HTML of the page's controls, not served by any registry here.
using System;
using System.Net;
using GeneXus.Application;
using GeneXus.WebControls;

namespace GeneXus.Utils
{
	// Every control keeps its name in the HTML when invisible (hidden attribute) or disabled (readonly), so it still posts.
	public static class GxWebStd
	{
		static string Enc(string s) => WebUtility.HtmlEncode(s ?? "");
		static string Attr(string name, string value) => string.IsNullOrEmpty(value) ? "" : " " + name + "=\"" + Enc(value) + "\"";
		static string Ids(string name) => Attr("name", name) + Attr("id", name);
		static string Hidden(int visible) => visible == 0 ? " hidden" : "";

		public static void gx_hidden_field(IGxContext context, string name, string value)
			=> context.WriteHtmlText("<input type=\"hidden\"" + Ids(name) + " value=\"" + Enc(value) + "\">");

		// Status (0 keeps it) and content type of the answer, JSON unless another is given.
		public static void set_html_headers(IGxContext context, int status, string reason, string contentType)
		{
			if (status != 0) context.HttpContext.Response.StatusCode = status;
			context.HttpContext.Response.ContentType = string.IsNullOrEmpty(contentType) ? "application/json; charset=utf-8" : contentType;
		}

		public static void gx_html_headers(IGxContext context, int status, string reason, string contentType, GXMetaProperties meta, GXMetaProperties metaEquiv, bool html5)
		{
			set_html_headers(context, status, reason, string.IsNullOrEmpty(contentType) ? "text/html; charset=utf-8" : contentType);
			context.WriteHtmlText((html5 ? "<!DOCTYPE html>" : "") + "<html><head><meta charset=\"utf-8\">");
			foreach (var m in meta) context.WriteHtmlText("<meta" + Attr("name", m.Key) + Attr("content", m.Value) + ">");
			foreach (var m in metaEquiv) context.WriteHtmlText("<meta" + Attr("http-equiv", m.Key) + Attr("content", m.Value) + ">");
		}

		public static void ClassAttribute(IGxContext context, string cls) => context.WriteHtmlText(Attr("class", cls));

		public static void gx_div_start(IGxContext context, string name, int visible, string cls)
			=> context.WriteHtmlText("<div" + Attr("id", name) + Attr("class", cls) + Hidden(visible) + ">");

		public static void gx_div_end(IGxContext context) => context.WriteHtmlText("</div>");

		// A text block; format 1 writes the caption as HTML.
		public static void gx_label_ctrl(IGxContext context, string name, string caption, int visible, string cls, int format)
			=> context.WriteHtmlText("<div" + Attr("id", name) + Attr("class", cls) + Hidden(visible) + ">" + (format == 1 ? caption : Enc(caption)) + "</div>");

		public static void gx_label_element(IGxContext context, string forName, string caption, int visible, string cls)
			=> context.WriteHtmlText("<label" + Attr("for", forName) + Attr("class", cls) + Hidden(visible) + ">" + Enc(caption) + "</label>");

		public static void gx_single_line_edit(IGxContext context, string name, string value, string tags, string jsonclick, int visible, int enabled, int length, string cls, string style)
			=> context.WriteHtmlText("<input type=\"text\"" + Ids(name) + " value=\"" + Enc(value) + "\"" + (length > 0 ? " maxlength=\"" + length + "\"" : "")
				+ Attr("class", cls) + Attr("style", style) + Attr("onclick", jsonclick) + Hidden(visible) + (enabled == 0 ? " readonly" : "") + tags + ">");

		// A disabled combo does not post: a hidden input of the same name carries its value.
		public static void gx_combobox_ctrl1(IGxContext context, GXCombobox combo, string name, string value, int visible, string jsonclick, int enabled, string tags, string cls, string style)
		{
			value = StringUtil.RTrim(value);
			context.WriteHtmlText("<select" + Ids(name) + Attr("class", cls) + Attr("style", style) + Attr("onclick", jsonclick) + Hidden(visible) + (enabled == 0 ? " disabled" : "") + tags + ">");
			for (int i = 1; i <= combo.ItemCount; i++)
			{
				string v = StringUtil.RTrim(combo.getItemValue(i));
				context.WriteHtmlText("<option value=\"" + Enc(v) + "\"" + (v == value ? " selected" : "") + ">" + Enc(combo.getItemText(i)) + "</option>");
			}
			context.WriteHtmlText("</select>" + (enabled == 0 ? "<input type=\"hidden\"" + Attr("name", name) + " value=\"" + Enc(value) + "\">" : ""));
		}

		public static void gx_html_textarea(IGxContext context, string name, string value, int visible, int enabled, int rows, int cols, string tags, string cls, string style)
			=> context.WriteHtmlText("<textarea" + Ids(name) + " rows=\"" + rows + "\" cols=\"" + cols + "\"" + Attr("class", cls) + Attr("style", style) + Hidden(visible)
				+ (enabled == 0 ? " readonly" : "") + tags + ">" + Enc(value) + "</textarea>");

		// A button with an event submits it as _EventName (no script needed); an invisible button is not written.
		public static void gx_button_ctrl(IGxContext context, string name, string caption, string eventName, string jsonclick, int visible, int enabled, string tags, string cls, string style)
		{
			if (visible == 0) return;
			context.WriteHtmlText("<button" + Attr("id", name) + (string.IsNullOrEmpty(eventName) ? " type=\"button\"" : " type=\"submit\" name=\"_EventName\"" + Attr("value", eventName))
				+ Attr("class", cls) + Attr("style", style) + Attr("onclick", jsonclick) + (enabled == 0 ? " disabled" : "") + tags + ">" + Enc(caption) + "</button>");
		}

		public static void gx_link(IGxContext context, string name, string link, string caption, int visible, string cls)
			=> context.WriteHtmlText("<a" + Attr("id", name) + Attr("href", link) + Attr("class", cls) + Hidden(visible) + ">" + Enc(caption) + "</a>");
	}
}
