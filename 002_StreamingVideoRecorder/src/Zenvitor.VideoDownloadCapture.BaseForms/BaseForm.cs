/*
 * Base window for the registration and about dialogs. It sets the application icon and can refuse
 * closes started by the user. DisableUserClose and canUserClose decide in OnFormClosing whether a
 * user close is cancelled, and DoClose is how code closes the form while that block is on.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Zenvitor.CommUtilities;
using Microsoft.Win32;

namespace Zenvitor.VideoDownloadCapture.BaseForms
{
    //登记注册、关于、关于新版本的基类
    public class BaseForm : Form
    {
        /// <summary>
        /// Starts with an empty handler, so the setter can raise it without a null check.
        /// </summary>
        public event EventHandler EnableSafeCloseChanged = new EventHandler((object c, EventArgs e) => { });

        bool disableUserClose = false;
        bool canUserClose = true;

        public bool DisableUserClose
        {
            get { return this.disableUserClose; }

            set
            {
                // Setting the same value again does nothing and raises no event.
                if (this.disableUserClose != value)
                {
                    this.disableUserClose = value;
                    this.canUserClose = !value;
                    this.EnableSafeCloseChanged(this, EventArgs.Empty);
                }
            }
        }

        public BaseForm()
        {
            InitializeComponent();

            this.Icon = ResMgr.Table.AppIcon;
        }

        public void DoClose()
        {
            // Lifts the block so that OnFormClosing leaves Cancel alone for this close.
            canUserClose = true;
            Close();    
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Only a user close with no DialogResult is blocked, so a dialog button still closes
            // the form. Base runs first, so FormClosing handlers see Cancel before it is set here.
            if (this.DisableUserClose && e.CloseReason == CloseReason.UserClosing && this.DialogResult == DialogResult.None)
            {
                e.Cancel = !canUserClose;
            }
        }

 
        //在VS的设计视图中使用这个基类
        protected bool InDesigner
        {
            get { return (false); }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "BaseForm";
            this.Text = "";
            this.ResumeLayout(false);

        }

        IContainer components = null;
    }
}
