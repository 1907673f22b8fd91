/*
 * Shows a borderless, centered splash window holding the product name and a status line, and
 * removes it again, keeping all state in static fields. Show builds the form only when none
 * exists, and Close disposes it and clears both fields, so a later Show builds a fresh window.
 * Status can be set before Show or after Close: the text is kept, and Show copies it into the new
 * label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo.F60
{
    /// <summary>
    /// 启动界面: the window shown while the main window is built. It lives on the starting thread
    /// and is repainted whenever the status text changes.
    /// </summary>
    public static class Splash
    {
        private static Form _Form;
        private static Label _StatusLabel;
        private static string _Status = string.Empty;

        /// <summary>
        /// Handle of the main window once it is built.
        /// </summary>
        public static IntPtr MPtr { get; set; }

        public static string Status
        {
            get { return _Status; }
            set
            {
                // A null value is stored as the empty string, so the getter never returns null.
                _Status = value ?? string.Empty;
                if (_StatusLabel != null && !_StatusLabel.IsDisposed)
                {
                    _StatusLabel.Text = _Status;
                    // Refresh repaints at once instead of waiting for the message loop, so the new
                    // text appears while the thread is still busy building the main window.
                    _StatusLabel.Refresh();
                }
            }
        }

        public static void Show()
        {
            if (_Form != null)
            {
                return;
            }
            _Form = new Form();
            _Form.FormBorderStyle = FormBorderStyle.None;
            _Form.StartPosition = FormStartPosition.CenterScreen;
            _Form.ShowInTaskbar = false;
            _Form.Size = new Size(420, 140);
            _Form.BackColor = Color.FromArgb(32, 48, 80);
            Label title = new Label();
            title.Text = Application.ProductName;
            title.ForeColor = Color.White;
            title.Font = new Font("Arial", 16F, FontStyle.Bold);
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.Dock = DockStyle.Fill;
            _StatusLabel = new Label();
            _StatusLabel.Text = _Status;
            _StatusLabel.ForeColor = Color.White;
            _StatusLabel.Dock = DockStyle.Bottom;
            _StatusLabel.Height = 28;
            _StatusLabel.TextAlign = ContentAlignment.MiddleLeft;
            _Form.Controls.Add(title);
            _Form.Controls.Add(_StatusLabel);
            _Form.Show();
            // The window is painted right after Show for the same reason, before the thread goes
            // on with other work.
            _Form.Refresh();
        }

        public static void Close()
        {
            if (_Form == null)
            {
                return;
            }
            _Form.Close();
            _Form.Dispose();
            _Form = null;
            _StatusLabel = null;
        }
    }
}
