namespace OpenPath.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、
    // /str オプションと共に ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("OpenPath.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   予期せぬエラーが発生しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string APPLICATION_ERROR {
            get {
                return ResourceManager.GetString("APPLICATION_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} はすでに登録されています。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EXIST_COMMAND {
            get {
                return ResourceManager.GetString("EXIST_COMMAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   これを実行すると、既に登録済みのコマンドが上書きされます。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EXIST_COMMAND_OVERRIDE {
            get {
                return ResourceManager.GetString("EXIST_COMMAND_OVERRIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルにキーが重複している行を発見しました。重複しているキーがある行は読み飛ばします。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_READ_DUPLICATE_ERROR {
            get {
                return ResourceManager.GetString("FILE_READ_DUPLICATE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルの読み込みに失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_READ_ERROR {
            get {
                return ResourceManager.GetString("FILE_READ_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルの読み込みに失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_READ_FORMAT_ERROR {
            get {
                return ResourceManager.GetString("FILE_READ_FORMAT_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル内の無効なキーに関するローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_READ_INVALID_KEY_ERROR {
            get {
                return ResourceManager.GetString("FILE_READ_INVALID_KEY_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルの読み込みに失敗しました。パスを変更したり、ファイルの場所を変更したりした方はすべて再登録をお願いします。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_READ_TROUBLE_MESSAGE {
            get {
                return ResourceManager.GetString("FILE_READ_TROUBLE_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルの保存に失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_WRITE_ERROR {
            get {
                return ResourceManager.GetString("FILE_WRITE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ヘルプ表示用のローカライズされた文字列を検索します。
        /// </summary>
        internal static string HELP {
            get {
                return ResourceManager.GetString("HELP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定した引数は正しくありません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INVALID_ARGUMENTS {
            get {
                return ResourceManager.GetString("INVALID_ARGUMENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたコマンドが見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INVALID_COMMAND {
            get {
                return ResourceManager.GetString("INVALID_COMMAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   無効なキーです。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INVALID_KEY {
            get {
                return ResourceManager.GetString("INVALID_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} の登録に {1}={2} が利用されます。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string KEY_VALUE {
            get {
                return ResourceManager.GetString("KEY_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   起動に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LAUNCH_ERROR {
            get {
                return ResourceManager.GetString("LAUNCH_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定したパスが見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NOTFOUND_PATH {
            get {
                return ResourceManager.GetString("NOTFOUND_PATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   まだ何も登録されていません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NOTHING_REGISTERED {
            get {
                return ResourceManager.GetString("NOTHING_REGISTERED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Enter キーを押してエスケープ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PRESS_ENTER_KEY {
            get {
                return ResourceManager.GetString("PRESS_ENTER_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルの読み込みに失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string READ_FILE_FAILED {
            get {
                return ResourceManager.GetString("READ_FILE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録完了 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string REGISTER_COMPLETED {
            get {
                return ResourceManager.GetString("REGISTER_COMPLETED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コマンドの登録に失敗しました。指定されたパスが有効であるか、確認してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string REGISTER_ERROR {
            get {
                return ResourceManager.GetString("REGISTER_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string REMOVE_COMPLETED {
            get {
                return ResourceManager.GetString("REMOVE_COMPLETED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除に失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string REMOVE_FAILED {
            get {
                return ResourceManager.GetString("REMOVE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}を削除するとき右のように入力してください {1} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string REMOVE_KEY {
            get {
                return ResourceManager.GetString("REMOVE_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リネーム完了 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RENAME_COMMAND {
            get {
                return ResourceManager.GetString("RENAME_COMMAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   同姓同名のコマンドを削除します。実行しますか？(y/n) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RUN_REMOVE_COMMAND {
            get {
                return ResourceManager.GetString("RUN_REMOVE_COMMAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未登録のコマンドに関するローカライズされた文字列を検索します。
        /// </summary>
        internal static string UNREGISTERED_COMMAND {
            get {
                return ResourceManager.GetString("UNREGISTERED_COMMAND", resourceCulture);
            }
        }
    }
}
