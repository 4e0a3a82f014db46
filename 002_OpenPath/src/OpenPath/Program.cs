/*
 * Routes one command line. With no arguments it exits, and a leading SuperUser switch goes
 * straight to OptionCommand.SuDo. Otherwise the registered commands are read from the command list
 * file into a dictionary. OptionCommand.IsOption gets the first chance to handle the arguments; if
 * it declines, the first argument is looked up among the registered commands and opened. Every
 * failure path prints or logs a message, waits for Enter, and then calls StartRun on the shared
 * OptionCommand instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OpenPath.Properties;
namespace OpenPath
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                //引数無しの場合は終了
                if (args.Length < 1) return;

                //スペースを含む引数をクオテーション「"」で囲む
                args = args.GrantQuotation();
                // The outer catch reaches the same object again through OptionCommand.Instance,
                // because this local is out of scope there.
                var command = OptionCommand.Instance;

                //オプションコマンド
                if (args[0] == Option.SuperUser.Name())
                {
                    try
                    {
                        command.SuDo(args.Clone(1));
                        return;
                    }
                    catch (Exception e)
                    {
                        // A failed elevation is logged with its stack trace, and PressEnterKey
                        // then blocks until Enter before StartRun is called.
                        Log.Error(Resources.APPLICATION_ERROR + "\n" + e.Message + "\n" + e.StackTrace);
                        Util.PressEnterKey();
                        command.StartRun();
                        return;
                    }
                }

                //ファイル読み込み
                var pathes = new Dictionary<string, string>();
                // Creating the file first means ReadFile below runs against an existing file even
                // on a first launch.
                if (!File.Exists(Constants.CommandList))
                    FileControl.CreateFile();
                if (!FileControl.ReadFile(pathes))
                {
                    Console.WriteLine(Resources.READ_FILE_FAILED);
                    Util.PressEnterKey();
                    Log.Warn(Resources.READ_FILE_FAILED);
                    command.StartRun();
                    return;
                }

                //コマンドラインからのオプション解析
                if (command.IsOption(args, pathes))
                    return;

                //コマンド実行
                if (args.Length != 0)
                {
                    // The dictionary uses the default comparer, so lookup is exact and
                    // case-sensitive: "Docs" does not match a key registered as "docs".
                    if (pathes.ContainsKey(args[0]))
                        command.Open(args, pathes);
                    else
                    {
                        Console.WriteLine(string.Format(Resources.UNREGISTERED_COMMAND, args[0]));
                        Console.WriteLine(Resources.INVALID_COMMAND);
                        Util.PressEnterKey();
                        Log.Warn(string.Format(Resources.UNREGISTERED_COMMAND, args[0]));
                        Log.Warn(Resources.INVALID_COMMAND);
                        command.StartRun();
                    }
                }
                else
                {
                    // Reached only when the array returned by GrantQuotation is empty, since the
                    // original args had at least one element.
                    Console.WriteLine(Resources.INVALID_COMMAND);
                    Util.PressEnterKey();
                    Log.Warn(Resources.INVALID_COMMAND);
                    command.StartRun();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(Resources.APPLICATION_ERROR);
                // Logs the argument array as it stands, which is the quoted form once
                // GrantQuotation has run.
                Log.Info("コマンド", args);
                Log.Error(Resources.APPLICATION_ERROR + "\n" + e.Message + "\n" + e.StackTrace);
                Util.PressEnterKey();
                OptionCommand.Instance.StartRun();
            }
        }
    }
}
