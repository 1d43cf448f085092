namespace CollapsingControls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A panel with a title bar: a click on the bar opens or closes it, a drag on the bar moves it
    /// within its GroupingControl.
    /// </summary>
    public class CollapsingControl : UserControl
    {
        /// <summary>
        /// The height of the title bar, and of the panel while it is closed.
        /// </summary>
        private const int TitleHeight = 16;

        private string title = "";
        private bool opened;
        private Point? pressedAt;

        /// <summary>
        /// Closes the panel by itself when another panel of its group opens.
        /// </summary>
        public bool AutoClose { get; set; }

        public int HeightExpanded { get; set; }

        /// <summary>
        /// The panel's place in its group.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// The space the group leaves left of and above the panel.
        /// </summary>
        public new int Padding { get; set; }

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Opened, the panel is HeightExpanded high; closed, it is only its title bar.
        /// </summary>
        public bool Opened
        {
            get { return opened; }
            set
            {
                opened = value;
                Height = ShownHeight;
                if (value && Parent != null)
                {
                    foreach (Control control in Parent.Controls)
                    {
                        CollapsingControl other = control as CollapsingControl;
                        if (other != null && other != this && other.AutoClose)
                        {
                            other.Opened = false;
                        }
                    }
                }
            }
        }

        private int ShownHeight
        {
            get { return opened ? HeightExpanded : TitleHeight; }
        }

        private GroupingControl Group
        {
            get { return Parent as GroupingControl; }
        }

        /// <summary>
        /// The height always follows Opened, whatever size is set.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, ShownHeight, specified);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bar = new Rectangle(0, 0, Width, TitleHeight);
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, bar);
            e.Graphics.DrawString(title, Font, SystemBrushes.ActiveCaptionText, bar);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && e.Y < TitleHeight)
            {
                pressedAt = e.Location;
            }
        }

        /// <summary>
        /// A move beyond SystemInformation.DragSize after a press on the title bar starts a drag.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (pressedAt.HasValue
                && (Math.Abs(e.X - pressedAt.Value.X) > SystemInformation.DragSize.Width
                    || Math.Abs(e.Y - pressedAt.Value.Y) > SystemInformation.DragSize.Height))
            {
                pressedAt = null;
                DoDragDrop(this, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// A release after a press on the title bar that did not become a drag is a click.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (pressedAt.HasValue)
            {
                pressedAt = null;
                Opened = !opened;
            }
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);
            drgevent.Effect = Group != null ? Group.EffectOf(drgevent) : DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            if (Group != null)
            {
                Group.Drop(drgevent, this);
            }
        }
    }
}
