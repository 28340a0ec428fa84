// Stand-in for the GeneXus .NET Core start-up: ASP.NET Core host with session; every /<name>.aspx is served by GeneXus.Programs.<name>.
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using GeneXus.Application;
using GeneXus.Http;

namespace GeneXus.Host
{
	public static class Program
	{
		public static void Main(string[] args) => Build(args).Run();

		// The whole host, not started: Main runs it; a test may start it on a loopback port (--urls http://127.0.0.1:0).
		public static WebApplication Build(string[] args)
		{
			WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
			builder.Services.AddDistributedMemoryCache();
			builder.Services.AddSession();
			builder.Services.AddHttpContextAccessor();
			WebApplication app = builder.Build();
			GxContext.Accessor = app.Services.GetRequiredService<IHttpContextAccessor>();
			app.UseSession();
			app.MapGet("/signin", SignIn.Handle);
			app.MapMethods("/{name}.aspx", new[] { "GET", "POST" }, Serve);
			return app;
		}

		static async Task Serve(HttpContext http, string name)
		{
			Type type = typeof(Program).Assembly.GetType("GeneXus.Programs." + name);
			if (type == null || !typeof(GXHttpHandler).IsAssignableFrom(type) || typeof(GXMasterPage).IsAssignableFrom(type))
			{
				http.Response.StatusCode = 404;
				return;
			}
			// The page reads form and session synchronously: load both first (Kestrel forbids synchronous IO).
			if (http.Request.HasFormContentType) await http.Request.ReadFormAsync();
			await http.Session.LoadAsync();
			GXHttpHandler handler = (GXHttpHandler)Activator.CreateInstance(type);
			handler.webExecute();
			GxContext context = (GxContext)handler.context;
			string returnUrl = context.nUserReturn == 1 ? context.GetReturnUrl() : "";
			if (returnUrl.Length > 0)
			{
				http.Response.StatusCode = 303;
				http.Response.Headers.Location = returnUrl;
				return;
			}
			if (string.IsNullOrEmpty(http.Response.ContentType))
				http.Response.ContentType = handler.isAjaxCallMode() ? "application/json; charset=utf-8" : "text/html; charset=utf-8";
			await http.Response.WriteAsync(context.Output.ToString());
		}
	}
}
