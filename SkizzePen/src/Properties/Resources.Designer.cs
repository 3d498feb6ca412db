namespace SkizzePen.Properties
{
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SkizzePen.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap Battery => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Battery", resourceCulture);

        internal static global::System.Drawing.Bitmap BetterRssi => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BetterRssi", resourceCulture);

        internal static global::System.Drawing.Bitmap Exit => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Exit", resourceCulture);

        internal static global::System.Drawing.Bitmap FunctionSettingPen => (global::System.Drawing.Bitmap)ResourceManager.GetObject("FunctionSettingPen", resourceCulture);

        internal static global::System.Drawing.Bitmap IndexPen => (global::System.Drawing.Bitmap)ResourceManager.GetObject("IndexPen", resourceCulture);

        internal static global::System.Drawing.Bitmap LaserPen => (global::System.Drawing.Bitmap)ResourceManager.GetObject("LaserPen", resourceCulture);

        internal static global::System.Drawing.Bitmap Magnifier => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Magnifier", resourceCulture);

        internal static global::System.Drawing.Bitmap MiddleRssi => (global::System.Drawing.Bitmap)ResourceManager.GetObject("MiddleRssi", resourceCulture);

        internal static global::System.Drawing.Bitmap NoneRssi => (global::System.Drawing.Bitmap)ResourceManager.GetObject("NoneRssi", resourceCulture);

        internal static global::System.Drawing.Bitmap PowerOff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("PowerOff", resourceCulture);

        internal static global::System.Drawing.Bitmap SliderBlue => (global::System.Drawing.Bitmap)ResourceManager.GetObject("SliderBlue", resourceCulture);

        internal static global::System.Drawing.Bitmap SnapShot => (global::System.Drawing.Bitmap)ResourceManager.GetObject("SnapShot", resourceCulture);

        internal static global::System.Drawing.Bitmap Spotlight => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Spotlight", resourceCulture);

        internal static global::System.Drawing.Bitmap StrongRssi => (global::System.Drawing.Bitmap)ResourceManager.GetObject("StrongRssi", resourceCulture);

        internal static global::System.Drawing.Bitmap UserId => (global::System.Drawing.Bitmap)ResourceManager.GetObject("UserId", resourceCulture);

        internal static global::System.Drawing.Bitmap WeakRssi => (global::System.Drawing.Bitmap)ResourceManager.GetObject("WeakRssi", resourceCulture);

        internal static global::System.Drawing.Bitmap _1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("_1", resourceCulture);

        internal static global::System.Drawing.Bitmap inkpage => (global::System.Drawing.Bitmap)ResourceManager.GetObject("inkpage", resourceCulture);
    }
}
