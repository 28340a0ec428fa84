// Stand-in for the GeneXus .NET runtime (GxClasses): GXProcedure and ClassLoader, not served by any registry here.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using GeneXus.Application;

namespace GeneXus.Procedure
{
	public class GXProcedure
	{
		public IGxContext context;
		public bool IsMain;

		public virtual void initialize() { }
		public virtual void cleanup() { }
		// A hosted application has nothing more to end: connections are closed by the procedure's cleanup.
		public void exitApplication() { }

		// Runs the callback (on another thread) with the culture of the caller.
		public static WaitCallback PropagateCulture(WaitCallback callback)
		{
			CultureInfo culture = CultureInfo.CurrentCulture, uiCulture = CultureInfo.CurrentUICulture;
			return state =>
			{
				CultureInfo.CurrentCulture = culture;
				CultureInfo.CurrentUICulture = uiCulture;
				callback(state);
			};
		}
	}
}

namespace GeneXus.Metadata
{
	public class ClassLoader
	{
		// Builds ns.className with ctorArgs and calls method with args; out/ref values come back in args.
		public static void Execute(string assembly, string ns, string className, object[] ctorArgs, string method, object[] args)
		{
			string name = ns + "." + className;
			Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
				?? throw new TypeLoadException("Class not found: " + name);
			object target = Activator.CreateInstance(type, ctorArgs);
			MethodInfo mi = type.GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length);
			try
			{
				mi.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
