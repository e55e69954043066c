namespace SupportLib.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией (Resources.resx): строки и картинки SupportLib.
    ///   Картинок продукта нет: все они - пустая заготовка Resources\Blank.png.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SupportLib.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на "Введите корректный адрес электронной почты".
        /// </summary>
        internal static string a_SignInControl_Invalid_Email {
            get {
                return ResourceManager.GetString("a_SignInControl_Invalid_Email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Картинка кнопки входа DemoAuthorizationControl.
        /// </summary>
        internal static global::System.Drawing.Bitmap SignInButton {
            get {
                return GetBitmap("SignInButton");
            }
        }
        
        /// <summary>
        ///   Картинка сообщения об ошибке (StatusError).
        /// </summary>
        internal static global::System.Drawing.Bitmap StatusError() {
            return GetBitmap("StatusError");
        }
        
        /// <summary>
        ///   Картинка остальных сообщений (StatusInfo).
        /// </summary>
        internal static global::System.Drawing.Bitmap StatusInfo() {
            return GetBitmap("StatusInfo");
        }
        
        /// <summary>
        ///   Значки LoadingControl.
        /// </summary>
        internal static global::System.Drawing.Bitmap Planet {
            get {
                return GetBitmap("Planet");
            }
        }
        
        internal static global::System.Drawing.Bitmap Gears {
            get {
                return GetBitmap("Gears");
            }
        }
        
        internal static global::System.Drawing.Bitmap Ok {
            get {
                return GetBitmap("Ok");
            }
        }
        
        private static global::System.Drawing.Bitmap GetBitmap(string name) {
            return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject(name, resourceCulture)));
        }
    }
}
