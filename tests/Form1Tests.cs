/*
 * Builds and shows Form1, takes its first control as the group of panels, and drives the panels by
 * calling their protected mouse and drag handlers through reflection, so every click and drop runs
 * the controls' own logic. Stack both checks the layout and returns the top-to-bottom order that
 * most assertions compare.
 */
namespace TestApp.Tests
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using CollapsingControls;
    using Xunit;

    /// <summary>
    /// Drives the panels of Form1, built and shown as Main builds it, through the controls' own
    /// mouse and drop handling.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        private readonly Form1 form = new Form1();
        private readonly GroupingControl group;

        public Form1Tests()
        {
            form.Show();
            // The cast throws if Form1's first control is not a GroupingControl.
            group = (GroupingControl)form.Controls[0];
        }

        public void Dispose()
        {
            form.Dispose();
        }

        [Fact]
        public void StartShowsThreeClosedPanelsStacked()
        {
            Assert.Equal("Coworkers,Friends,Family", Stack());
            // 16 is the title bar's height, which is the whole height of a closed panel.
            Assert.All(group.Controls.Cast<CollapsingControl>(), panel => Assert.Equal(16, panel.Height));
        }

        [Fact]
        public void ClickOnTitleBarOpensOrClosesAndRestacks()
        {
            CollapsingControl coworkers = Panel("Coworkers");
            Click(coworkers, 5);
            Assert.Equal(150, coworkers.Height);
            // Coworkers stands at 5 and is 150 high, so its bottom is 155, and Friends follows 5
            // lower, at 160.
            Assert.Equal(160, Panel("Friends").Top);
            // y 40 is below the 16-pixel title bar, so no press is recorded, the release does
            // nothing, and the panel stays open.
            Click(coworkers, 40);
            Assert.True(coworkers.Opened);
            Click(coworkers, 5);
            Assert.Equal(16, coworkers.Height);
            Assert.Equal("Coworkers,Friends,Family", Stack());
        }

        [Fact]
        public void OpeningClosesOnlyAutoClosePanels()
        {
            Panel("Friends").AutoClose = true;
            Panel("Friends").Opened = true;
            Panel("Family").Opened = true;
            // Opening Coworkers closes only the siblings whose AutoClose is set, so Friends closes
            // while Family stays open.
            Click(Panel("Coworkers"), 5);
            Assert.False(Panel("Friends").Opened);
            Assert.True(Panel("Family").Opened);
        }

        [Fact]
        public void DropOfAPanelPutsItAtTheTargetsPlace()
        {
            // The target is Family and the dragged panel is Coworkers: the target's place is 2,
            // removing Coworkers leaves Friends and Family, and inserting at 2 puts Coworkers
            // last.
            Assert.Equal(DragDropEffects.Move, Drop(Panel("Family"), Panel("Coworkers")));
            Assert.Equal("Friends,Family,Coworkers", Stack());
            Assert.Equal(new[] { 0, 1, 2 }, new[] { "Friends", "Family", "Coworkers" }.Select(title => Panel(title).Index));
            // The group itself gives no target, so the place is Count - 1 = 2, and Friends moves
            // to the end.
            Assert.Equal(DragDropEffects.Move, Drop(group, Panel("Friends")));
            Assert.Equal("Family,Coworkers,Friends", Stack());
        }

        [Fact]
        public void DropOfAnythingElseChangesNothing()
        {
            GroupingControl other = new GroupingControl();
            other.Controls.Add(new CollapsingControl());
            Assert.Equal(DragDropEffects.None, Drop(group, "text"));
            // The panel belongs to another group, so its Parent check fails just as text yields no
            // panel.
            Assert.Equal(DragDropEffects.None, Drop(Panel("Friends"), other.Controls[0]));
            Assert.Equal("Coworkers,Friends,Family", Stack());
        }

        private CollapsingControl Panel(string title)
        {
            return group.Controls.Cast<CollapsingControl>().Single(panel => panel.Title == title);
        }

        /// <summary>
        /// The titles from top to bottom, once each panel is checked to stand 5 below the one before.
        /// </summary>
        private string Stack()
        {
            int bottom = 0;
            CollapsingControl[] panels = group.Controls.Cast<CollapsingControl>().OrderBy(panel => panel.Top).ToArray();
            foreach (CollapsingControl panel in panels)
            {
                // Starting from bottom 0, each panel must stand at x 5 and 5 below the previous
                // panel's bottom.
                Assert.Equal(new Point(5, bottom + 5), panel.Location);
                bottom = panel.Bottom;
            }
            return string.Join(",", panels.Select(panel => panel.Title));
        }

        private static void Click(Control panel, int y)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 10, y, 0);
            Raise(panel, "OnMouseDown", e);
            Raise(panel, "OnMouseUp", e);
        }

        /// <summary>
        /// Drags the data over the target and drops it there; returns the effect the target chose.
        /// </summary>
        private static DragDropEffects Drop(Control target, object data)
        {
            // Effect starts as None; only OnDragOver changes it, and that value is what gets
            // returned.
            DragEventArgs e = new DragEventArgs(new DataObject(data), 0, 0, 0, DragDropEffects.Move, DragDropEffects.None);
            Raise(target, "OnDragOver", e);
            Raise(target, "OnDragDrop", e);
            return e.Effect;
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }
    }
}
