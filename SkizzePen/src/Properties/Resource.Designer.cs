namespace SkizzePen.Properties
{
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource()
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SkizzePen.Properties.Resource", typeof(Resource).Assembly);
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

        internal static string About => ResourceManager.GetString("About", resourceCulture);

        internal static string Binding => ResourceManager.GetString("Binding", resourceCulture);

        internal static string DisableBle => ResourceManager.GetString("DisableBle", resourceCulture);

        internal static string Disconnect => ResourceManager.GetString("Disconnect", resourceCulture);

        internal static string EnableBle => ResourceManager.GetString("EnableBle", resourceCulture);

        internal static string Exit => ResourceManager.GetString("Exit", resourceCulture);

        internal static string ExtendScreen => ResourceManager.GetString("ExtendScreen", resourceCulture);

        internal static string FunctionWizard => ResourceManager.GetString("FunctionWizard", resourceCulture);

        internal static string Hint => ResourceManager.GetString("Hint", resourceCulture);

        internal static string IndexHint => ResourceManager.GetString("IndexHint", resourceCulture);

        internal static string IndexTitle => ResourceManager.GetString("IndexTitle", resourceCulture);

        internal static string RemoveBinding => ResourceManager.GetString("RemoveBinding", resourceCulture);

        internal static string ScreenShot => ResourceManager.GetString("ScreenShot", resourceCulture);

        internal static string Setting => ResourceManager.GetString("Setting", resourceCulture);

        internal static string SketchBoard => ResourceManager.GetString("SketchBoard", resourceCulture);

        internal static string Universal => ResourceManager.GetString("Universal", resourceCulture);

        internal static string UpdateNotice => ResourceManager.GetString("UpdateNotice", resourceCulture);

        internal static string PageUpTitle => ResourceManager.GetString("PageUpTitle", resourceCulture);

        internal static string PageUpHint => ResourceManager.GetString("PageUpHint", resourceCulture);

        internal static string PageDownTitle => ResourceManager.GetString("PageDownTitle", resourceCulture);

        internal static string PageDownHint => ResourceManager.GetString("PageDownHint", resourceCulture);

        internal static string ModifyUserId => ResourceManager.GetString("ModifyUserId", resourceCulture);

        internal static string OK => ResourceManager.GetString("OK", resourceCulture);

        internal static string Cancel => ResourceManager.GetString("Cancel", resourceCulture);
    }
}
