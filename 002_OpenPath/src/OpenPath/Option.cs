/*
 * Lists every command-line switch the program recognizes, with each enum member tied to its switch
 * text through a Display attribute. Util.ContainsOption and Util.ConvertToPath walk the members
 * and compare an argument against each member's Name(). Main compares the first argument against
 * SuperUser's Name() before anything else runs. None has no Display attribute, and ConvertToPath
 * uses it as its no-match default.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace OpenPath
{
    /// <summary>
    /// オプション一覧
    /// </summary>
    public enum Option
    {
        /// <summary>
        /// Question and Help are separate members with different switch text, because each member
        /// carries exactly one Display name; another alias would need another member.
        /// </summary>
        [Display(Name = "/?")]      Question,               //ヘルプ
        [Display(Name = "/help")]   Help,                   //ヘルプ
        /// <summary>
        /// In Util.ConvertToPath this switch maps to Constants.AppDirPath, so it is handled by the
        /// same switch statement as the folder and settings members below.
        /// </summary>
        [Display(Name = "/op")]     OpenPath,               //フォルダを開く
        [Display(Name = "/al")]     All,                    //保存が許可されているコマンド一覧
        [Display(Name = "/ls")]     List,                   //すべてのコマンド一覧
        [Display(Name = "/rg")]     Register,               //コマンド登録
        [Display(Name = "/rm")]     Remove,                 //コマンド削除
        [Display(Name = "/rn")]     Rename,                 //コマンド名前変更
        /// <summary>
        /// Main checks this switch before the command list file is read, so it is handled even when
        /// that file cannot be loaded.
        /// </summary>
        [Display(Name = "/su")]     SuperUser,              //管理者権限で実行
        [Display(Name = "/shut")]   Shutdown,               //シャットダウン
        [Display(Name = "/reboot")] Reboot,                 //再起動
        [Display(Name = "/logoff")] LogOff,                 //ログオフ
        [Display(Name = "/sleep")]  Sleep,                  //スリープ
        [Display(Name = "/ggl")]    Google,                 //google検索
        [Display(Name = "/map")]    Map,                    //google map
        [Display(Name = "/root")]   Root,                   //経路検索
        [Display(Name = "/ej")]     TranslateEN_JA,         //英語を日本語に翻訳
        [Display(Name = "/je")]     TranslateJA_EN,         //日本語を英語に翻訳
        [Display(Name = "/tw")]     Twitter,                //Twitter
        [Display(Name = "/wiki")]   Wikipedia,              //Wikipedia
        [Display(Name = "/cmd")]    Cmd,                    //コマンドプロンプト
        /// <summary>
        /// Every member from Mail through Local, plus OpenPath, has a case in Util.ConvertToPath;
        /// any other member, such as Cmd or Google, falls through that switch statement and gets an
        /// empty string back.
        /// </summary>
        [Display(Name = "/mail")]   Mail,                   //メーラー
        [Display(Name = "/syspro")] SystemProperty,         //システムのプロパティ
        [Display(Name = "/sound")]  Sound,                  //サウンド
        [Display(Name = "/appwiz")] Appwiz,                 //プログラムと機能
        [Display(Name = "/power")]  Power,                  //電源オプション
        [Display(Name = "/fw")]     FireWall,               //ファイヤーウォールの設定
        [Display(Name = "/fwcp")]   FireWallControlPanel,   //Windows ファイアウォール
        [Display(Name = "/sv")]     Services,               //サービス
        [Display(Name = "/ev")]     EventViewer,            //イベント ビューアー
        [Display(Name = "/dvmg")]   DeviceManager,          //デバイス マネージャー
        [Display(Name = "/cmg")]    ComputerManagement,     //コンピューターの管理
        [Display(Name = "/cp")]     ControlPanel,           //コントロールパネル
        [Display(Name = "/trash")]  Trash,                  //ゴミ箱
        [Display(Name = "/user")]   User,                   //ユーザーフォルダ
        [Display(Name = "/doc")]    MyDocuments,            //マイドキュメント
        [Display(Name = "/music")]  MyMusic,                //マイミュージック
        [Display(Name = "/pict")]   MyPicture,              //マイピクチャ
        [Display(Name = "/video")]  MyVideos,               //マイビデオ
        [Display(Name = "/stup")]   Startup,                //スタートアップ
        [Display(Name = "/pf")]     ProgramFiles,           //Program Files
        [Display(Name = "/pf32")]   ProgramFiles32,         //Program Files(x86)
        [Display(Name = "/sys")]    System,                 //system
        [Display(Name = "/sys32")]  System32,               //system32
        [Display(Name = "/rmg")]    Roaming,                //Roaming
        [Display(Name = "/local")]  Local,                  //Local
        [Display(Name = "/j")]      Join,                   //複数の引数を結合
        /// <summary>
        /// Declared last with no Display attribute; ConvertToPath starts from it, and it stays
        /// selected when no member's name matches.
        /// </summary>
        None,
    }
}
