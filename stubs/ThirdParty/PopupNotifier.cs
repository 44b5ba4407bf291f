// Stand-in for PopupNotifier of the "Notification Window" library (namespace NotificationWindow),
// which no package registry serves under that namespace: only the members the add-in sets, with a
// small popup window that slides up (or fades in) at the bottom right of the screen, stays for
// Delay milliseconds and goes the same way.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NotificationWindow
{
    /// <summary>
    /// Unlike the library's PopupNotifier, this stub raises no events such as Click or Close and
    /// has no Hide method, so a popup ends only through its close button, its timer or the next
    /// Popup call.
    /// </summary>
    public class PopupNotifier : Component
    {
        public string TitleText { get; set; } = "";
        public string ContentText { get; set; } = "";
        public Font TitleFont { get; set; } = SystemFonts.CaptionFont;
        public Font ContentFont { get; set; } = SystemFonts.MessageBoxFont;
        public Image Image { get; set; }
        public Padding TitlePadding { get; set; } = new Padding(0);
        public Padding ContentPadding { get; set; } = new Padding(0);
        public Padding ImagePadding { get; set; } = new Padding(0);
        public bool ShowCloseButton { get; set; } = true;
        /// <summary>
        /// The options menu is not part of this stand-in; the value is only kept.
        /// </summary>
        public bool ShowOptionsButton { get; set; }
        public bool ShowGrip { get; set; } = true;
        /// <summary>
        /// True slides the popup up from the bottom of the screen; false fades it in.
        /// </summary>
        public bool Scroll { get; set; } = true;
        /// <summary>
        /// How long the popup stays, in milliseconds, once it is fully shown.
        /// </summary>
        public int Delay { get; set; } = 3000;
        public int AnimationDuration { get; set; } = 1000;
        public int AnimationInterval { get; set; } = 10;

        private PopupForm form;

        /// <summary>
        /// Shows the popup; a popup still showing is closed first.
        /// </summary>
        public void Popup()
        {
            if (form != null && !form.IsDisposed) form.Close();
            form = new PopupForm(this);
            form.Start();
        }

        private class PopupForm : Form
        {
            private const int GripHeight = 8;
            private readonly PopupNotifier owner;
            private readonly Timer timer = new Timer();
            private int elapsed = 0;
            private int phase = 0; // 0 opening, 1 shown, 2 closing
            private Rectangle full;

            public PopupForm(PopupNotifier owner)
            {
                this.owner = owner;
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                TopMost = true;
                StartPosition = FormStartPosition.Manual;
                BackColor = SystemColors.Info;
                // The size is fixed at 400 by 100 pixels in this stub, whereas the library's popup
                // takes its size from the notifier's Size property, so long text here can run past
                // the edge.
                Size = new Size(400, 100);

                int top = owner.ShowGrip ? GripHeight : 0;
                int left = 0;
                if (owner.Image != null)
                {
                    PictureBox picture = new PictureBox();
                    picture.Image = owner.Image;
                    picture.SizeMode = PictureBoxSizeMode.AutoSize;
                    picture.Location = new Point(owner.ImagePadding.Left, top + owner.ImagePadding.Top);
                    Controls.Add(picture);
                    left = picture.Right + owner.ImagePadding.Right;
                }

                Label title = new Label();
                title.AutoSize = true;
                title.Font = owner.TitleFont;
                title.Text = owner.TitleText;
                title.Location = new Point(left + owner.TitlePadding.Left, top + owner.TitlePadding.Top);
                Controls.Add(title);

                Label content = new Label();
                content.AutoSize = true;
                content.Font = owner.ContentFont;
                content.Text = owner.ContentText;
                content.Location = new Point(left + owner.ContentPadding.Left, title.Bottom + owner.TitlePadding.Bottom + owner.ContentPadding.Top);
                Controls.Add(content);

                if (owner.ShowCloseButton)
                {
                    Button close = new Button();
                    close.Text = "x";
                    close.FlatStyle = FlatStyle.Flat;
                    close.Size = new Size(22, 22);
                    close.Location = new Point(Width - close.Width - 4, top + 2);
                    close.Click += delegate { Close(); };
                    Controls.Add(close);
                }

                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                full = new Rectangle(area.Right - Width - 10, area.Bottom - Height - 10, Width, Height);

                timer.Interval = System.Math.Max(1, owner.AnimationInterval);
                timer.Tick += Timer_Tick;
            }

            public void Start()
            {
                SetStep(0.0);
                Show();
                timer.Start();
            }

            /// <summary>
            /// 0 = hidden, 1 = fully shown.
            /// </summary>
            private void SetStep(double step)
            {
                if (owner.Scroll)
                {
                    int height = (int)(full.Height * step);
                    Bounds = new Rectangle(full.Left, full.Bottom - height, full.Width, System.Math.Max(1, height));
                }
                else
                {
                    Bounds = full;
                    Opacity = step;
                }
            }

            private void Timer_Tick(object sender, System.EventArgs e)
            {
                elapsed += timer.Interval;
                int duration = System.Math.Max(1, owner.AnimationDuration);
                if (phase == 0)
                {
                    SetStep(System.Math.Min(1.0, (double)elapsed / duration));
                    if (elapsed >= duration) { phase = 1; elapsed = 0; }
                }
                else if (phase == 1)
                {
                    if (elapsed >= owner.Delay) { phase = 2; elapsed = 0; }
                }
                else
                {
                    SetStep(System.Math.Max(0.0, 1.0 - (double)elapsed / duration));
                    if (elapsed >= duration) Close();
                }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                e.Graphics.DrawRectangle(SystemPens.WindowFrame, 0, 0, Width - 1, Height - 1);
                if (owner.ShowGrip)
                {
                    e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, 1, 1, Width - 2, GripHeight - 1);
                }
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing) timer.Dispose();
                base.Dispose(disposing);
            }
        }
    }
}
