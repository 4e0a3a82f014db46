/*
 * Console helpers and lookups over the Option enum, shared by the command handling. PressEnterKey
 * and YesNoConfirm block on Console.ReadLine. ContainsOption and ConvertToPath scan the Option
 * values in declaration order and compare the given text with each value's Name(). ConvertToPath
 * turns the folder and settings switches into the paths held in Constants.
 */
using System;
using System.Collections.Generic;
using OpenPath.Properties;
namespace OpenPath
{
    public class Util
    {
        /// <summary>
        /// エンターキーを促す文言を表示し、エンターが押されるまで画面を停止する
        /// </summary>
        public static void PressEnterKey()
        {
            try
            {
                Console.WriteLine(Resources.PRESS_ENTER_KEY);
                Console.ReadLine();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// メッセージに対して「y」か「n」を入力させて、返答を仰ぐ
        /// </summary>
        public static bool YesNoConfirm(string msg)
        {
            try
            {
                Console.WriteLine(msg);
                var input = string.Empty;
                // Only the exact strings "y" and "n" end the loop; anything else, such as "Y" or "
                // y", is ignored, and the prompt is not shown again.
                while(true)
                {
                    input = Console.ReadLine();
                    if (input == "y") return true;
                    if (input == "n") break;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            // Reached only after "n" breaks the loop.
            return false;
        }

        /// <summary>
        /// 引数がオプションコマンドに含まれているかを判定する
        /// </summary>
        public static bool ContainsOption(string name)
        {
            try
            {
                // A null name is rejected explicitly instead of simply failing to match.
                if (name == null) throw new ArgumentNullException("name", "パラメーター name を null にすることはできません。");
                foreach (Option command in typeof(Option).GetEnumValues())
                {
                    // The comparison is ordinal and case-sensitive, so "/op" returns true but
                    // "/OP" returns false.
                    if (name == command.Name()) return true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return false;
        }

        /// <summary>
        /// フォルダやファイルのパスを、フォルダやファイル単位に分割する
        /// </summary>
        public static string[] PathSplit(string path)
        {
            // Splits on Constants.RegexArraySplit and drops empty and whitespace-only pieces, so a
            // split yielding "", "a", " " and "b" returns just "a" and "b".
            var result = new List<string>(Constants.RegexArraySplit.Split(path));
            result.RemoveAll(a => string.IsNullOrWhiteSpace(a));
            return result.ToArray();
        }

        /// <summary>
        /// Option名を、そのOptionが表すパスに変換する
        /// </summary>
        public static string ConvertToPath(string name)
        {
            var option = Option.None;
            var path = string.Empty;
            try
            {
                if (name == null) throw new ArgumentNullException("name", "パラメーター name を null にすることはできません。");
                // The first member whose Name() equals name is taken; if none matches, option
                // keeps its None starting value.
                foreach (Option command in typeof(Option).GetEnumValues())
                {
                    if (name == command.Name())
                    {
                        option = command;
                        break;
                    }
                }
                // There is no default case, so path stays string.Empty for None and for members
                // without a case, such as "/cmd" or "/ggl", and the caller gets that empty string
                // back rather than an exception. For "/sys32" the match is Option.System32, and
                // the result is Constants.System32.
                switch (option)
                {
                    case Option.OpenPath:           path = Constants.AppDirPath; break;
                    case Option.SystemProperty:     path = Constants.SystemProperty; break;
                    case Option.Sound:              path = Constants.Sound; break;
                    case Option.Appwiz:             path = Constants.Appwiz; break;
                    case Option.Power:              path = Constants.Power; break;
                    case Option.FireWall:           path = Constants.FireWall; break;
                    case Option.FireWallControlPanel: path = Constants.FireWallControlPanel; break;
                    case Option.DeviceManager:      path = Constants.DeviceManager; break;
                    case Option.Services:           path = Constants.Services; break;
                    case Option.EventViewer:        path = Constants.EventViewer; break;
                    case Option.ComputerManagement: path = Constants.ComputerManagement; break;
                    case Option.ControlPanel:       path = Constants.ControlPanel; break;
                    case Option.Mail:               path = Constants.Mail; break;
                    case Option.Trash:              path = Constants.Trash; break;
                    case Option.User:               path = Constants.User; break;
                    case Option.MyDocuments:        path = Constants.MyDocuments; break;
                    case Option.MyMusic:            path = Constants.MyMusic; break;
                    // MyPicture maps to Constants.MyPictures; the two names differ by a trailing
                    // s.
                    case Option.MyPicture:          path = Constants.MyPictures; break;
                    case Option.MyVideos:           path = Constants.MyVideos; break;
                    case Option.ProgramFiles:       path = Constants.ProgramFiles; break;
                    case Option.ProgramFiles32:     path = Constants.ProgramFiles32; break;
                    case Option.System:             path = Constants.System; break;
                    case Option.System32:           path = Constants.System32; break;
                    case Option.Roaming:            path = Constants.Roaming; break;
                    case Option.Local:              path = Constants.Local; break;
                    case Option.Startup:            path = Constants.Startup; break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return path;
        }
    }
}
