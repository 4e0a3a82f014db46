/*
 * Keeps the key-to-path dictionary in CommandList.txt in the current directory, one key=value line
 * per entry in UTF-8. ReadFile fills a caller-supplied dictionary and reports all bad lines
 * together, WriteFile rewrites the whole file from the dictionary after a change, and CreateFile
 * makes an empty file for first use.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.IO;

namespace OpenPath
{
	/// <summary>
	/// CommandList.txtの読込と書込とファイル作成のみ
	/// </summary>
	public class FileControl
	{
		/// <summary>
		/// Dictionary<string, string>からCommandList.txtへの書き込みを行う
		/// </summary>
		/// <param name="dic">Dictionary<string, string></param>
		public static bool WriteFile(Dictionary<String, String> dic)
		{
			try {
				// Copied to a list because a Dictionary keeps no order; sorting by key keeps the
				// file order stable across writes.
				List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>(dic);
				// 登録キー(Key)で並び替え
				pairs.Sort((p1, p2) => string.Compare(p1.Key, p2.Key));
				using (var sw = new StreamWriter(Constants.CommandList, false, Encoding.UTF8)) {
					foreach (var value in pairs) {
						sw.WriteLine(value.Key + "=" + value.Value);
					}
				}
            } catch (Exception) {
				Console.WriteLine(Properties.Resources.FILE_WRITE_ERROR);
				// A write failure comes back as false, not as an exception; Remove uses the result
				// to choose its message.
				return false;
            }
			return true;
		}

		/// <summary>
		/// CommandList.txtから読み込み、Dictionary<string, string>に格納する
		/// </summary>
		/// <param name="dic">Dictionary<string, string></param>
		public static bool ReadFile(Dictionary<String, String> dic)
		{
			int lineCounter = 0;
			string msg = string.Empty;
			try {
				using (var sr = new StreamReader(Constants.CommandList, Encoding.UTF8)) {
                    while (!sr.EndOfStream) {
						lineCounter++;
						string line = sr.ReadLine();
						// 空行やスペース4つの自分的インデントとコメントを除外
						if (!string.IsNullOrEmpty(line.Trim()) && !line.Trim().StartsWith("#")) {
							Regex regex = new Regex("=");
							// Split at the first "=" only, so a value may contain "=": "g=a?x=1"
							// gives key "g" and value "a?x=1"; the key is not trimmed, so "g =x"
							// fails RegexKey.
							string[] keyValue = regex.Split(line, 2);
							// =が無かったら
							if (keyValue.Length != 2) {
								msg += string.Format(Properties.Resources.FILE_READ_FORMAT_ERROR, lineCounter, keyValue.Join("="));
							// 文字列がnullか空か半角英数字(大文字小文字不問)でなければ
							} else if (!Constants.RegexKey.IsMatch(keyValue[0])) {
								msg += string.Format(Properties.Resources.FILE_READ_INVALID_KEY_ERROR, lineCounter, keyValue[0]);
							// 重複しているKeyなら
							} else if (dic.ContainsKey(keyValue[0])) {
								// The first line with a key wins; later duplicates, and keys
								// already in dic before the call, are reported instead.
								msg += string.Format(Properties.Resources.FILE_READ_DUPLICATE_ERROR, lineCounter, keyValue[0]);
							// ここでようやく追加
							} else {
								dic.Add(keyValue[0], keyValue[1]);
							}
						}
                    }
					// メッセージが入ったら
                    if (!string.IsNullOrEmpty(msg)) {
						Console.WriteLine(msg);
						Console.WriteLine(string.Format(Properties.Resources.FILE_READ_TROUBLE_MESSAGE, Environment.CurrentDirectory + "\\" + Constants.CommandList));
						Util.PressEnterKey();
                    }
                }
            } catch (Exception e) {
				// lineCounter shows how far reading got; a missing file fails at 0.
				Console.WriteLine(string.Format(Properties.Resources.FILE_READ_ERROR, lineCounter));
				throw e;
			}

			return true;
		}

		/// <summary>
		/// CommandList.txtの新規作成
		/// </summary>
		public static void CreateFile()
		{
            try {
				// File.Create truncates an existing file; the handle is closed at once so another
				// program can open the file.
				using (File.Create(Constants.CommandList)) {}
			} catch (Exception e) {
				throw e;
			}
		}
	}
}
