/*
 * Runs the built OpenPath.exe under mono the way a user would, in a fresh temporary folder per
 * test, and checks what it prints, what it starts and how it rewrites CommandList.txt. Run feeds
 * standard input, collects stdout followed by stderr, and records the exit code in a field for the
 * test to check. Programs the exe launches are caught in one of two ways. Stub programs put first
 * on PATH print what they received, and mono's method trace shows the strings handed to
 * Process.Start, which Started pulls out with the Traced pattern.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace OpenPath.Tests
{
    /// <summary>
    /// ビルドしたOpenPath.exeを利用者と同じようにmonoで起動し、表示とCommandList.txtを確かめる
    /// </summary>
    public class OpenPathTests
    {
        // テストの出力フォルダにコピーされたOpenPath.exe
        private static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OpenPath.exe");
        // exeのフォルダの親フォルダにあるNLogの出力先
        private static readonly string LogDir = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Exe)), "Log");
        // Windowsのプログラムのスタブ(PATHの先頭に置く)
        private static readonly string Stubs = FindStubs(AppDomain.CurrentDomain.BaseDirectory);
        // monoのトレースからProcess.Startなどに渡された文字列を取り出す
        private static readonly Regex Traced = new Regex(@"\[STRING:0x[0-9a-f]+:(.*)\]\)$", RegexOptions.Multiline);
        /// <summary>
        /// Traced calls to Process.Start show the opened path directly, e.g. the CommandList.txt
        /// file or a search URL.
        /// </summary>
        private const string TraceStart = "--trace=M:System.Diagnostics.Process:Start";
        /// <summary>
        /// Traced calls to the FileName setter catch the target when the exe builds a
        /// ProcessStartInfo itself, as the /j test needs.
        /// </summary>
        private const string TraceFileName = "--trace=M:System.Diagnostics.ProcessStartInfo:set_FileName";

        // テストごとの新しい作業フォルダ
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        /// <summary>
        /// Set by each Run, so after several Runs it holds only the last exit code.
        /// </summary>
        private int exitCode;

        private string CommandList
        {
            // Throws if the exe never created the file, so tests that read it first write it or
            // run a registering command.
            get { return File.ReadAllText(Path.Combine(dir, "CommandList.txt")); }
            set { File.WriteAllText(Path.Combine(dir, "CommandList.txt"), value); }
        }

        private static string FindStubs(string path)
        {
            // Walks up from the output folder one parent at a time until a folder holding stubs is
            // found, so the stubs can sit anywhere above the test binaries.
            return Directory.Exists(Path.Combine(path, "stubs")) ? Path.Combine(path, "stubs") : FindStubs(Path.GetDirectoryName(path));
        }

        /// <summary>
        /// 作業フォルダでOpenPath.exeを起動し、標準入力にinputを渡して、表示したものを返す
        /// </summary>
        private string Run(string arguments, string input = "", string trace = "")
        {
            // The trace option must come before the assembly path because mono reads its own
            // options first; the exe path is quoted in case the folder contains spaces.
            var info = new ProcessStartInfo("mono", trace + " \"" + Exe + "\" " + arguments)
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8,
                StandardErrorEncoding = Encoding.UTF8,
            };
            // Asks mono for a UTF-8 locale to match the UTF-8 decoders above, since many expected
            // messages are Japanese.
            info.EnvironmentVariables["LANG"] = "C.UTF-8";
            // Putting the stubs first means a call to shutdown, cmd.exe and the like reaches a
            // stub rather than any real program of that name.
            info.EnvironmentVariables["PATH"] = Stubs + ":" + info.EnvironmentVariables["PATH"];
            using (var p = Process.Start(info))
            {
                // Closing stdin right after writing means any prompt the exe shows reads end of
                // input instead of waiting forever.
                if (input.Length > 0) p.StandardInput.Write(input);
                p.StandardInput.Close();
                // Stderr is drained in the background while stdout is read, so neither pipe can
                // fill up and block the child.
                var error = p.StandardError.ReadToEndAsync();
                var output = p.StandardOutput.ReadToEnd() + error.Result;
                p.WaitForExit();
                exitCode = p.ExitCode;
                return output;
            }
        }

        private static string[] Started(string output)
        {
            // Each match keeps the text between the address and the closing "])", e.g. a line
            // ending "[STRING:0x1f:CommandList.txt])" yields "CommandList.txt".
            return Traced.Matches(output).Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        [Fact]
        public void RegisteredKey_ReplacesDollarsAndPassesEveryArgumentLeft()
        {
            CommandList = "e=echo $$\n";
            // "$$" takes every argument after the key: "e a b c" becomes "echo a b c", which
            // prints "a b c".
            Assert.Equal("a b c\n", Run("e a b c"));
        }

        [Fact]
        public void RegisteredKey_JoinsArgumentsToThePathWithJ()
        {
            CommandList = "g=https://example.com/?q= /j\nu=https://example.com/\n";
            // /j in the file joins the argument to the URL with no space, giving "?q=word"; in the
            // second call /j comes from the command line instead.
            Assert.Contains("https://example.com/?q=word", Started(Run("g word", "", TraceFileName)));
            Assert.Contains("https://example.com/wiki", Started(Run("u /j wiki", "", TraceFileName)));
        }

        [Fact]
        public void Help_ListsEveryOptionAndHowKeysTakeArguments()
        {
            var output = Run("/?");
            foreach (Option option in Enum.GetValues(typeof(Option)))
            {
                // Every Option value except None must show up in the help text under its Name().
                if (option != Option.None) Assert.Contains(option.Name(), output);
            }
            Assert.Contains("$$", output);
        }

        [Fact]
        public void All_ListsKeysAlignedAndReopensRun()
        {
            CommandList = "ed=echo\ng=https://example.com/\n";
            var output = Run("/al");
            // Keys are padded to ten characters inside the brackets, so "ed" becomes "[ed
            // ]".
            Assert.Contains("    [ed        ] : [echo]\n    [g         ] : [https://example.com/]\n", output);
            // After listing, the exe prompts "[Run] " again; with stdin already closed it still
            // exits with code 0.
            Assert.EndsWith("[Run] \n", output);
            Assert.Equal(0, exitCode);
        }

        [Fact]
        public void List_OpensCommandList()
        {
            Assert.Equal("CommandList.txt", Started(Run("/ls", "", TraceStart)).First());
        }

        [Fact]
        public void Register_CreatesCommandListAndWritesKey()
        {
            Assert.Contains("登録完了: ed=echo", Run("/rg ed echo"));
            Assert.Equal("ed=echo\n", CommandList);
        }

        [Fact]
        public void Register_RejectsBadArgumentsAndAsksBeforeReplacing()
        {
            CommandList = "ed=echo\n";
            Assert.Contains("指定した引数は正しくありません。", Run("/rg ed"));
            Assert.Contains("1ed は無効なキーです。", Run("/rg 1ed echo"));
            // Answering "n" to the overwrite question must leave the file untouched, as the next
            // line checks.
            Assert.Contains("ed は既に登録されています。", Run("/rg ed cat x", "n\n"));
            Assert.Equal("ed=echo\n", CommandList);
            Assert.Contains("登録完了: ed=cat x", Run("/rg ed cat x", "y\n"));
            Assert.Equal("ed=cat x\n", CommandList);
        }

        [Fact]
        public void Remove_ListsAndRemovesEveryKeyNamed()
        {
            CommandList = "e=echo\nkeep=ls\nplain=cat\n";
            var output = Run("/rm e plain", "y\n");
            // Both named keys are listed in file order before the confirmation; the unnamed key
            // "keep" survives.
            Assert.Contains("    [e         ] : [echo]\n    [plain     ] : [cat]\n", output);
            Assert.Contains("削除しました。", output);
            Assert.Equal("keep=ls\n", CommandList);
        }

        [Fact]
        public void Rename_RenamesKeyAfterYes()
        {
            CommandList = "e=echo\n";
            Assert.Contains("e を f にリネームします。", Run("/rn e f", "y\n"));
            Assert.Equal("f=echo\n", CommandList);
        }

        [Fact]
        public void Rename_RejectsWrongCountInvalidUnknownAndTakenNames()
        {
            CommandList = "e=echo\nf=cat\n";
            Assert.Contains("指定した引数は正しくありません。", Run("/rn e"));
            Assert.Contains("e または 1f は無効なキーです。", Run("/rn e 1f"));
            Assert.Contains("x は登録されていません。", Run("/rn x y"));
            Assert.Contains("f はすでに登録されています。", Run("/rn e f"));
            Assert.Equal("e=echo\nf=cat\n", CommandList);
        }

        [Fact]
        public void SuperUser_RestartsOpenPathWithTheRestOfTheArguments()
        {
            CommandList = "ed=echo\n";
            // /su starts OpenPath again with the remaining arguments, so the listing from /al
            // still reaches this output.
            Assert.Contains("    [ed        ] : [echo]", Run("/su /al"));
        }

        [Fact]
        public void Power_StartsShutdownAndSleep()
        {
            Assert.Equal("[shutdown] /s /t 0\n", Run("/shut"));
            Assert.Equal("[rundll32.exe] PowrProf.dll,SetSuspendState\n", Run("/sleep"));
        }

        [Fact]
        public void Web_OpensUrlEncodedQuery()
        {
            // Spaces in the query are URL-encoded as "+".
            Assert.Equal("https://www.google.co.jp/#q=open+path", Started(Run("/ggl open path", "", TraceStart)).First());
        }

        [Fact]
        public void Cmd_StartsCommandPromptWithArguments()
        {
            Assert.Equal("[cmd.exe] dir\n", Run("/cmd dir"));
        }

        [Fact]
        public void WindowsTools_StartTheirPrograms()
        {
            Assert.Equal("[sysdm.cpl] \n", Run("/syspro"));
            Assert.Equal("[shell:RecycleBinFolder] \n", Run("/trash"));
        }

        [Fact]
        public void Folder_OpensMyDocuments()
        {
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Started(Run("/doc", "", TraceStart)).First());
        }

        [Fact]
        public void Errors_NoArgumentsQuitsAndUnregisteredKeyIsReportedAndLogged()
        {
            // With no arguments nothing is printed and no CommandList.txt is created.
            Assert.Equal("", Run(""));
            Assert.False(File.Exists(Path.Combine(dir, "CommandList.txt")));

            // Clearing the log folder first ensures the match below comes from this run only.
            if (Directory.Exists(LogDir)) Directory.Delete(LogDir, true);
            var output = Run("nokey");
            Assert.Contains("nokey は登録されていません。\n指定されたコマンドが見つかりません。\n", output);
            var log = string.Concat(Directory.GetFiles(LogDir).Select(File.ReadAllText));
            Assert.Matches(@"WARN \[\d+\] \[OpenPath\.Program\.Main\] nokey は登録されていません。", log);
        }

        [Fact]
        public void ReadFile_ReportsBadLinesWithTheirNumbersAndSkipsThem()
        {
            CommandList = "# コメント\nnoequal\n1e=echo bad\ne=echo good\ne=echo dup\n";
            var output = Run("e");
            Assert.Contains("2行目: 「=」が無い", output);
            Assert.Contains("3行目: ファイルに無効なキー", output);
            Assert.Contains("5行目: ファイルにキーが重複", output);
            Assert.EndsWith("good\n", output);
        }
    }
}
