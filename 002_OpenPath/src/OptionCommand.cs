/*
 * Carries out the built-in commands, chosen by comparing the first command-line word with Option
 * display names. IsOption dispatches to handlers that maintain the key-to-path dictionary, reopen
 * the Run dialog, shut down or sleep the machine, start an elevated cmd, fill web templates from
 * Constants with the remaining words, or open entries. Handlers that change the dictionary edit
 * the caller's instance and then rewrite CommandList.txt through FileControl.WriteFile; the class
 * keeps no per-instance state.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Web;
using System.ComponentModel;
using System.Collections.Generic;

namespace OpenPath
{
	/// <summary>
	/// Mainから呼ばれる
	/// </summary>
	public class OptionCommand
	{
		/// <summary>
		/// プライベートにするのはクラスオブジェクトの生成を抑止するため
		/// </summary>
		private OptionCommand() {}
		/// <summary>
		/// 唯一のインスタンス
		/// </summary>
		public static OptionCommand Instance { get { return _instance; } }
		
		// プロパティ用
		private static OptionCommand _instance = new OptionCommand();

		/// <summary>
		/// 管理者権限で再起動
		/// </summary>
		/// <param name="args">起動時の引数</param>
		public void SuDo(string[] args)
		{
			// 起動する外部アプリケーション
			ProcessStartInfo psInfo = new ProcessStartInfo();
			// アプリケーション(exe)のパスを指定
			psInfo.FileName = Constants.AppPath;
			// 昇格(管理者権限で実行)のために指定する
			psInfo.Verb = Constants.RunAs;
			// 引数で指定したコマンドで管理者権限付きで起動
			psInfo.Arguments = args.Join(" ");
            // The RunAs verb makes the shell ask for elevation and relaunch this executable with
            // the words joined by single spaces, without re-quoting words that contain spaces;
            // declining the prompt surfaces as Win32Exception, which is logged and rethrown.
            try {
				Process.Start(psInfo);
            } catch (Win32Exception e) {// ユーザーがキャンセルしたら
				Console.WriteLine("起動しませんでした: " + e.Message);
				Log.Info("コマンド", args);
				Log.Error(Properties.Resources.LAUNCH_ERROR + "\n: " + e.Message);
				throw e;
            }
		}
		
		/// <summary>
		/// オプションチェック
		/// </summary>
		/// <param name="args">起動時の引数</param>
		/// <returns>処理するならtrue</returns>
		public bool IsOption(string[] args, Dictionary<String, String> dic)
		{
			// args needs at least one element because args[0] is read first; an empty array throws
			// IndexOutOfRangeException, which is rethrown.
			try {
				// ?のとき
				if (args[0] == Option.Question.Name() || args[0] == Option.Help.Name()) {
					Console.WriteLine(Properties.Resources.HELP);
					Util.PressEnterKey();
					// The help, list, register, remove and rename branches reopen the Run dialog
					// afterwards so the next command can be typed.
					StartRun();
					// --allのとき
				} else if (args[0] == Option.All.Name()) {
					ShowKeyValue(dic);
					StartRun();
				// --registerのとき
				} else if (args[0] == Option.Register.Name()) {
					// Clone(1) drops the option word, so for {opt, "docs", "C:\x"} Register
					// receives {"docs", "C:\x"}.
					Register(args.Clone(1), dic);
					StartRun();
				// --removeのとき
				} else if (args[0] == Option.Remove.Name()) {
					Remove(args.Clone(1), dic);
					StartRun();
				// --renameのとき
				} else if (args[0] == Option.Rename.Name()) {
					Rename(args.Clone(1), dic);
					StartRun();
				} else if (args[0] == Option.Shutdown.Name() || args[0] == Option.Reboot.Name() || args[0] == Option.LogOff.Name() || args[0] == Option.Sleep.Name()) {
					StartShutdown(args[0]);
				// cmdのとき
				} else if (args[0] == Option.Cmd.Name()) {
					StartCmdAdmin(args);
				// googleのとき
				} else if (args[0] == Option.Google.Name()) {// url encodeはここ
					StartGoogle(args);
				// mapのとき
				} else if (args[0] == Option.Map.Name()) {// url encodeはここ
					StartMap(args);
				// rootのとき
				} else if (args[0] == Option.Root.Name()) {
					StartRoot(args);
				// translateのとき
				} else if (args[0] == Option.TranslateEN_JA.Name() || args[0] == Option.TranslateJA_EN.Name()) {// url encodeはここ
					StartTranslate(args, args[0]);
				// twitterのとき
				} else if (args[0] == Option.Twitter.Name()) {// url encodeはここ
					StartTwitter(args);
				// wikipediaのとき
				} else if (args[0] == Option.Wikipedia.Name()) {
					StartWikipedia(args.Clone(1));
				// 設定ファイル開くとき
				} else if (args[0] == Option.List.Name()) {
					StartCommandList();
				} else if (Util.ContainsOption(args[0])) {
					Open(args[0]);
				// でき損ない
				} else {
					return false;
				}
			} catch (Exception e) {
				throw e;
			}
			// なんの問題も無くここに持てば
			return true;
		}

		/// <summary>
		/// keyとvalueの出力
		/// </summary>
		/// <param name="dic">Dictionary<string, string></param>
		public void ShowKeyValue(Dictionary<String, String> dic)
		{
			try {
				string res = string.Empty;

				// 登録キー(Key)で並び替え
				List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>(dic);
				pairs.Sort((p1, p2) => string.Compare(p1.Key, p2.Key));
				// Keys are right-aligned using Constants.Pading as the width of a format item:
				// with "8", key "abc" prints as "    [     abc] : [path]"; a negative width
				// left-aligns.
				res += "[key] & [path]:" + Environment.NewLine;
				// この人数分繰り返し
				foreach (var value in pairs) {
					// Keyとのフォーマットの整形
					res += "    [" + string.Format("{0, " + Constants.Pading + "}", value.Key) + "] : [" + value.Value + "]" + Environment.NewLine;
				}
				Console.WriteLine(res);
				Util.PressEnterKey();
            } catch (Exception e) {
				throw e;
			}
		}

		/// <summary>
		/// 指定アプリを起動する、呼び出しと同じ
		/// </summary>
		public void StartRun()
		{
			try {
				// osバージョンが6.2以上なら
				if (Environment.OSVersion.Version.Major >= 6) {
					// For version 6.2 the System Tools shortcut opens; 6.1, 6.0 and anything below
					// 6 use the Accessories one.
					if (Environment.OSVersion.Version.Minor > 1) {
						Process.Start(Constants.Run_Win10);
					} else {
						Process.Start(Constants.Run);
					}
				} else {
					Process.Start(Constants.Run);
				}
			} catch (Exception e) {
				throw e;
			}
		}

		/// <summary>
		/// 指定アプリの起動
		/// </summary>
		/// <param name="option">起動時オプション</param>
		public void StartShutdown(string option)
		{
			try {
				string arg = string.Empty;
				if (option == Option.Shutdown.Name()) {
					arg = Constants.Shut_S;
				} else if (option == Option.Reboot.Name()) {
					arg = Constants.Shut_R;
				} else if (option == Option.LogOff.Name()) {
					arg = Constants.Shut_L;
				} else if (option == Option.Sleep.Name()) {
					// Sleep runs rundll32 with the RunAs verb and returns early, so the shutdown
					// call below runs only for shut down, reboot and log off.
					ProcessStartInfo pInfo = new ProcessStartInfo(Constants.Sleep, Constants.Sleep_op);
					pInfo.Verb = Constants.RunAs;
					Process.Start(pInfo);
					return;
				}
				Process.Start(Constants.Shutdown, arg);
			} catch (Exception e) {
				throw e;
			}
		}

		/// <summary>
		/// 管理者権限でcmd起動
		/// </summary>
		/// <param name="args">"--sudo cmd open google"で起動したときは2つ目以降を引数にするから</param>
		public void StartCmdAdmin(string[] args)
		{
			try {
				using (Process p = new Process()) {
					p.StartInfo.FileName = Constants.Cmd;
					p.StartInfo.Verb = Constants.RunAs;
					if (args.Length > 1) {
						// Words after the first become cmd's arguments: {"cmd", "/k", "dir"} gives
						// "/k dir"; with one word, cmd starts with none.
						p.StartInfo.Arguments = args.Clone(1).Join(" ");
					}
					p.Start();
				}
			} catch (Exception e) {
				throw e;
			}
		}
		
		/// <summary>
		/// GoogleのURL encodeを含めたものを起動する
		/// </summary>
		/// <param name="words">検索文字列</param>
		public void StartGoogle(string[] words)
		{
			try{
				// words[0] is the option word and is dropped; the rest are joined with spaces,
				// end-trimmed and URL-encoded into {0}: {opt, "a", "b&c"} gives "a+b%26c".
				string query = words.Clone(1).Join(" ");
				Process.Start(String.Format(Constants.Google, HttpUtility.UrlEncode(query.TrimEnd())));
            } catch (Exception e) {
				throw e;
            }
		}

		/// <summary>
		/// GoogleMapのURL encodeを含めたものを起動する
		/// </summary>
		/// <param name="words">検索文字列</param>
		public void StartMap(string[] words)
		{
			try{
				string query = words.Clone(1).Join(" ");
				Process.Start(String.Format(Constants.Map, HttpUtility.UrlEncode(query.TrimEnd())));
			} catch (Exception e) {
				throw e;
            }
		}

		/// <summary>
		/// 経路検索の文字列を作り起動する
		/// </summary>
		/// <param name="words">検索文字列</param>
		public void StartRoot(string[] words)
		{
			try{
				// Joined with "/" and not URL-encoded, so each word becomes one route segment:
				// {opt, "A", "B"} fills {0} with "A/B".
				string query = words.Clone(1).Join("/");
				Process.Start(String.Format(Constants.Root, query.TrimEnd()));
			} catch (Exception e) {
				throw e;
            }
		}
		
		/// <summary>
		/// GoogleTranslateのURL encodeを含めたものを起動する
		/// </summary>
		/// <param name="words">検索文字列</param>
		/// <param name="command">言語指定</param>
		public void StartTranslate(string[] words, string command)
		{
			try{
				string query = words.Clone(1).Join(" ");
				// Any command other than the English-to-Japanese name selects the
				// Japanese-to-English template.
				if (command == Option.TranslateEN_JA.Name()) {
					Process.Start(String.Format(Constants.TranslateEN_JA, HttpUtility.UrlEncode(query.TrimEnd())));
				} else {
					Process.Start(String.Format(Constants.TranslateJA_EN, HttpUtility.UrlEncode(query.TrimEnd())));
				}
			} catch (Exception e) {
				throw e;
            }
		}

		/// <summary>
		/// TwitterのURL encodeを含めたものを起動する
		/// </summary>
		/// <param name="words">検索文字列</param>
		public void StartTwitter(string[] words)
		{
			try{
				string query = words.Clone(1).Join(" ");
				Process.Start(String.Format(Constants.Twitter, HttpUtility.UrlEncode(query.TrimEnd())));
			} catch (Exception e) {
				throw e;
            }
		}
		
		/// <summary>
		/// Wikipediaを起動する
		/// </summary>
		/// <param name="words">検索文字列</param>
		public void StartWikipedia(string[] words)
		{
            try {
				// Only words[0] is used because IsOption already removed the option word; further
				// words are ignored, the title is not URL-encoded, and an empty array throws
				// IndexOutOfRangeException.
				Process.Start(string.Format(Constants.Wikipedia, words[0].TrimEnd()));
            } catch (Exception e) {
				throw e;
            }
		}

		/// <summary>
		/// 設定ファイルを起動する
		/// </summary>
        public void StartCommandList()
        {
            try {
                if (!System.IO.File.Exists(Constants.CommandList)) {
					// An empty file is created only when none exists, because CreateFile would
					// truncate an existing list.
					FileControl.CreateFile();
				}
                Process.Start(Constants.CommandList);
            } catch (Exception e) {
				throw e;
            }
        }

		/// <summary>
		/// CommandList.txtへの書込
		/// </summary>
		/// <param name="args">登録名と登録するパス</param>
		/// <param name="dic">Dictionary<string, string></param>
		public void Register(string[] args, Dictionary<String, String> dic)
		{
			try {
				string text = string.Empty;
                // 引数の指定が1つ以下だったら
                if (args.Length < 2) {
					text = Properties.Resources.INVALID_ARGUMENTS;
                } else {
					// args[0] is the key and everything from args[1] on is the value, joined with
					// spaces: {"docs", "C:\My", "Docs"} stores "C:\My Docs".
					string key = args[0];
					string value = args[1];

					// valueの文字列をチェック
					if (!value.StartsWith(Constants.HTTP) && !value.StartsWith(Constants.HTTPS) && !Constants.RegexKey.IsMatch(key)) {
						text = string.Format(Properties.Resources.INVALID_KEY, key);
                    }

					if (string.IsNullOrEmpty(text)) {
						// 重複していたら
						if (dic.ContainsKey(key)) {
							// An existing key needs confirmation; declining leaves text empty, so
							// nothing is printed and the dictionary stays unchanged.
							if (Util.YesNoConfirm(string.Format(Properties.Resources.EXIST_COMMAND_OVERRIDE, key))) {
								dic[key] = args.Clone(1).Join(" ");
								FileControl.WriteFile(dic);
								text = string.Format(Properties.Resources.REGISTER_COMPLETED, key, args.Clone(1).Join(" "));
							}
						} else {
							dic.Add(key, args.Clone(1).Join(" "));
							FileControl.WriteFile(dic);
							text = string.Format(Properties.Resources.REGISTER_COMPLETED, key, args.Clone(1).Join(" "));
						}
					}
				}
                if (!string.IsNullOrEmpty(text)) {
					Console.WriteLine(text);
					Util.PressEnterKey();
                }
            } catch (Exception e) {
				Console.WriteLine(string.Format(Properties.Resources.REGISTER_ERROR, args[0]));
				Log.Info("コマンド", args);
				Log.Error(string.Format(Properties.Resources.REGISTER_ERROR, args[0]));
				throw e;
            }
		}
		
		/// <summary>
		/// CommandList.txtから削除
		/// </summary>
		/// <param name="keys">削除したいkeyの配列</param>
		/// <param name="dic">Dictionary<string, string></param>
		public void Remove(string[] keys, Dictionary<String, String> dic)
		{
			try {
				string text = string.Empty;
                // 引数の指定が無かったら
                if (keys.Length < 1) {
					text = Properties.Resources.INVALID_ARGUMENTS;
                } else {
					List<string> list = new List<string>();
					// keys[0]が削除したいものならkeys[1:]を削除する
					for (var i = 0; i < keys.Length; i++) {
						// 登録されていないkeyの指定を除外する
						if (!dic.ContainsKey(keys[i])) {
							// Unknown keys are reported at once and skipped; only known ones go
							// into list and into the confirmation text, one padded key/value line
							// each.
							Console.WriteLine(string.Format(Properties.Resources.UNREGISTERED_COMMAND, keys[i]));
						// 存在するkeyのみリスト化して置き後で一括削除する
						} else {
							list.Add(keys[i]);
							text += string.Format(Properties.Resources.KEY_VALUE + Environment.NewLine, string.Format("{0," + Constants.Pading + "}", keys[i]), dic[keys[i]]);
						}
					}
					// 削除リストにkeyが入っているか、確認した後に削除(個人的に安全面のコードだと思ってる)
					if (!string.IsNullOrEmpty(text) && Util.YesNoConfirm(string.Format(Properties.Resources.REMOVE_KEY, text))) {
						// keyの一括削除
						foreach (var val in list) {
							// Entries leave dic before writing, so if WriteFile fails they are
							// already gone in memory while the file still holds them.
							dic.Remove(val);
						}
                        if (FileControl.WriteFile(dic)) {
							text = Properties.Resources.REMOVE_COMPLETED;
                        } else { 
							text = Properties.Resources.REMOVE_FAILED;
                        }
                    } else {
						text = string.Empty;
					}
                }
                if (!string.IsNullOrEmpty(text)) {
					Console.WriteLine(text);
					Util.PressEnterKey();
                }
            } catch (Exception e) {
				Console.WriteLine(Properties.Resources.REMOVE_FAILED);
				Log.Info("コマンド", keys);
				Log.Error(Properties.Resources.REMOVE_FAILED);
				throw e;
			}
		}

		/// <summary>
		/// 登録名を変更する
		/// </summary>
		/// <param name="args">変更したい登録名 変更先登録名</param>
		/// <param name="dic">Dictionary<string, string></param>
		public void Rename(string[] args, Dictionary<String, String> dic)
		{
			try {
				string text = string.Empty;
                // 引数が2つでなかったら終わる
                if (args.Length != 2) {
					// Exactly two words, old key then new key; anything else prints a message and
					// returns before any checks.
					text = Properties.Resources.INVALID_ARGUMENTS;
					Console.WriteLine(text);
					Util.PressEnterKey();
                    return;
                }
				// 変更したい登録名
				string before = args[0];
				// 変更先登録名
				string after = args[1];
				// 変更したい名前(key)と変更先の名前(key)の文字列をチェック
				if (!Constants.RegexKey.IsMatch(before) || !Constants.RegexKey.IsMatch(after)) {
					text = string.Format(Properties.Resources.INVALID_KEY, before + " または " + after);
                }
				// keyに指定した変更したい名前が見つからなかったら
				if (string.IsNullOrEmpty(text) && !dic.ContainsKey(before)) {
					text = string.Format(Properties.Resources.UNREGISTERED_COMMAND, before);
				}
				// 変更先の登録名(key)がまだ無かったら
				if (string.IsNullOrEmpty(text) && !dic.ContainsKey(after)) {
					// 変更の確認が取れたら
                    if (Util.YesNoConfirm(string.Format(Properties.Resources.RENAME_COMMAND, before, after))) {
						// beforeの値をafterの名前で登録し直して
						dic.Add(after, dic[before]);
						// beforeを消す
						dic.Remove(before);
						// 書込終了
						FileControl.WriteFile(dic);
					}
				} else if (string.IsNullOrEmpty(text)) {
					// 変更先の登録名が既にある
					text = string.Format(Properties.Resources.EXIST_COMMAND, after);
				}
                // Each check runs only while text is empty, so the first problem is the one shown;
                // the value is added under the new key before the old one is removed, a successful
                // rename prints nothing, and renaming a key to itself finds the target present and
                // reports EXIST_COMMAND.
                if (!string.IsNullOrEmpty(text)) {
					Console.WriteLine(text);
					Util.PressEnterKey();
				}
			} catch (Exception e) {
				Console.WriteLine(string.Format(Properties.Resources.REGISTER_ERROR, args[0]));
				Log.Info("コマンド", args);
				Log.Error(string.Format(Properties.Resources.REGISTER_ERROR, args[0]));
				throw e;
			}
		}
		
		/// <summary>
		/// オプションに対応するパスを起動する
		/// </summary>
		/// <param name="name">コマンド</param>
		public void Open(string name)
		{
            try {
				// The name is converted by Util.ConvertToPath and opened through the shell; a
				// launch failure is logged with the name and rethrown.
				Process.Start(Util.ConvertToPath(name));
			} catch (Exception e) {
				Log.Info("コマンド", name);
				Log.Error(Properties.Resources.LAUNCH_ERROR + "\n: " + e.Message);
				throw e;
            }
		}

		/// <summary>
		/// 指定アプリの起動を行う
		/// </summary>
		/// <param name="args">第二引数はファイル名やフォルダのパスや起動時の引数</param>
		public void Open(string[] args, Dictionary<String, String> dic)
		{
			// args[0] must be a registered key; otherwise the dictionary indexer throws
			// KeyNotFoundException, which is rethrown without logging.
			try {
				// CommandList.txtの指定のキーからExecutionAppの値(パス)を取る
				string exe = dic[args[0]];

				// argumentがあったら&argsが入ったら
				if (exe.Contains(Constants.RepVar)) {
					// Each following word fills the next "$$" from left to right and is consumed;
					// leftover words stay as extra arguments. For value "tool -f $$ -o $$" and
					// args {k, "a", "b", "c"}, "a" and "b" fill both slots, "c" finds none and
					// ends the loop, and args becomes {k, "c"}.
					string[] tmp = args.Clone(1);
					foreach (string a in tmp) {
						if (!exe.Contains(Constants.RepVar)) break;
						// A count of 1 replaces only the first "$$"; foreach keeps walking the
						// original tmp array even though tmp is reassigned to shorter copies.
						exe = Constants.RegexRepVar.Replace(exe, a, 1);
						tmp = tmp.Clone(1);
					}
					args = args.Clone(0, 1).Concat(tmp).ToArray();
				}

				// パスの配列「args[0]("path" "argument")」ファイル名や起動時の引数にスペースが入っていた場合は""で別で取れる(パスに"は項目推奨されないので)
				string[] path = Util.PathSplit(exe);
				if (args.Length <= 1) {
					// 引数が無しだったらパスだけで起動
					if (path.Length < 1) {
						Process.Start(path[0]);
						// 指定の文字列は引数と認識させるのでそれを引数として渡して起動
					} else {
						Process.Start(new ProcessStartInfo { FileName = path[0], Arguments = path.Clone(1).Join(" ") });
					}
				// コマンドライン引数(プロジェクトのプロパティ→デバッグ→コマンドライン引数のこと)の起動オプションで"-join"をはさと引数同士がくっつく、command list(パスの指定のこと)、起動時部分は半角空白で別れて""付きのは1コマンドと認識される
				} else {// パスと引数をくっつけて渡す
					// path1 holds the stored arguments and path2 the run-time words; the Join
					// option decides whether they are glued onto the program string itself.
					ProcessStartInfo pInfo = new ProcessStartInfo();
					// 連結用の空文字
					string arg = string.Empty;
					// args[0](command list)のパス
					string[] path1 =  path.Clone(1);
					// args[1](起動時の引数)のパス
					string[] path2 = args.Clone(1);
					// commandListの処理に内包されているか
					if (path1.Length > 0 && path1[0] == Option.Join.Name()) {
						// Pathを除いただけだとcommandlistの指定の部分は「"」で囲まれるので更にclone
						arg = string.Join(" ", path1.Clone(1).Concat(path2));
						// Stored arguments starting with the Join option drop it, and the rest,
						// stored then run-time, are joined with spaces and appended to path[0]
						// with no separator: path {P, J, "x"} with run-time {"y"} gives FileName P
						// + "x y" and no Arguments.
						pInfo.FileName = path[0] + arg;
					// 1番とは逆
					} else if (path2.Length > 0 && path2[0] == Option.Join.Name()) {
						arg = string.Join(" ", path1.Concat(path2.Clone(1)));
						pInfo.FileName = path[0] + arg;
					} else {
						arg = string.Join(" ", path1.Concat(path2));
						pInfo.FileName = path[0];
						pInfo.Arguments = arg;
					}
					// 外部アプリケーションを起動させる
					Process.Start(pInfo);
				}
            } catch (Win32Exception e) {
				// Launch failures such as a program that cannot be found are shown and logged with
				// args before rethrowing; other exceptions pass through unlogged.
				Console.WriteLine(Properties.Resources.LAUNCH_ERROR);
				Log.Info("コマンド", args);
				Log.Error(Properties.Resources.LAUNCH_ERROR + "\n: " + e.Message);
				throw e;
			} catch (Exception e) {
				throw e;
			}
		}
	}
}
