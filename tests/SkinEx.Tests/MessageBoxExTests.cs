using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CXSkinEx;
using SkinEx.Controls;
using Xunit;

namespace SkinEx.Tests
{
    public class MessageBoxExTests
    {
        private class Shown
        {
            public DialogResult Result;
            public string Title;
            public string[] Buttons;
            public bool IconStrip;
            public Color Icon;
        }

        private static readonly MethodInfo onMouseClick = typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);

        private static Color ResourceColor(string name)
        {
            ResourceManager resources = new ResourceManager("SkinEx.Properties.Resources", typeof(FrmMessageBox).Assembly);
            return ((Bitmap)resources.GetObject(name)).GetPixel(0, 0);
        }

        /// <summary>
        /// Pumps messages until done holds or seconds pass, and says whether it held.
        /// </summary>
        private static bool PumpUntil(Func<bool> done, double seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        private static Form ShowOwner()
        {
            Form owner = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(100, 100), Size = new Size(600, 400) };
            owner.Show();
            Application.DoEvents();
            return owner;
        }

        /// <summary>
        /// Runs show; once its FrmMessageBox is up, notes what it shows and raises MouseClick on the
        /// button whose text is click. A box still up 3 seconds later is ended with Abort, which no
        /// button gives.
        /// </summary>
        private static Shown ShowAndClick(string click, Func<DialogResult> show)
        {
            Shown shown = new Shown();
            Stopwatch watch = Stopwatch.StartNew();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    FrmMessageBox box = Application.OpenForms.OfType<FrmMessageBox>().FirstOrDefault(f => f.Visible);
                    if (box == null || shown.Buttons != null)
                    {
                        if (box != null && watch.Elapsed.TotalSeconds > 3)
                        {
                            box.DialogResult = DialogResult.Abort;
                        }
                        return;
                    }
                    Control[] controls = Descendants(box).ToArray();
                    PictureBoxEx picture = controls.OfType<PictureBoxEx>().First();
                    shown.Title = controls.OfType<LabelEx>().First().Text;
                    shown.Buttons = controls.OfType<ButtonEx>().Select(b => b.Text).ToArray();
                    shown.IconStrip = picture.Parent.Visible;
                    shown.Icon = picture.Image == null ? Color.Empty : ((Bitmap)picture.Image).GetPixel(0, 0);
                    ButtonEx button = controls.OfType<ButtonEx>().FirstOrDefault(b => b.Text == click);
                    if (button != null)
                    {
                        onMouseClick.Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                    }
                };
                timer.Start();
                shown.Result = show();
            }
            return shown;
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        [Fact]
        public void ToastFromWorkerThreadShowsCentredOnOwnerAndClosesItself()
        {
            using (Form owner = ShowOwner())
            {
                Task call = Task.Run(() => MessageBoxEx.Show("保存成功", owner, 1));
                Assert.True(PumpUntil(() => call.IsCompleted, 3));
                Assert.Null(call.Exception);
                FrmMsgTemp toast = MessageBoxEx.Entity;
                Assert.True(toast.Visible);
                Assert.Equal("保存成功", toast.Text);
                Assert.InRange(toast.Left + toast.Width / 2 - (owner.Left + owner.Width / 2), -1, 1);
                Assert.InRange(toast.Top + toast.Height / 2 - (owner.Top + owner.Height / 2), -1, 1);
                Assert.True(PumpUntil(() => !toast.Visible, 3));
            }
        }

        [Fact]
        public void ModalToastReturnsByItself()
        {
            Stopwatch watch = Stopwatch.StartNew();
            bool stuck = false;
            using (System.Windows.Forms.Timer guard = new System.Windows.Forms.Timer { Interval = 4000 })
            {
                guard.Tick += (s, e) =>
                {
                    stuck = true;
                    MessageBoxEx.Entity.Close();
                };
                guard.Start();
                MessageBoxEx.ShowDialog("请稍候", null, 1);
            }
            Assert.False(stuck);
            Assert.InRange(watch.Elapsed.TotalSeconds, 0.5, 4);
        }

        [Fact]
        public void MessageBoxReturnsTheClickedButtonsResult()
        {
            Shown cancel = ShowAndClick("取 消", () => MessageBoxEx.ShowDialog("确定删除吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxExIcon.Question));
            Assert.Equal(new[] { "确 定", "取 消" }, cancel.Buttons);
            Assert.Equal("提示", cancel.Title);
            Assert.Equal(DialogResult.Cancel, cancel.Result);
            Func<DialogResult> yesNo = () => MessageBoxEx.ShowDialog("确定删除吗？", MessageBoxButtons.YesNo);
            Shown yes = ShowAndClick("是", yesNo);
            Assert.Equal(new[] { "是", "否" }, yes.Buttons);
            Assert.Equal(DialogResult.Yes, yes.Result);
            Assert.Equal(DialogResult.No, ShowAndClick("否", yesNo).Result);
        }

        [Fact]
        public void EntityIsTheSameToastWhileUpAndClearedWhenClosed()
        {
            using (Form owner = ShowOwner())
            {
                MessageBoxEx.Show("一", owner, 1);
                FrmMsgTemp toast = MessageBoxEx.Entity;
                Assert.Same(toast, MessageBoxEx.Entity);
                Assert.True(MessageBoxEx.IsExistEntity());
                Assert.True(PumpUntil(() => !MessageBoxEx.IsExistEntity(), 3));
            }
        }

        [Fact]
        public void SecondShowChangesTextAndRestartsCountdown()
        {
            using (Form owner = ShowOwner())
            {
                MessageBoxEx.Show("一", owner, 2);
                FrmMsgTemp toast = MessageBoxEx.Entity;
                PumpUntil(() => false, 1.5);
                MessageBoxEx.Show("二", owner, 2);
                Assert.Same(toast, MessageBoxEx.Entity);
                PumpUntil(() => !toast.Visible, 1.2);
                Assert.True(toast.Visible);
                Assert.Equal("二", toast.Text);
                Assert.True(PumpUntil(() => !toast.Visible, 3));
            }
        }

        [Fact]
        public void YesNoCancelGivesYesNoCancel()
        {
            Func<DialogResult> show = () => MessageBoxEx.ShowDialog("保存修改吗？", MessageBoxButtons.YesNoCancel);
            Shown yes = ShowAndClick("是", show);
            Assert.Equal(new[] { "是", "否", "取 消" }, yes.Buttons);
            Assert.Equal(DialogResult.Yes, yes.Result);
            Assert.Equal(DialogResult.No, ShowAndClick("否", show).Result);
            Assert.Equal(DialogResult.Cancel, ShowAndClick("取 消", show).Result);
        }

        [Fact]
        public void AbortRetryIgnoreAndRetryCancelThrowBeforeAFormIsShown()
        {
            foreach (MessageBoxButtons buttons in new[] { MessageBoxButtons.AbortRetryIgnore, MessageBoxButtons.RetryCancel })
            {
                Assert.Throws<Exception>(() => ShowAndClick("重 试", () => MessageBoxEx.ShowDialog("重试？", buttons)));
                Assert.Empty(Application.OpenForms.OfType<FrmMessageBox>());
            }
        }

        [Fact]
        public void IconIsTheResourceOfItsNameAndNoneHidesTheStrip()
        {
            Shown warning = ShowAndClick("确 定", () => MessageBoxEx.ShowDialog("磁盘将满", MessageBoxButtons.OK, MessageBoxExIcon.Warning));
            Assert.True(warning.IconStrip);
            Assert.Equal(ResourceColor("Warning"), warning.Icon);
            Assert.NotEqual(ResourceColor("Ok"), warning.Icon);
            Assert.False(ShowAndClick("确 定", () => MessageBoxEx.ShowDialog("无图标", MessageBoxButtons.OK, MessageBoxExIcon.None)).IconStrip);
        }

        [Fact]
        public void ShowDialogWithTextAloneHasTheDefaults()
        {
            Shown shown = ShowAndClick("确 定", () => MessageBoxEx.ShowDialog("完成"));
            Assert.Equal("消 息", shown.Title);
            Assert.Equal(new[] { "确 定" }, shown.Buttons);
            Assert.Equal(ResourceColor("Ok"), shown.Icon);
            Assert.Equal(DialogResult.OK, shown.Result);
        }
    }
}
