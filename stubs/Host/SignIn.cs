// Stand-in for the sign-in of the rest of the program (not part of this code): GET /signin?user=<UseCod>&name=<text> signs the user into the session.
using Microsoft.AspNetCore.Http;

namespace GeneXus.Host
{
	public static class SignIn
	{
		public static string Handle(HttpContext http)
		{
			string user = http.Request.Query["user"], name = http.Request.Query["name"];
			http.Session.SetString("SES_CODIGO_USUARIO", user ?? "");
			http.Session.SetString("SES_NOMBRE_USUARIO", name ?? "");
			return "Signed in: " + user + " (" + name + ")";
		}
	}
}
