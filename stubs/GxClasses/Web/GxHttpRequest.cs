// Stand-in for the GeneXus .NET runtime (GxClasses): GxHttpRequest, GxHttpResponse (the request's method, headers of the answer), not served by any registry here.
using GeneXus.Application;
using Microsoft.AspNetCore.Http;

namespace GeneXus.Http.Server
{
	public class GxHttpRequest
	{
		readonly IGxContext context;
		public GxHttpRequest(IGxContext context) { this.context = context; }
		public string Method => context.GetRequestMethod();
	}

	public class GxHttpResponse
	{
		readonly IGxContext context;
		public GxHttpResponse(IGxContext context) { this.context = context; }
		public void AppendHeader(string name, string value) => context.HttpContext?.Response.Headers.Append(name, value);
	}
}
