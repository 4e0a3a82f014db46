/*
 * Wraps an NLog logger so each entry carries the calling location and, for the params overloads,
 * the call's arguments as event properties. Each public method first stores those values in the
 * shared EvInfo, then Write builds a fresh LogEventInfo with the message taken as-is and copies
 * every EvInfo property onto it before logging.
 */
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
				// Frame 0 is this getter and frame 1 the public Log method, so frame 2 is the code
				// that called Log; the line number is 0 when no symbol file is available.
				StackFrame sF = new StackFrame(2, true);
				return sF.GetFileLineNumber() + "] [" + sF.GetMethod().ReflectedType.FullName + "." +  sF.GetMethod().Name;
			}
		}

        // 呼び出し元や引数などを格納するEventInfo
        private static LogEventInfo EvInfo = new LogEventInfo();

		// EvInfoの呼び出し元や引数をプロパティとして付けてNLogに渡す(メッセージは書式化しない)
		private static void Write(LogLevel level, string msg, Exception e = null)
		{
			// Format provider and parameters are null, so braces in msg are logged literally and
			// not read as format items.
			var ev = LogEventInfo.Create(level, Logger.Name, e, null, msg);
			foreach (var p in EvInfo.Properties)
				ev.Properties[p.Key] = p.Value;
			Logger.Log(ev);
		}
		
		#region Debug
		public static void Debug(string msg)
		{
			EvInfo.Properties["Caller"] = Caller;
			Write(LogLevel.Debug, msg);
		}
		public static void Debug(string msg, params string[] args)
		{
			EvInfo.Properties["Caller"] = Caller;
			// For args {"a","b"} this stores "【args: a, b】".
			EvInfo.Properties["Args"] = "【args: " + args.Join(", ") + "】";
			Write(LogLevel.Debug, msg);
		}
		#endregion
		#region Info
		public static void Info(string msg)
		{
			EvInfo.Properties["Caller"] = Caller;
			Write(LogLevel.Info, msg);
		}
		public static void Info(string msg, params string[] args)
		{
			EvInfo.Properties["Caller"] = Caller;
			EvInfo.Properties["Args"] = "【args: " + args.Join(", ") + "】";
			Write(LogLevel.Info, msg);
		}
		#endregion
		#region Warn
		public static void Warn(string msg)
		{
			EvInfo.Properties["Caller"] = Caller;
			Write(LogLevel.Warn, msg);
		}
		public static void Warn(string msg, params string[] args)
		{
			EvInfo.Properties["Caller"] = Caller;
			EvInfo.Properties["Args"] = "【args: " + args.Join(", ") + "】";
			Write(LogLevel.Warn, msg);
		}
		#endregion
		#region Error
		public static void Error(string msg)
		{
			EvInfo.Properties["Caller"] = Caller;
			Write(LogLevel.Error, msg);
		}
		public static void Error(string msg, params string[] args)
		{
			EvInfo.Properties["Caller"] = Caller;
			EvInfo.Properties["Args"] = "【args: " + args.Join(", ") + "】";
			Write(LogLevel.Error, msg);
		}
		public static void Error(Exception e, string msg)
		{
			EvInfo.Properties["Caller"] = Caller;
			Write(LogLevel.Error, msg, e);
		}
		public static void Error(Exception e, string msg, params string[] args)
		{
			EvInfo.Properties["Caller"] = Caller;
			EvInfo.Properties["Args"] = "【args: " + args.Join(", ") + "】";
			Write(LogLevel.Error, msg, e);
		}
		#endregion
	}
}
