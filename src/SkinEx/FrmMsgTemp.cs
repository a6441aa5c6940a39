/*
 * A borderless toast form that shows its text on one rounded button and closes itself after
 * Timeout seconds. Load starts a one-second timer, each tick counts one second, and a change of
 * text resets the count. That reset is why MessageBoxEx can reuse a visible toast and restart its
 * countdown just by assigning Text.
 */
using DSkin.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SkinEx.Controls;

namespace SkinEx
{
    public class FrmMsgTemp : DSkinForm
    {
        private ButtonEx buttonEx1;
        private Timer timer1;
        /// <summary>
        /// Whole seconds elapsed since the count was last reset; compared against Timeout on each
        /// tick.
        /// </summary>
        private int time = 0;
        public int Timeout=2;

        public FrmMsgTemp()
        {
            InitializeComponent();
            this.BackColor = Color.Transparent;
            this.ShowIcon = false;
            this.buttonEx1.HoverColor = ColorTranslator.FromHtml("200, 0, 0, 0");
            this.buttonEx1.PressColor = ColorTranslator.FromHtml("200, 0, 0, 0");
            this.buttonEx1.BaseColor = ColorTranslator.FromHtml("200, 0, 0, 0");
            this.buttonEx1.TextChanged += ButtonEx1_TextChanged;
            DuiBackgroundRender.RenderBorders = false;
            TopMost = true;
            ShowInTaskbar = false;
            buttonEx1.ShowButtonBorder = false;
            buttonEx1.Borders.AllColor = Color.Transparent;
            BorderColor = Color.Transparent;
            InnerBorderColor = Color.Transparent;                
        }

        /// <summary>
        /// Reads and writes the button's caption rather than the form's caption. Callers holding a
        /// FrmMsgTemp reference therefore change the visible message.
        /// </summary>
        public string Text
        {
            get
            {
                return buttonEx1.Text;
            }
            set
            {
                buttonEx1.Text = value;
            }
        }

        void ButtonEx1_TextChanged(object sender, EventArgs e)
        {
            // Restarts the countdown, so new text gets a full Timeout from the moment it is set.
            time = 0;
        }

        private void FrmMsgTemp_Load(object sender, EventArgs e)
        {
            timer1.Interval = 1000;
            // The timer starts only on Load, so no countdown runs before the form is first shown.
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            time++;
            // With Timeout = 2, the second tick closes the form about two seconds after it loads.
            // A value of 0 or less closes it on the first tick.
            if (time >= Timeout)
            {
                timer1.Enabled = false;
                time = 0;
                // Closing raises FormClosed, which MessageBoxEx uses to drop its shared reference.
                this.Close();
                
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMsgTemp));
            this.buttonEx1 = new SkinEx.Controls.ButtonEx();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // buttonEx1
            // 
            this.buttonEx1.AdaptImage = true;
            this.buttonEx1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.buttonEx1.ButtonBorderColor = System.Drawing.Color.Gray;
            this.buttonEx1.ButtonBorderWidth = 1;
            this.buttonEx1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonEx1.DuiBackgroundRender.BorderColor = System.Drawing.Color.DodgerBlue;
            this.buttonEx1.DuiBackgroundRender.Radius = 50;
            this.buttonEx1.DuiBackgroundRender.RenderBorders = true;
            this.buttonEx1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.buttonEx1.ForeColor = System.Drawing.Color.White;
            this.buttonEx1.HoverColor = System.Drawing.Color.Empty;
            this.buttonEx1.HoverImage = null;
            this.buttonEx1.Location = new System.Drawing.Point(0, 6);
            this.buttonEx1.Margin = new System.Windows.Forms.Padding(1);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.NormalImage = null;
            this.buttonEx1.PressColor = System.Drawing.Color.Empty;
            this.buttonEx1.PressedImage = null;
            this.buttonEx1.Radius = 10;
            this.buttonEx1.ShowButtonBorder = false;
            this.buttonEx1.Size = new System.Drawing.Size(290, 50);
            this.buttonEx1.TabIndex = 0;
            this.buttonEx1.Text = "buttonEx1";
            this.buttonEx1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonEx1.TextPadding = 0;
            this.buttonEx1.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmMsgTemp
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.CaptionBackColors = new System.Drawing.Color[0];
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 10F);
            this.CaptionHeight = 4;
            this.CaptionTextRender = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ClientSize = new System.Drawing.Size(290, 65);
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.buttonEx1);
            this.DoubleClickMaximized = false;
            this.EnableAnimation = false;
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconRectangle = new System.Drawing.Rectangle(5, 5, 0, 0);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaxBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.Name = "FrmMsgTemp";
            this.NormalBox.NormalColor = System.Drawing.Color.White;
            this.Padding = new System.Windows.Forms.Padding(-4, 0, -4, -4);
            this.RoundStyle = DSkin.Common.RoundStyle.None;
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FrmMsgTemp_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
