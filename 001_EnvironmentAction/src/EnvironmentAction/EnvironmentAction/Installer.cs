/*
 * Keeps the user-level PATH in step with this program's install directory, which is the folder
 * holding the assembly running this installer. Install adds that directory to the user PATH once.
 * Uninstall starts uninstall.cmd elevated if it exists, then strips the entry from the user PATH.
 * If the user agrees, it also deletes CommandList.txt and the Log folder from the parent of the
 * install directory. Commit and Rollback only call the base class.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace EnvironmentAction
{
    [System.ComponentModel.RunInstaller(true)]
    public partial class Installer : System.Configuration.Install.Installer
    {
        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);

            var path = Environment.GetEnvironmentVariable("path", EnvironmentVariableTarget.User);
            var installDirectory = GetInstallDirectoryPath();
            var target = string.Format("{0};", installDirectory);

            // The update is skipped when the directory text already appears anywhere in PATH, so
            // repeated installs add no duplicate entry.
            if (path == null || !path.Contains(installDirectory))
            {
                if (path == null)
                {
                    path = target;
                }
                else if (path.EndsWith(";"))
                {
                    path += target;
                }
                else
                {
                    // A separator is inserted only when needed: with PATH "C:\a" and directory
                    // "D:\app", the result is "C:\a;D:\app;".
                    path += ";" + target;
                }
                Environment.SetEnvironmentVariable("path", path, EnvironmentVariableTarget.User);
            }
        }

        public override void Commit(IDictionary savedState)
        {
            base.Commit(savedState);
        }

        public override void Rollback(IDictionary savedState)
        {
            base.Rollback(savedState);
        }

        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);

            var path = Environment.GetEnvironmentVariable("path", EnvironmentVariableTarget.User);
            var installDirectory = GetInstallDirectoryPath();
            var uninstallCmd = string.Format("{0}\\{1}", installDirectory, "uninstall.cmd");
            var target = string.Format("{0};", installDirectory);
            var commandPath = "cmd.exe";

            if (File.Exists(uninstallCmd))
            {
                var cmdInfo = new ProcessStartInfo();
                cmdInfo.FileName = commandPath;
                // /k keeps the console open after the script. The quoted script path and the PATH
                // entry, trailing semicolon included, are wrapped in one outer pair of quotes for
                // cmd.
                cmdInfo.Arguments = string.Format("{0} \"\"{1}\" {2}\"", "/k", uninstallCmd, target);
                // RunAs requests elevation, and Process.Start returns without waiting for the
                // script to finish.
                cmdInfo.Verb = "RunAs";
                Process.Start(cmdInfo);
            }

            if (path != null)
            {
                // Replace removes every exact "directory;" occurrence, so an entry without a
                // trailing semicolon would stay.
                path = path.Replace(target, "");
                Environment.SetEnvironmentVariable("path", path, EnvironmentVariableTarget.User);
            }

            if (MessageBox.Show("ユーザーファイルを削除しますか？", "ユーザーファイルの削除"
                , MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                //  コマンドリストファイルを削除する
                var filename = "CommandList.txt";
                // User files live in the parent of the install directory, not in the install
                // directory itself.
                var commandFilePath = string.Format("{0}\\{1}", Path.GetDirectoryName(installDirectory), filename);
                if (File.Exists(commandFilePath))
                {
                    File.Delete(commandFilePath);
                }

                //  ログフォルダ削除
                var logFolderPath = string.Format("{0}\\{1}", Path.GetDirectoryName(installDirectory), "Log");
                AllDelete(logFolderPath);
            }
        }

        private string GetInstallDirectoryPath()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// ファイル＆フォルダ削除
        /// </summary>
        /// <param name="targetDir"></param>
        private void AllDelete(string targetDir)
        {
            // Attributes are reset so read-only files can be deleted. Subfolders are emptied
            // first, so the non-recursive Directory.Delete finds each folder empty.
            if (!Directory.Exists(targetDir)) return;

            string[] files = Directory.GetFiles(targetDir);
            foreach (string file in files)
            {
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }

            string[] dirs = Directory.GetDirectories(targetDir);
            foreach (string dir in dirs)
            {
                AllDelete(dir);
            }

            Directory.Delete(targetDir, false);
        }

    }
}
