/*
 * Registers one macro command with the RootPro CAD host once the add-in finishes initializing, and
 * removes it at shutdown; running the command opens the batch conversion window. The host calls
 * FinishInitialization, which attaches AppAddIn_Startup and AppAddIn_Shutdown to the Startup and
 * Shutdown events through InternalStartup and then raises Startup, so the handlers must be
 * attached before that event fires. OnShutdown raises Shutdown before handing control back to the
 * base class.
 */
using System;
using System.AddIn;
using System.Windows.Forms;
using RootPro;
using RootPro.RootProCAD;

namespace RCAddInConvertToRpcdCS
{
    #region AppAddIn 作成時に追加されたコード

    /// <summary>
    /// AssemblyInfo.cs で設定した情報を表示します。
    /// </summary>
    [AddIn("AppAddIn", Version = "1.0", Publisher = "", Description = "")]
    public sealed partial class AppAddIn : RootPro.RootProCAD.ApplicationEntryPoint
    {

		#region System.ComponentModel.Component デザイナで生成されたコード
        		
		/// <summary>
		/// AddIn 起動イベント
		/// </summary>
        public event EventHandler Startup;

		/// <summary>
		/// AddIn 終了イベント
		/// </summary>
        public event EventHandler Shutdown;

		/// <summary>
		/// このメソッドは、デザイナでサポートされている初期化を行い、
		/// このメソッドの内容を独自のコードで変更しようとしないでください。
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void OnStartup()
        {
        }

		
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void FinishInitialization()
        {
            base.FinishInitialization();
			
			OnStartup();				
			// Must come before Startup is raised, because the handlers are attached here; an event
			// raised with no subscribers does nothing, so the macro command would never be
			// registered.
			InternalStartup();
			
            if (Startup != null)
            {
                Startup(this, EventArgs.Empty);
            }
        }

	
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void OnShutdown()
        {
            if (Shutdown != null)
            {
                // Raised before base.OnShutdown, so AppAddIn_Shutdown removes the macro command
                // before the base shutdown runs.
                Shutdown(this, EventArgs.Empty);
            }
            base.OnShutdown();
        }

		/// <summary>
        /// "Primary" と名前が付けられている唯一のクッキー。
        /// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override string PrimaryCookie
        {
            get
            {
                // Same string as the name in the AddIn attribute on this class.
                return "AppAddIn";
            }
        }

		#endregion
    }

    #endregion

    #region AppAddIn の作成後に追加されたコード

    public sealed partial class AppAddIn
    {
        private void AppAddIn_Startup(Object sender, EventArgs e)
        {
            // AppAddIn_Shutdown later removes this command by the same Macro delegate.
            CommandManager.AddMacroCommand("RCAddInConvertToRpcdCS", "「RootPro CAD」図面ファイルに変換", Macro);

        }
        
        private void AppAddIn_Shutdown(Object sender, EventArgs e)
        {
			CommandManager.RemoveMacroCommand(Macro);
        }


        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(AppAddIn_Startup);
            this.Shutdown += new System.EventHandler(AppAddIn_Shutdown);
        }
		
        public void Macro()
        {
            // The window is modal, so Dispose runs only after the user closes it.
            Form1 form1 = new Form1(this.Application);
            form1.ShowDialog();
            form1.Dispose();
        }
    }

    #endregion
}
