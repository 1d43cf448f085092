/*
 * Builds a window holding one GroupingControl that contains three titled CollapsingControl panels,
 * each holding link labels, and runs it as the main form. InitializeComponent creates every
 * control, suspends layout, sets properties and nesting, then resumes layout only after all are
 * configured. Both load handlers are wired but empty.
 */
namespace TestApp
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using CollapsingControls;

    public class Form1 : Form
    {
        #region Member Variables

        private GroupingControl groupingControl1;
        private CollapsingControl collapsingControl1;
        private CollapsingControl collapsingControl2;
        private CollapsingControl collapsingControl3;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel3;
        private LinkLabel linkLabel4;
        private LinkLabel linkLabel5;
        private System.ComponentModel.Container components = null;

        #endregion

        public Form1()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }


        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal and only if it was ever created.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupingControl1 = new GroupingControl();
            this.collapsingControl3 = new CollapsingControl();
            this.linkLabel3 = new LinkLabel();
            this.linkLabel2 = new LinkLabel();
            this.linkLabel1 = new LinkLabel();
            this.collapsingControl2 = new CollapsingControl();
            this.linkLabel4 = new LinkLabel();
            this.collapsingControl1 = new CollapsingControl();
            this.linkLabel5 = new LinkLabel();
            this.groupingControl1.SuspendLayout();
            this.collapsingControl3.SuspendLayout();
            this.collapsingControl2.SuspendLayout();
            this.collapsingControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupingControl1
            // 
            this.groupingControl1.AllowDrop = true;
            this.groupingControl1.BackColor = SystemColors.Menu;
            this.groupingControl1.Controls.AddRange(new Control[] {
           this.collapsingControl3,
           this.collapsingControl2,
           this.collapsingControl1});
            this.groupingControl1.Location = new Point(40, 24);
            this.groupingControl1.Name = "groupingControl1";
            this.groupingControl1.Size = new Size(200, 272);
            this.groupingControl1.TabIndex = 0;
            // 
            // collapsingControl3
            // 
            this.collapsingControl3.AllowDrop = true;
            this.collapsingControl3.AutoClose = false;
            this.collapsingControl3.BackColor = Color.AliceBlue;
            this.collapsingControl3.Controls.AddRange(new Control[] {
            this.linkLabel2,
            this.linkLabel1,
            this.linkLabel3});
            this.collapsingControl3.HeightExpanded = 150;
            this.collapsingControl3.Index = 0;
            this.collapsingControl3.Location = new Point(5, 5);
            this.collapsingControl3.Name = "collapsingControl3";
            this.collapsingControl3.Opened = false;
            this.collapsingControl3.Padding = 5;
            this.collapsingControl3.Size = new Size(174, 115);
            this.collapsingControl3.TabIndex = 3;
            this.collapsingControl3.Title = "Coworkers";
            this.collapsingControl3.Load += new EventHandler(this.collapsingControl3_Load);
            // 
            // linkLabel3
            // 
            this.linkLabel3.Location = new Point(16, 72);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.TabIndex = 3;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = "Carol";
            // 
            // linkLabel2
            // 
            this.linkLabel2.Location = new Point(16, 48);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.TabIndex = 2;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "Bob";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new Point(16, 24);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Alice";
            // 
            // collapsingControl2
            // 
            this.collapsingControl2.AllowDrop = true;
            this.collapsingControl2.AutoClose = false;
            this.collapsingControl2.BackColor = Color.AliceBlue;
            this.collapsingControl2.Controls.AddRange(new Control[] {
            this.linkLabel4});
            this.collapsingControl2.HeightExpanded = 150;
            this.collapsingControl2.Index = 0;
            this.collapsingControl2.Location = new Point(5, 125);
            this.collapsingControl2.Name = "collapsingControl2";
            this.collapsingControl2.Opened = false;
            this.collapsingControl2.Padding = 5;
            this.collapsingControl2.Size = new Size(174, 16);
            this.collapsingControl2.TabIndex = 2;
            this.collapsingControl2.Title = "Friends";
            // 
            // linkLabel4
            // 
            this.linkLabel4.Location = new Point(16, 24);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new Size(100, 16);
            this.linkLabel4.TabIndex = 2;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "Frank";
            // 
            // collapsingControl1
            // 
            this.collapsingControl1.AllowDrop = true;
            this.collapsingControl1.AutoClose = false;
            this.collapsingControl1.BackColor = Color.AliceBlue;
            this.collapsingControl1.Controls.AddRange(new Control[] {
            this.linkLabel5});
            this.collapsingControl1.HeightExpanded = 59;
            this.collapsingControl1.Index = 0;
            this.collapsingControl1.Location = new Point(5, 146);
            this.collapsingControl1.Name = "collapsingControl1";
            this.collapsingControl1.Opened = false;
            this.collapsingControl1.Padding = 5;
            this.collapsingControl1.Size = new Size(174, 59);
            this.collapsingControl1.TabIndex = 1;
            this.collapsingControl1.Title = "Family";
            // 
            // linkLabel5
            // 
            this.linkLabel5.Location = new Point(16, 32);
            this.linkLabel5.Name = "linkLabel5";
            this.linkLabel5.Size = new Size(100, 16);
            this.linkLabel5.TabIndex = 3;
            this.linkLabel5.TabStop = true;
            this.linkLabel5.Text = "Grace";
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(368, 341);
            this.Controls.AddRange(new Control[] {
            this.groupingControl1});
            this.Name = "Form1";
            this.Text = "TestApp";
            this.Load += new EventHandler(this.Form1_Load);
            this.groupingControl1.ResumeLayout(false);
            this.collapsingControl3.ResumeLayout(false);
            this.collapsingControl2.ResumeLayout(false);
            this.collapsingControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Windows Forms requires a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Blocks, running the message loop until this form closes.
            Application.Run(new Form1());
        }
        #region Event Handlers

        protected internal void Form1_Load(object sender, EventArgs e)
        {
        
        }
        private void collapsingControl3_Load(object sender, EventArgs e)
        {
        
        }
        #endregion
    }
}
