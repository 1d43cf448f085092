namespace CollapsingControls
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// A box that stacks its CollapsingControls in the order of their Index, and scrolls when they
    /// are taller than it.
    /// </summary>
    public class GroupingControl : Panel
    {
        public GroupingControl()
        {
            AutoScroll = true;
        }

        /// <summary>
        /// Each panel at its Padding right of the edge and below the one before it.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            int y = AutoScrollPosition.Y;
            foreach (CollapsingControl panel in Ordered())
            {
                y += panel.Padding;
                panel.Location = new Point(AutoScrollPosition.X + panel.Padding, y);
                y += panel.Height;
            }
            base.OnLayout(levent);
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);
            drgevent.Effect = EffectOf(drgevent);
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            Drop(drgevent, null);
        }

        /// <summary>
        /// Move while a panel of this group is dragged, None for anything else.
        /// </summary>
        internal DragDropEffects EffectOf(DragEventArgs e)
        {
            return Dragged(e) != null ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>
        /// Puts the dragged panel at the target's place, or last when there is no target, and
        /// numbers Index anew in that order.
        /// </summary>
        internal void Drop(DragEventArgs e, CollapsingControl target)
        {
            CollapsingControl dragged = Dragged(e);
            if (dragged == null)
            {
                return;
            }
            List<CollapsingControl> order = Ordered();
            int place = target == null ? order.Count - 1 : order.IndexOf(target);
            order.Remove(dragged);
            order.Insert(place, dragged);
            for (int i = 0; i < order.Count; i++)
            {
                order[i].Index = i;
            }
            PerformLayout();
        }

        /// <summary>
        /// The panels by Index; those with equal Index in the order they were added.
        /// </summary>
        private List<CollapsingControl> Ordered()
        {
            return Controls.OfType<CollapsingControl>().OrderBy(panel => panel.Index).ToList();
        }

        private CollapsingControl Dragged(DragEventArgs e)
        {
            CollapsingControl panel = e.Data.GetData(typeof(CollapsingControl)) as CollapsingControl;
            return panel != null && panel.Parent == this ? panel : null;
        }
    }
}
