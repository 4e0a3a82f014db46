/*
 * Holds the fixed values the launcher works from: paths resolved from the running assembly and
 * special folders, tool names, shutdown and sleep command lines, web templates with a {0} slot for
 * string.Format, a padding width read from AppSettings, and the regular expressions that check
 * keys and find "$$" placeholders. Every member is static readonly and the constructor is private,
 * so each value is computed once, on first use of the class.
 */
using System;
using System.Text.RegularExpressions;
using System.Reflection;
using System.IO;
using System.Configuration;


namespace OpenPath
{
	/// <summary>
	/// 定数の定義のみ
	/// </summary>
	public class  Constants
	{
		/// <summary>
		/// プライベートにする事でクラスオブジェクトの生成を抑止する
		/// </summary>
		private Constants() {}

		// 各種パス
		public static readonly string AppPath = Assembly.GetExecutingAssembly().Location;
		/// <summary>
		/// Two levels up from the assembly file: for C:\a\bin\OpenPath.exe, the first
		/// GetDirectoryName gives C:\a\bin and the second gives C:\a.
		/// </summary>
		public static readonly string AppDirPath = Path.GetDirectoryName(Path.GetDirectoryName(AppPath));
		// 「ファイル名を指定して実行」パス
		public static readonly string Run = Environment.GetFolderPath(Environment.SpecialFolder.Programs) + @"\Accessories\Run";
		/// <summary>
		/// Same Run shortcut under another Start-menu folder; StartRun chooses between this and Run
		/// by the OS version number.
		/// </summary>
		public static readonly string Run_Win10 = Environment.GetFolderPath(Environment.SpecialFolder.Programs) + @"\System Tools\Run";
		// システムのプロパティパスとドキュメントパス
		public static readonly string SystemProperty = @"sysdm.cpl";
		public static readonly string Sound = @"mmsys.cpl";
		public static readonly string Appwiz = @"appwiz.cpl";
		public static readonly string Power = @"powercfg.cpl";
		public static readonly string FireWall = @"WF.msc";
		public static readonly string FireWallControlPanel = @"firewall.cpl";
		public static readonly string DeviceManager = @"devmgmt.msc";
		public static readonly string Services = @"services.msc";
		public static readonly string EventViewer = @"eventvwr.msc";
		public static readonly string ComputerManagement = @"compmgmt.msc";
		public static readonly string ControlPanel = @"control.exe";
		// ユーザ関連パス
		public static readonly string User = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
		public static readonly string MyDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		public static readonly string MyMusic = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
		public static readonly string MyPictures = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
		public static readonly string MyVideos = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
		public static readonly string Startup = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
		// システム関連パス
		public static readonly string ProgramFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
		public static readonly string ProgramFiles32 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
		public static readonly string System = Environment.GetFolderPath(Environment.SpecialFolder.System);
		public static readonly string System32 = Environment.GetFolderPath(Environment.SpecialFolder.SystemX86);
		public static readonly string Roaming = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);// 参照するのと上書きは推奨、新規作成や削除は非推奨
		public static readonly string Local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);// サイズの大きいファイルの保存に用いる
		// その他諸々
		public static readonly string CommandList = "CommandList.txt";
		/// <summary>
		/// Shell verb set on ProcessStartInfo.Verb to ask for elevation; SuDo, StartShutdown and
		/// StartCmdAdmin use it.
		/// </summary>
		public static readonly string RunAs = "RunAs";
		public static readonly string Cmd = "cmd.exe";
		public static readonly string Trash = "shell:RecycleBinFolder";	// ごみ箱
		public static readonly string Shutdown = "shutdown";
		/// <summary>
		/// Switches for the shutdown program: /s, /r and /l select shut down, restart and log off,
		/// and /t 0 sets a zero-second delay, so each acts at once.
		/// </summary>
		public static readonly string Shut_S = "/s /t 0";
		public static readonly string Shut_R = "/r /t 0";
		public static readonly string Shut_L = "/l /t 0";
		/// <summary>
		/// Sleep runs rundll32 with Sleep_op as its argument string, naming the DLL and entry point
		/// to call, under the RunAs verb.
		/// </summary>
		public static readonly string Sleep = "rundll32.exe";
		public static readonly string Sleep_op = "PowrProf.dll,SetSuspendState";
		public static readonly string Mail = "mailto:";
		/// <summary>
		/// Register checks whether a value starts with either prefix when deciding whether to
		/// validate the key.
		/// </summary>
		public static readonly string HTTP = "http://";
		public static readonly string HTTPS = "https://";
		/// <summary>
		/// Each template has one {0} slot filled by the Start methods in OptionCommand, which
		/// URL-encode the text for all templates except the route and encyclopedia ones.
		/// </summary>
		public static readonly string Google = "https://www.google.co.jp/#q={0}";
		public static readonly string Map = "https://www.google.co.jp/maps/search/{0}";
		public static readonly string Root = "https://www.google.co.jp/maps/dir/{0}";
		public static readonly string TranslateEN_JA =  "https://translate.google.co.jp/?hl=ja#en/ja/{0}";
		public static readonly string TranslateJA_EN =  "https://translate.google.co.jp/?hl=ja#ja/en/{0}";
		public static readonly string Twitter = "http://twitter.com/intent/tweet?text={0}";
		public static readonly string Wikipedia = "https://ja.wikipedia.org/wiki/{0}";
		// app.configのAppSettingsに保存されている値を文字列で返す
		public static readonly string Pading = ConfigurationManager.AppSettings["Pading"];

		// 半角英数字(大文字小文字無視)か？
		public static readonly Regex RegexKey = new Regex("^[a-zA-Z][0-9a-zA-Z]*$", RegexOptions.IgnoreCase);
		// 「$$」の正規表現
		public static readonly Regex RegexRepVar = new Regex(@"(\$\$)");
		// 空白分割正規表現(ダブルクォーテーション無視)
		public static readonly Regex RegexArraySplit = new Regex(@"\s+|([^\s]*?"".*?""[^\s]*)\s*", RegexOptions.IgnoreCase);
		// 「$$」を文字列で返す
		public static readonly string RepVar = "$$";
		// 両端に「_」つけて
		public static readonly string SP = @"_##SP##_";
	}
}
