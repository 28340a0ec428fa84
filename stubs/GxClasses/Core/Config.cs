// Stand-in for the GeneXus .NET runtime (GxClasses): settings (appsettings.json, overridden by environment variables), not served by any registry here.
using System;
using System.IO;
using Microsoft.Extensions.Configuration;

namespace GeneXus.Configuration
{
	public class Config
	{
		static readonly Lazy<IConfiguration> json = new Lazy<IConfiguration>(() =>
			new ConfigurationBuilder().SetBasePath(AppContext.BaseDirectory).AddJsonFile("appsettings.json", true).Build());

		// Environment variables win ("Data__File" for "Data:File"); read each time so a test may set them.
		public static string GetValue(string key) => Environment.GetEnvironmentVariable(key.Replace(":", "__")) ?? json.Value[key];

		public static string GetPath(string relative) => Path.Combine(AppContext.BaseDirectory, relative);
	}
}
