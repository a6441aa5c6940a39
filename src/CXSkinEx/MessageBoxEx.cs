/*
 * Shows short self-closing notices through one shared FrmMsgTemp toast, and modal button dialogs
 * through a new FrmMessageBox for each call. The toast is built on first use of Entity, reused
 * while it is open, and dropped by the FormClosed handler so the next call builds a fresh one.
 * When a control is given, or some form is open, the toast is centred on it inside Invoke on that
 * control's thread; otherwise it is centred on the screen.
 */
using System;
using SkinEx;
using System.Windows.Forms;
using System.Drawing;

namespace CXSkinEx
{
    public class MessageBoxEx
    {
        /// <summary>
        /// Shared toast instance; set to null once the toast closes, and rebuilt lazily by Entity.
        /// </summary>
        private static FrmMsgTemp entity;
        public static FrmMsgTemp Entity
        {
            get
            {
                // A closed or disposed form cannot be shown again, so a disposed instance is
                // replaced rather than reused.
                if (entity == null || entity.IsDisposed)
                {
                    entity = new FrmMsgTemp();
                }
                return entity;
            }
        }

        public static bool IsExistEntity()
        {
            // Checks only for null, so a disposed instance still counts as existing until
            // FormClosed has cleared the field.
            if (entity != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Calling this while the toast is visible only updates its text, timeout and position, and
        /// the text change restarts its countdown. The toast then stays for a full new timeout
        /// instead of opening a second one.
        /// </summary>
        public static void Show(string txt, Control control = null, int timeount = 2)
        {
            if (control == null)
            {
                // Falls back to the first form in Application.OpenForms, which is null when no
                // form is open.
                control = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            }
            if (control != null)
            {
                // Invoke runs the block synchronously on the thread that owns control, so this may
                // be called from a worker thread while a form is open.
                control.Invoke(new Action(() =>
                {
                    Entity.Text = txt;
                    Entity.Timeout = timeount;
                    Entity.StartPosition = FormStartPosition.Manual;
                    Entity.TopMost = true;
                    // Centres the toast on control; e.g. control at (100, 100) sized 800x600 and a
                    // 290x65 toast give (355, 368). Location is in screen terms only for a
                    // top-level form, so a child control's Location goes through its parent.
                    Point location = control.Parent == null ? control.Location : control.Parent.PointToScreen(control.Location);
                    Entity.Location = new Point(location.X + control.Width / 2 - Entity.Width / 2, location.Y + control.Height / 2 - Entity.Height / 2);
                    if (!Entity.Visible)
                    {
                        Entity.Show(control);
                    }
                    // When the toast closes, its handler clears the shared field so that a later
                    // Entity access creates a new form.
                    Entity.FormClosed += Entity_FormClosed;
                }));                
            }
            else
            {
                // With no form to anchor to, the toast is screen-centred and shown without an
                // owner.
                Entity.Text = txt;
                Entity.Timeout = timeount;
                Entity.StartPosition = FormStartPosition.CenterScreen;
                Entity.TopMost = true;
                if (!Entity.Visible)
                {
                    Entity.Show(control);
                }
                Entity.FormClosed += Entity_FormClosed;
            }
        }

        /// <summary>
        /// Clears only the static reference; the closed form is not reused afterwards.
        /// </summary>
        static void Entity_FormClosed(object sender, FormClosedEventArgs e)
        {
            entity = null;

        }

        /// <summary>
        /// Same placement as Show, but modal. Because Invoke waits for the block, the calling
        /// thread is held until the toast closes itself when its timer runs out.
        /// </summary>
        public static void ShowDialog(string txt, Control control = null, int timeount = 2)
        {
            if (control == null)
            {
                control = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            }
            if (control != null)
            {
                control.Invoke(new Action(() =>
                {                    
                    Entity.TopMost = true;
                    Entity.Text = txt;
                    Entity.Timeout = timeount;
                    Entity.StartPosition = FormStartPosition.Manual;
                    Point location = control.Parent == null ? control.Location : control.Parent.PointToScreen(control.Location);
                    Entity.Location = new Point(location.X + control.Width / 2 - Entity.Width / 2, location.Y + control.Height / 2 - Entity.Height / 2);
                    if (!Entity.Visible)
                    {
                        Entity.ShowDialog(control);

                    }
                    Entity.FormClosed += Entity_FormClosed;
                }));                
            }
            else
            {
                Entity.TopMost = true;
                Entity.Text = txt;
                Entity.Timeout = timeount;
                Entity.StartPosition = FormStartPosition.CenterScreen;
                if (!Entity.Visible)
                {
                    Entity.ShowDialog(control);
                }
                Entity.FormClosed += Entity_FormClosed;
            }
        }

        /// <summary>
        /// These overloads fill in the default title and the Ok icon, then forward to the full
        /// overload.
        /// </summary>
        public static DialogResult ShowDialog(string txt)
        {
            return ShowDialog(txt, "消 息", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxExIcon.Ok);
        }
        public static DialogResult ShowDialog(string txt, MessageBoxButtons buttons)
        {
            return ShowDialog(txt, "消 息", buttons , MessageBoxExIcon.Ok);
        }
        public static DialogResult ShowDialog(string txt, MessageBoxButtons buttons, MessageBoxExIcon icon)
        {
            return ShowDialog(txt,"消 息", buttons, icon);
        }  
        public static DialogResult ShowDialog(string txt,string title, MessageBoxButtons buttons, MessageBoxExIcon icon)
        {
            // Each call builds its own dialog and disposes it after it closes. The returned value
            // is the DialogResult set by the clicked button, or whatever ShowDialog yields if the
            // box is closed another way.
            using (FrmMessageBox frmMessageBox = new FrmMessageBox(txt, title, buttons, icon))
            {
                return frmMessageBox.ShowDialog();
            }
        }
    }
}
