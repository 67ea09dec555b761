/*
 * Base form for a view and presenter pair: at run time the constructor builds a TPresenter by
 * reflection and hands it this form, while in a designer host no presenter is created. It also
 * exposes Load through IView.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;


namespace ToolLib.Views
{
    public class MvpForm<TPresenter> : Form, IView
    {
        readonly TPresenter presenter;

        protected MvpForm()
        {
            if (!IsDesignMode())
            {
                presenter = ConstructPresenter();
            }
        }

        /// <summary>
        /// Presenterの初期化
        /// </summary>
        private TPresenter ConstructPresenter()
        {
            // Needs a public TPresenter constructor taking the concrete form type, otherwise
            // GetConstructor returns null and the call throws. It runs in the base constructor,
            // before the derived form's constructor body.
            return (TPresenter)typeof(TPresenter).GetConstructor(new[] { GetType() }).Invoke(new object[] { this });
        }

        private static bool IsDesignMode()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return true;
            }

            // VSでデザインモードのとき、LicenseManager.UsageModeはRuntimeになっている
            // DevExpressは上記でダメなので以下の実装に変更するが、さらにVisual Studio Express対応で変更
            string parentName = Process.GetCurrentProcess().ProcessName.ToUpper();
            if ((parentName == "DEVENV") || (parentName == "VCSEXPRESS"))
            {
                return true;
            }

            if (AppDomain.CurrentDomain.FriendlyName == "DefaultDomain")
            {
                return true;
            }

            return false;
        }

        event EventHandler IView.Load
        {
            add { Load += value; }
            remove { Load -= value; }
        }
    }



}
