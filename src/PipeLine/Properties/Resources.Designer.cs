namespace PipeLine.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder","4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance","CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PipeLine.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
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
        
        internal static global::System.Drawing.Bitmap login_closed
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("login_closed", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap login_closed_hov
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("login_closed_hov", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap icon01
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("icon01", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap icon01_hov
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("icon01_hov", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap icon02
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("icon02", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap icon02_hov
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("icon02_hov", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap icon03
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("icon03", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap icon03_hov
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("icon03_hov", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap icon04
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("icon04", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap icon04_hov
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("icon04_hov", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap question
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("question", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap question_hov
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("question_hov", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap guanxian_hov_btn01
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("guanxian_hov_btn01", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap guanxian_hov_btn02
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("guanxian_hov_btn02", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap guanxian_hov_btn03
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("guanxian_hov_btn03", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_11
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("btn_11", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_17
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("btn_17", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn_20
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("btn_20", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap weibo_icon01
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("weibo_icon01", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap weibo_icon02
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("weibo_icon02", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap guanzhu_icon
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("guanzhu_icon", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap guan_bg01
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("guan_bg01", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap shizheng_bg01
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("shizheng_bg01", resourceCulture)));
            }
        }
    }
}
