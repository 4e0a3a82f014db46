using System;
using System.Diagnostics;
using NLog;

namespace OpenPath
{
	/// <summary>
	/// ロガー
	/// </summary>
	public static class Log
	{
		// NLogのロガー
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
		// 呼び出し元
		private static string Caller
		{ 
			get {
				StackFrame sF = new StackFrame(2, true);
				return sF.GetFileLineNumber() + "] [" + sF.GetMethod().ReflectedType.FullName + "." +  sF.GetMethod().Name;
			}
		}

        // 呼び出し元や引数などを格納するEventInfo
        private static LogEventInfo EvInfo = new LogEventInfo();
		
		#region Debug
		public static void Debug(string msg)
		{
			EvInfo.Properties["Caller"] = Caller;
			Logger.Debug(msg, EvInfo);
		}
		public static void Debug(string msg, params string[] args)
		{
			EvInfo.Properties["Caller"] = Caller;
			EvInfo.Properties["Args"] = "【args: " + args.Join(", ") + "】";
			Logger.Debug(msg, EvInfo);
		}
		#endregion
		#region Info
		public static void Info(string msg)
		{
			EvInfo.Properties["Caller"] = Caller;
			Logger.Info(msg, EvInfo);
		}
		public static void Info(string msg, params string[] args)
		{
			EvInfo.Properties["Caller"] = Caller;
			EvInfo.Properties["Args"] = "【args: " + args.Join(", ") + "】";
			Logger.Info(msg, EvInfo);
		}
		#endregion
		#region Warn
		public static void Warn(string msg)
		{
			EvInfo.Properties["Caller"] = Caller;
			Logger.Warn(msg, EvInfo);
		}
		public static void Warn(string msg, params string[] args)
		{
			EvInfo.Properties["Caller"] = Caller;
			EvInfo.Properties["Args"] = "【args: " + args.Join(", ") + "】";
			Logger.Warn(msg, EvInfo);
		}
		#endregion
		#region Error
		public static void Error(string msg)
		{
			EvInfo.Properties["Caller"] = Caller;
			Logger.Error(msg, EvInfo);
		}
		public static void Error(string msg, params string[] args)
		{
			EvInfo.Properties["Caller"] = Caller;
			EvInfo.Properties["Args"] = "【args: " + args.Join(", ") + "】";
			Logger.Error(msg, EvInfo);
		}
		public static void Error(Exception e, string msg)
		{
			EvInfo.Properties["Caller"] = Caller;
			Logger.Error(e, msg, EvInfo);
		}
		public static void Error(Exception e, string msg, params string[] args)
		{
			EvInfo.Properties["Caller"] = Caller;
			EvInfo.Properties["Args"] = "【args: " + args.Join(", ") + "】";
			Logger.Error(e, msg, EvInfo);
		}
		#endregion
	}
}
