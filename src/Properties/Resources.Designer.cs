namespace BelnoTo.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BelnoTo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべてのリソース検索に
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
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Addr {
            get {
                object obj = ResourceManager.GetObject("Addr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Grp {
            get {
                object obj = ResourceManager.GetObject("Grp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap IconImage {
            get {
                object obj = ResourceManager.GetObject("IconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   「メールアドレスを入力してください。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG1001 {
            get {
                return ResourceManager.GetString("MSG1001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「グループ名を入力してください。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG1002 {
            get {
                return ResourceManager.GetString("MSG1002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「入力した条件に一致するデータは存在しません。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG2001 {
            get {
                return ResourceManager.GetString("MSG2001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「{0}が入力されていません。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG2002 {
            get {
                return ResourceManager.GetString("MSG2002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「正しい{0}を入力してください。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG2003 {
            get {
                return ResourceManager.GetString("MSG2003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「アドレス帳に登録されています。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG2004 {
            get {
                return ResourceManager.GetString("MSG2004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「登録データに一意でないデータが存在します。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG2005 {
            get {
                return ResourceManager.GetString("MSG2005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ファイルに一意でないデータが存在します。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG2006 {
            get {
                return ResourceManager.GetString("MSG2006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「置換を終了していいですか？」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG2007 {
            get {
                return ResourceManager.GetString("MSG2007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「検索値と置換値が違う文字列になっていません。置換を中止します。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG2008 {
            get {
                return ResourceManager.GetString("MSG2008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「相手文字が見つかりません。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG2009 {
            get {
                return ResourceManager.GetString("MSG2009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「印刷キャンセルされました。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG2010 {
            get {
                return ResourceManager.GetString("MSG2010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「文字コードが飛び飛びのデータが含まれています。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG2011 {
            get {
                return ResourceManager.GetString("MSG2011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「VCardファイルじゃない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3001 {
            get {
                return ResourceManager.GetString("MSG3001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素名がない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3002 {
            get {
                return ResourceManager.GetString("MSG3002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「fwriteがエラー」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3003 {
            get {
                return ResourceManager.GetString("MSG3003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「バージョン情報が入っていない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3004 {
            get {
                return ResourceManager.GetString("MSG3004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Part2が不正」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3005 {
            get {
                return ResourceManager.GetString("MSG3005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Part3が不正」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3006 {
            get {
                return ResourceManager.GetString("MSG3006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Part4が不正」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3007 {
            get {
                return ResourceManager.GetString("MSG3007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Part5が不正」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3008 {
            get {
                return ResourceManager.GetString("MSG3008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「メールアドレスが入っていない。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3009 {
            get {
                return ResourceManager.GetString("MSG3009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「fwrite!=fcloseでエラー」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3010 {
            get {
                return ResourceManager.GetString("MSG3010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Groupを含めて22項目じゃない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3011 {
            get {
                return ResourceManager.GetString("MSG3011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Email1が不正」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3012 {
            get {
                return ResourceManager.GetString("MSG3012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Email2が不正」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3013 {
            get {
                return ResourceManager.GetString("MSG3013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Email3が不正」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3014 {
            get {
                return ResourceManager.GetString("MSG3014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Groupが不正」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3015 {
            get {
                return ResourceManager.GetString("MSG3015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ENのメールアドレスが入っていない。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3016 {
            get {
                return ResourceManager.GetString("MSG3016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「全体項目がVERSION:2.1 で始まっていない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3017 {
            get {
                return ResourceManager.GetString("MSG3017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「１行目がBEGIN:VCARD じゃない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3018 {
            get {
                return ResourceManager.GetString("MSG3018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「２行目がN;ENCODING=QUOTED-PRINTABLE:;; で始まっていない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3019 {
            get {
                return ResourceManager.GetString("MSG3019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「３行目がFN;ENCODING=QUOTED-PRINTABLE: で始まっていない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3020 {
            get {
                return ResourceManager.GetString("MSG3020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「４行目がORG;ENCODING=QUOTED-PRINTABLE: で始まっていない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3021 {
            get {
                return ResourceManager.GetString("MSG3021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「５行目がTEL;HOME;VOICE;ENCODING=QUOTED-PRINTABLE: で始まっていない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3022 {
            get {
                return ResourceManager.GetString("MSG3022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「６行目がTEL;WORK;VOICE;ENCODING=QUOTED-PRINTABLE: で始まっていない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3023 {
            get {
                return ResourceManager.GetString("MSG3023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「７行目がと同一じゃない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3024 {
            get {
                return ResourceManager.GetString("MSG3024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「８行目がBDAY;ENCODING=QUOTED-PRINTABLE: で始まっていない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3025 {
            get {
                return ResourceManager.GetString("MSG3025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「９行目がADR;HOME;ENCODING=QUOTED-PRINTABLE: で始まっていない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3026 {
            get {
                return ResourceManager.GetString("MSG3026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「$10行目がADR;WORK;ENCODING=QUOTED-PRINTABLE: で始まっていない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3027 {
            get {
                return ResourceManager.GetString("MSG3027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「１１行目がNOTE;ENCODING=QUOTED-PRINTABLE: で始まっていない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3028 {
            get {
                return ResourceManager.GetString("MSG3028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「１２行目がEMAIL;INTERNET;ENCODING=QUOTED-PRINTABLE: で始まっていない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3029 {
            get {
                return ResourceManager.GetString("MSG3029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「１３行目がの同一じゃない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3030 {
            get {
                return ResourceManager.GetString("MSG3030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「１４行目がEMAIL;INTERNET;ENCODING=QUOTED-PRINTABLE: で始まっていない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3031 {
            get {
                return ResourceManager.GetString("MSG3031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「１５行目がの同一じゃない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3032 {
            get {
                return ResourceManager.GetString("MSG3032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「１６行目がEMAIL;INTERNET;ENCODING=QUOTED-PRINTABLE: で始まっていない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3033 {
            get {
                return ResourceManager.GetString("MSG3033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「１７行目がの同一じゃない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3034 {
            get {
                return ResourceManager.GetString("MSG3034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「１８行目がRELATED;ENCODING=QUOTED-PRINTABLE: で始まっていない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3035 {
            get {
                return ResourceManager.GetString("MSG3035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「１９行目がの同一じゃない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3036 {
            get {
                return ResourceManager.GetString("MSG3036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「２０行目がRELATED;ENCODING=QUOTED-PRINTABLE: で始まっていない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3037 {
            get {
                return ResourceManager.GetString("MSG3037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「２１行目がの同一じゃない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3038 {
            get {
                return ResourceManager.GetString("MSG3038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「２２行目がRELATED;ENCODING=QUOTED-PRINTABLE: で始まっていない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3039 {
            get {
                return ResourceManager.GetString("MSG3039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「２３行目がの同一じゃない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3040 {
            get {
                return ResourceManager.GetString("MSG3040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「２４行目がEND:VCARD じゃない」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3041 {
            get {
                return ResourceManager.GetString("MSG3041", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「２行目以降にBEGIN:VCARD を含む行が存在」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3042 {
            get {
                return ResourceManager.GetString("MSG3042", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Part6が不正」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3043 {
            get {
                return ResourceManager.GetString("MSG3043", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Part7が不正」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3044 {
            get {
                return ResourceManager.GetString("MSG3044", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Part８openが不正」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3045 {
            get {
                return ResourceManager.GetString("MSG3045", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Part9が不正」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3046 {
            get {
                return ResourceManager.GetString("MSG3046", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Part10_1が不正」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3047 {
            get {
                return ResourceManager.GetString("MSG3047", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Part12が不正」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG3048 {
            get {
                return ResourceManager.GetString("MSG3048", resourceCulture);
            }
        }

        internal static string MSG5001 {
            get {
                return ResourceManager.GetString("MSG5001", resourceCulture);
            }
        }
        
        internal static string MSG5002 {
            get {
                return ResourceManager.GetString("MSG5002", resourceCulture);
            }
        }
        
        internal static string MSG5003 {
            get {
                return ResourceManager.GetString("MSG5003", resourceCulture);
            }
        }
        
        internal static string MSG5004 {
            get {
                return ResourceManager.GetString("MSG5004", resourceCulture);
            }
        }
        
        internal static string MSG5005 {
            get {
                return ResourceManager.GetString("MSG5005", resourceCulture);
            }
        }
        
        internal static string MSG5006 {
            get {
                return ResourceManager.GetString("MSG5006", resourceCulture);
            }
        }
        
        internal static string MSG5007 {
            get {
                return ResourceManager.GetString("MSG5007", resourceCulture);
            }
        }
        
        internal static string MSG5008 {
            get {
                return ResourceManager.GetString("MSG5008", resourceCulture);
            }
        }
        
        internal static string MSG5009 {
            get {
                return ResourceManager.GetString("MSG5009", resourceCulture);
            }
        }
        
        internal static string MSG5010 {
            get {
                return ResourceManager.GetString("MSG5010", resourceCulture);
            }
        }
        
        internal static string MSG5011 {
            get {
                return ResourceManager.GetString("MSG5011", resourceCulture);
            }
        }
        
        internal static string MSG5012 {
            get {
                return ResourceManager.GetString("MSG5012", resourceCulture);
            }
        }
        
        internal static string MSG5013 {
            get {
                return ResourceManager.GetString("MSG5013", resourceCulture);
            }
        }
        
        internal static string MSG5014 {
            get {
                return ResourceManager.GetString("MSG5014", resourceCulture);
            }
        }
        
        internal static string MSG5015 {
            get {
                return ResourceManager.GetString("MSG5015", resourceCulture);
            }
        }
        
        internal static string MSG5016 {
            get {
                return ResourceManager.GetString("MSG5016", resourceCulture);
            }
        }
        
        internal static string MSG5017 {
            get {
                return ResourceManager.GetString("MSG5017", resourceCulture);
            }
        }
        
        internal static string MSG5018 {
            get {
                return ResourceManager.GetString("MSG5018", resourceCulture);
            }
        }
        
        internal static string MSG5019 {
            get {
                return ResourceManager.GetString("MSG5019", resourceCulture);
            }
        }
        
        internal static string MSG5020 {
            get {
                return ResourceManager.GetString("MSG5020", resourceCulture);
            }
        }
        
        internal static string MSG5021 {
            get {
                return ResourceManager.GetString("MSG5021", resourceCulture);
            }
        }
        
        internal static string MSG5022 {
            get {
                return ResourceManager.GetString("MSG5022", resourceCulture);
            }
        }
        
        internal static string MSG5023 {
            get {
                return ResourceManager.GetString("MSG5023", resourceCulture);
            }
        }
        
        internal static string MSG5024 {
            get {
                return ResourceManager.GetString("MSG5024", resourceCulture);
            }
        }
        
        internal static string MSG9001 {
            get {
                return ResourceManager.GetString("MSG9001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「システムエラーが発生しました。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG9002 {
            get {
                return ResourceManager.GetString("MSG9002", resourceCulture);
            }
        }
        
        internal static string MSG9003 {
            get {
                return ResourceManager.GetString("MSG9003", resourceCulture);
            }
        }
        
        internal static string MSG9004 {
            get {
                return ResourceManager.GetString("MSG9004", resourceCulture);
            }
        }
        
        internal static string MSG9005 {
            get {
                return ResourceManager.GetString("MSG9005", resourceCulture);
            }
        }
        
        internal static string MSG9006 {
            get {
                return ResourceManager.GetString("MSG9006", resourceCulture);
            }
        }
        
        internal static string MSG9007 {
            get {
                return ResourceManager.GetString("MSG9007", resourceCulture);
            }
        }
        
        internal static string MSG9008 {
            get {
                return ResourceManager.GetString("MSG9008", resourceCulture);
            }
        }
        
        internal static string MSG9009 {
            get {
                return ResourceManager.GetString("MSG9009", resourceCulture);
            }
        }
        
        internal static string MSG9010 {
            get {
                return ResourceManager.GetString("MSG9010", resourceCulture);
            }
        }
        
        internal static string MSG9011 {
            get {
                return ResourceManager.GetString("MSG9011", resourceCulture);
            }
        }
        
        internal static string MSG9012 {
            get {
                return ResourceManager.GetString("MSG9012", resourceCulture);
            }
        }
        
        internal static string MSG9013 {
            get {
                return ResourceManager.GetString("MSG9013", resourceCulture);
            }
        }

        internal static string MSG9999 {
            get {
                return ResourceManager.GetString("MSG9999", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Pel {
            get {
                object obj = ResourceManager.GetObject("Pel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap UGp {
            get {
                object obj = ResourceManager.GetObject("UGp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
