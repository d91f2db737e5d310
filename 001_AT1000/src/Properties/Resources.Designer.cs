namespace AT_1000.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AT_1000.Properties.Resources", typeof(Resources).Assembly);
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
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000アイコン32px {
            get {
                object obj = ResourceManager.GetObject("AT1000アイコン32px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトバック_1_起動 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトバック_1_起動", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトバック_2_編集 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトバック_2_編集", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_1_SD読込01 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_1_SD読込01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_1_SD読込02 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_1_SD読込02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_1_SD読込03 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_1_SD読込03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_1_ファイル読込01 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_1_ファイル読込01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_1_ファイル読込02 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_1_ファイル読込02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_1_ファイル読込03 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_1_ファイル読込03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_1_新規作成01 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_1_新規作成01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_1_新規作成02 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_1_新規作成02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_1_新規作成03 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_1_新規作成03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_2_スケジュール01 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_2_スケジュール01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_2_スケジュール02 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_2_スケジュール02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_2_スケジュール03 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_2_スケジュール03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_2_データ書込01 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_2_データ書込01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_2_データ書込02 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_2_データ書込02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_2_データ書込03 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_2_データ書込03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_2_設定01 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_2_設定01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_2_設定02 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_2_設定02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_2_設定03 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_2_設定03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_2_音声01 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_2_音声01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_2_音声02 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_2_音声02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_2_音声03 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_2_音声03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_3_SD書込01 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_3_SD書込01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_3_SD書込02 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_3_SD書込02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_3_SD書込03 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_3_SD書込03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_3_ファイル保存01 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_3_ファイル保存01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_3_ファイル保存02 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_3_ファイル保存02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトボタン_3_ファイル保存03 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトボタン_3_ファイル保存03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000上部タブ_日課パターン一覧1 {
            get {
                object obj = ResourceManager.GetObject("AT1000上部タブ_日課パターン一覧1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000上部タブ_日課パターン一覧2 {
            get {
                object obj = ResourceManager.GetObject("AT1000上部タブ_日課パターン一覧2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000上部タブ_日課パターン一覧3 {
            get {
                object obj = ResourceManager.GetObject("AT1000上部タブ_日課パターン一覧3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000上部タブ_日課パターン設定1 {
            get {
                object obj = ResourceManager.GetObject("AT1000上部タブ_日課パターン設定1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000上部タブ_日課パターン設定2 {
            get {
                object obj = ResourceManager.GetObject("AT1000上部タブ_日課パターン設定2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000上部タブ_日課パターン設定3 {
            get {
                object obj = ResourceManager.GetObject("AT1000上部タブ_日課パターン設定3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000上部タブ_機能設定1 {
            get {
                object obj = ResourceManager.GetObject("AT1000上部タブ_機能設定1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000上部タブ_機能設定2 {
            get {
                object obj = ResourceManager.GetObject("AT1000上部タブ_機能設定2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000上部タブ_機能設定3 {
            get {
                object obj = ResourceManager.GetObject("AT1000上部タブ_機能設定3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000最上部帯 {
            get {
                object obj = ResourceManager.GetObject("AT1000最上部帯", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000音声操作_停止 {
            get {
                object obj = ResourceManager.GetObject("AT1000音声操作_停止", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000音声操作_再生 {
            get {
                object obj = ResourceManager.GetObject("AT1000音声操作_再生", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000音声操作_再生不可 {
            get {
                object obj = ResourceManager.GetObject("AT1000音声操作_再生不可", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Key {
            get {
                object obj = ResourceManager.GetObject("Key", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap NTTAT1000ソフトバック_1_起動 {
            get {
                object obj = ResourceManager.GetObject("NTTAT1000ソフトバック_1-起動", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap NTTAT1000ソフトバック_2_編集 {
            get {
                object obj = ResourceManager.GetObject("NTTAT1000ソフトバック_2-編集", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap コピー矢印 {
            get {
                object obj = ResourceManager.GetObject("コピー矢印", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
