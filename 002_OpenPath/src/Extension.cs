/*
 * String-array helpers for argument handling, plus a lookup that turns an Option value into the
 * name from its Display attribute, which is how OptionCommand matches command-line words to
 * options.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;

namespace OpenPath
{
	/// <summary>
	/// 拡張メソッドの定義
	/// </summary>
	public static class Extensions
	{
		/// <summary>
		/// 配列の指定した位置からを指定した数だけ新しい配列にコピーして返す
		/// </summary>
		/// <param name="val">コピーしたい配列</param>
		/// <param name="start">指定した位置(0起算でデフォルト値0)</param>
		/// <param name="length">指定した数(0はすべてがデフォルト値)</param>
		/// <returns></returns>
		public static string[] Clone(this string[] val, int start = 0, int length = 0)
		{
			// start equal to Length is allowed and, with length 0, gives an empty array, so
			// Clone(1) on a one-element args array returns no elements instead of throwing.
			if (start > val.Length) {
				throw new IndexOutOfRangeException(string.Format("指定されたインデックス {0} は配列の要素数 {1} の境界外です。", start, val.Length));
			}
			if (length > val.Length - start) {
				throw new IndexOutOfRangeException(string.Format("指定された長さ {0} は指定された開始インデックス {1} から末尾までの長さの境界外です。", length, start, val.Length));
			}

			// length 0 means up to the end: for {a,b,c,d}, Clone(1) gives count 3 and {b,c,d},
			// while Clone(1, 2) gives {b,c}.
			int count = length > 0 ? length : val.Length - start;
			string[] res = new string[count];
			try {
				int end = start + count;
				for (int i = start, j = 0; i < end; i++, j++)
				{
					res[j] = val[i];
				}
			} catch (Exception e) {
				throw e;
			}
			return res;
		}

        /// <summary>
        /// 文字列配列の持つ文字列にスペースが入っていた場合にダブルクォーテーションを付与する
        /// </summary>
        /// <param name="array">対象の文字列配列</param>
        /// <returns>ダブルクォーテーションが付与された文字列配列</returns>
        public static string[] GrantQuotation(this string[] array)
		{
			for (int i = 0; i < array.Length; i++) {
				// Both the ASCII space and the full-width space U+3000 trigger quoting; elements
				// are replaced in place and the same array is returned, so the caller's array
				// changes too.
				if (array[i].Contains(" ") || array[i].Contains(@"　")) {
					array[i] = string.Format(@"""{0}""", array[i]);
				}
			}
			return array;
		}

		/// <summary>
		/// 文字列配列の要素を指定文字で結合して1つの文字列にする
		/// </summary>
		/// <param name="stringArray">対象の文字列配列</param>
		/// <param name="separator">結合の間に入れる文字</param>
		/// <returns>1つの文字列</returns>
		public static string Join(this string[] stringArray, string separator = ",") 
        {
			return string.Join(separator, stringArray);
		}

        /// <summary>
        /// 列挙項目の属性で指定した表示名を返す
        /// </summary>
        /// <param name="value">対象の列挙項目</param>
        /// <returns>属性で指定した表示名</returns>
        public static string Name(this Option value)
        {
            // Reads the Display attribute on the enum field with this value's name; a member
            // without one falls back to its ToString identifier.
            try {
				// FieldInfo
				var fieldInfo = value.GetType().GetField(value.ToString());
				// FieldInfoより設定されたカスタム属性を取得
				var attributes = fieldInfo.GetCustomAttributes(typeof(DisplayAttribute), false) as DisplayAttribute[];
				// 属性の値を返す
				return (attributes != null && attributes.Length > 0) ? attributes[0].Name : value.ToString();
            } catch (Exception e) {
				throw e;
			}

		}
    }
}
