/*
 * Builds a modal message box with a title, a message, an optional icon and a centred row of
 * buttons chosen from MessageBoxButtons. The constructor fills the designer layout, where panelEx2
 * holds the icon at the top, panelEx4 fills the middle with the text and panelEx3 is docked at the
 * bottom for buttons. It then creates the buttons at run time inside panelEx3. Each button's click
 * handler sets DialogResult, which ends ShowDialog and hands that value back to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SkinEx.Forms;
using SkinEx.Controls;
using SkinEx.Extensions;
using System.Resources;
using SkinEx.Properties;
namespace SkinEx
{
    public class FrmMessageBox : FrmBase
    {
        private PanelEx panelEx1;
        private PictureBoxEx pictureBoxEx1;
        private PanelEx panelEx3;
        private LabelEx labelEx1;
        private PanelEx panelEx2;
        private PanelEx panelEx4;
        private LabelEx labelEx2;
        public FrmMessageBox(string txt, string title, MessageBoxButtons buttons, MessageBoxExIcon icon)
        {
            InitializeComponent();
            this.labelEx1.Text = title;
            this.labelEx2.Text = txt;
            if (icon != MessageBoxExIcon.None)
            {
                // Looks up the image resource named after the enum member, so MessageBoxExIcon.Ok
                // loads the resource "Ok". A member with no image of that name leaves the picture
                // empty, because "as" yields null.
                this.pictureBoxEx1.Image = Resources.ResourceManager.GetObject(icon.ToString()) as Image;

            }
            else
            {
                // Hiding the docked icon strip lets the fill-docked text panel take its height.
                this.panelEx2.Visible = false;
            }

            Size size = new Size(85, 30);
            // Gap between buttons. A group of n buttons is n*85 + n*5 wide, so 180 for two and 270
            // for three.
            int dis = 5;
            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    ButtonEx btnOk = new ButtonEx() { Text = "确 定", Size = size };
                    panelEx3.Controls.Add(btnOk);
                    // With panelEx3 at its designer size of 432x44, the button lands at (216-42,
                    // 22-15-5) = (174, 2), which is centred and raised 5 pixels.
                    btnOk.Location = new Point(panelEx3.Width / 2 - btnOk.Width / 2, panelEx3.Height / 2 - btnOk.Height / 2 - 5);
                    btnOk.MouseClick += (ss, ee) =>
                    {
                        DialogResult = DialogResult.OK;
                    };
                    break;
                case MessageBoxButtons.OKCancel:
                case MessageBoxButtons.YesNo:
                    // OKCancel and YesNo share one layout, and only the captions and returned
                    // results differ.
                    ButtonEx ok = new ButtonEx() { Text = buttons == MessageBoxButtons.YesNo ? "是" : "确 定", Size = size };

                    ButtonEx cancel = new ButtonEx() { Text = buttons == MessageBoxButtons.YesNo ? "否" : "取 消", Size = size, BaseColor = Color.Transparent, ForeColor = Color.Black };

                    PanelEx panelEx5 = new PanelEx();
                    panelEx3.Controls.Add(panelEx5);
                    panelEx5.Controls.AddRange(new Control[] { ok, cancel });

                    panelEx5.Size = new Size(size.Width * panelEx5.Controls.Count + dis * panelEx5.Controls.Count, size.Height);
                    // For two buttons this gives x = 216-90 = 126, so the 180-wide group is
                    // centred in the 432-wide panel.
                    panelEx5.Location = new Point(panelEx3.Width / 2 - panelEx5.Width / 2, panelEx3.Height / 2 - panelEx5.Height / 2 - 5);
                    ok.Location = new Point(0, 0);
                    // Placed at 85+10 = 95, so its right edge reaches 180, the group's full width.
                    cancel.Location = new Point(size.Width + dis * 2, 0);
                    ok.MouseClick += (ss, ee) =>
                    {
                        // Setting DialogResult on a form shown modally closes it and makes
                        // ShowDialog return this value.
                        DialogResult = buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                    };
                    cancel.MouseClick += (ss, ee) =>
                    {
                        DialogResult = buttons == MessageBoxButtons.YesNo ? DialogResult.No : DialogResult.Cancel;
                    };
                    break;
                case MessageBoxButtons.YesNoCancel:
                    ButtonEx yes = new ButtonEx() { Text = "是", Size = size };
                    ButtonEx no = new ButtonEx() { Text = "否", Size = size };
                    ButtonEx cancel2 = new ButtonEx() { Text = "取 消", Size = size, BaseColor = Color.Transparent, ForeColor = Color.Black };
                    PanelEx panelEx6 = new PanelEx();
                    panelEx3.Controls.Add(panelEx6);
                    panelEx6.Controls.AddRange(new Control[] { yes, no, cancel2 });

                    panelEx6.Size = new Size(size.Width * panelEx6.Controls.Count + dis * panelEx6.Controls.Count, size.Height);
                    panelEx6.Location = new Point(panelEx3.Width / 2 - panelEx6.Width / 2, panelEx3.Height / 2 - panelEx6.Height / 2 - 5);
                    yes.Location = new Point(0, 0);
                    // Positions are 0, 90 and 180; the last button ends at 265, within the
                    // 270-wide group.
                    no.Location = new Point(size.Width + dis, 0);
                    cancel2.Location = new Point(size.Width * 2 + dis * 2, 0);
                    yes.MouseClick += (ss, ee) =>
                    {
                        DialogResult = DialogResult.Yes;
                    };
                    no.MouseClick += (ss, ee) =>
                    {
                        DialogResult = DialogResult.No;
                    };
                    cancel2.MouseClick += (ss, ee) =>
                    {
                        DialogResult = DialogResult.Cancel;
                    };
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                case MessageBoxButtons.RetryCancel:
                    // These two button sets are rejected with an exception before the form is ever
                    // shown.
                    throw new Exception("不支持的属性");
                default:
                    // Other values add no buttons, leaving only the caption close box to dismiss
                    // the form.
                    break;
            }
            // Set after the layout code, so the dialog opens screen-centred even though an owner
            // is not passed to ShowDialog.
            StartPosition = FormStartPosition.CenterScreen;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad and replaces the white close-box colour set in
            // InitializeComponent with black, which stays readable on this form.
            CloseBox.NormalColor = Color.Black;
            DrawIcon = false;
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
            // Only the designer container is disposed here; the base class disposes the child
            // controls, including the buttons added at run time.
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
            this.panelEx1 = new SkinEx.Controls.PanelEx();
            this.panelEx4 = new SkinEx.Controls.PanelEx();
            this.labelEx2 = new SkinEx.Controls.LabelEx();
            this.panelEx2 = new SkinEx.Controls.PanelEx();
            this.pictureBoxEx1 = new SkinEx.Controls.PictureBoxEx();
            this.panelEx3 = new SkinEx.Controls.PanelEx();
            this.labelEx1 = new SkinEx.Controls.LabelEx();
            this.panelEx1.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.Transparent;
            this.panelEx1.Borders.TopColor = System.Drawing.Color.Silver;
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.panelEx1.Location = new System.Drawing.Point(0, 40);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.RightBottom = null;
            this.panelEx1.Size = new System.Drawing.Size(432, 229);
            this.panelEx1.TabIndex = 0;
            this.panelEx1.Text = "panelEx1";
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.Transparent;
            this.panelEx4.Controls.Add(this.labelEx2);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.panelEx4.Location = new System.Drawing.Point(0, 60);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.RightBottom = null;
            this.panelEx4.Size = new System.Drawing.Size(432, 125);
            this.panelEx4.TabIndex = 3;
            this.panelEx4.Text = "panelEx4";
            // 
            // labelEx2
            // 
            this.labelEx2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelEx2.AutoSize = false;
            this.labelEx2.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.labelEx2.Location = new System.Drawing.Point(19, 0);
            this.labelEx2.Margin = new System.Windows.Forms.Padding(1);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(382, 125);
            this.labelEx2.TabIndex = 0;
            this.labelEx2.Text = "操作成功";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEx2.TextInnerPadding = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.labelEx2.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.Transparent;
            this.panelEx2.Controls.Add(this.pictureBoxEx1);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.RightBottom = null;
            this.panelEx2.Size = new System.Drawing.Size(432, 60);
            this.panelEx2.TabIndex = 2;
            this.panelEx2.Text = "panelEx2";
            // 
            // pictureBoxEx1
            // 
            this.pictureBoxEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxEx1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxEx1.Borders.AllColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx1.Borders.BottomColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx1.Borders.LeftColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx1.Borders.RightColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx1.Borders.TopColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pictureBoxEx1.Image = global::SkinEx.Properties.Resources.Ok;
            this.pictureBoxEx1.Images = new System.Drawing.Image[] {
        global::SkinEx.Properties.Resources.Ok};
            this.pictureBoxEx1.Location = new System.Drawing.Point(0, 23);
            this.pictureBoxEx1.Margin = new System.Windows.Forms.Padding(1);
            this.pictureBoxEx1.Name = "pictureBoxEx1";
            this.pictureBoxEx1.Size = new System.Drawing.Size(428, 37);
            this.pictureBoxEx1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxEx1.TabIndex = 0;
            this.pictureBoxEx1.Text = "pictureBoxEx1";
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.Transparent;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.panelEx3.Location = new System.Drawing.Point(0, 185);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.RightBottom = null;
            this.panelEx3.Size = new System.Drawing.Size(432, 44);
            this.panelEx3.TabIndex = 1;
            this.panelEx3.Text = "panelEx3";
            // 
            // labelEx1
            // 
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelEx1.Location = new System.Drawing.Point(10, 9);
            this.labelEx1.Margin = new System.Windows.Forms.Padding(1);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(40, 22);
            this.labelEx1.TabIndex = 1;
            this.labelEx1.Text = "消 息";
            this.labelEx1.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // FrmMessageBox
            // 
            this.CaptionBackColors = new System.Drawing.Color[0];
            this.CaptionColor = System.Drawing.Color.Black;
            this.CaptionHeight = 40;
            this.ClientSize = new System.Drawing.Size(432, 269);
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelEx1);
            this.Controls.Add(this.panelEx1);
            this.MaxBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinimizeBox = false;
            this.Name = "FrmMessageBox";
            this.NormalBox.NormalColor = System.Drawing.Color.White;
            this.Padding = new System.Windows.Forms.Padding(-4, 0, -4, -4);
            this.ShowInTaskbar = false;
            this.panelEx1.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
