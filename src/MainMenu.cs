/*
 * Turns one borderless form into either a small menu or a black cover over the primary monitor,
 * the first non-primary monitor, or the whole combined desktop. Each cover handler hides the menu
 * controls, shows the small X, paints the form black and then maximizes it or stretches it over
 * the virtual screen. Clicking that X returns the form to its normal state and 437 by 173 size,
 * recenters it on the primary working area and shows the menu again. Because menu and cover share
 * one form, the cover handlers and the restore handler must toggle the same set of controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Black_Out
{
    public class MainMenu : Form
    {
        private System.ComponentModel.IContainer components = null;

        private Button exitButton;
        private Label Title1;
        private Label Title2;
        private Label byLine;
        private Button BlackPrimaryScreen;
        private Button BlackSecondaryScreen;
        private Button BlackBothScreens;
        private Button informationButton;
        private Button PseudoExitButton;
        public Boolean both = true;


        public MainMenu()
        {
            InitializeComponent();
            // These buttons turn black on hover through MouseOverBackColor, so these handlers
            // switch the text to slate gray while the pointer is over a button and back to black
            // when it leaves, keeping the label readable.
            BlackPrimaryScreen.MouseEnter += new EventHandler(OnMouseEnterBPS);
            BlackPrimaryScreen.MouseLeave += new EventHandler(OnMouseLeaveBPS);
            BlackSecondaryScreen.MouseEnter += new EventHandler(OnMouseEnterBSS);
            BlackSecondaryScreen.MouseLeave += new EventHandler(OnMouseLeaveBSS);
            BlackBothScreens.MouseEnter += new EventHandler(OnMouseEnterBBS);
            BlackBothScreens.MouseLeave += new EventHandler(OnMouseLeaveBBS);
        }

        private void OnMouseEnterBPS(object sender, EventArgs e)
        {
            BlackPrimaryScreen.ForeColor = Color.SlateGray;
        }

        private void OnMouseLeaveBPS(object sender, EventArgs e)
        {
            BlackPrimaryScreen.ForeColor = Color.Black;
        }

        private void OnMouseEnterBSS(object sender, EventArgs e)
        {
            BlackSecondaryScreen.ForeColor = Color.SlateGray;
        }

        private void OnMouseLeaveBSS(object sender, EventArgs e)
        {
            BlackSecondaryScreen.ForeColor = Color.Black;
        }

        private void OnMouseEnterBBS(object sender, EventArgs e)
        {
            BlackBothScreens.ForeColor = Color.SlateGray;
        }

        private void OnMouseLeaveBBS(object sender, EventArgs e)
        {
            BlackBothScreens.ForeColor = Color.Black;
        }


        public void MainMenu_Load(object sender, EventArgs e)
        {
            this.CenterToScreen();
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            // This ends the whole program, while the X on the black cover only brings the menu
            // back.
            System.Windows.Forms.Application.Exit();
        }

        private void informationButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Cover Primary Screen and Cover Second Screen turn that monitor black, and " +
                "Cover Both Screens turns both black. The small X at the top right of the black screen " +
                "brings this menu back. The X on this menu closes the program.", "Black Out");
        }

        public void BlackPrimaryScreen_Click(object sender, EventArgs e)
        {
            // Location is set before maximizing, so Windows maximizes the form on the monitor that
            // holds it.
            this.Location = Screen.PrimaryScreen.WorkingArea.Location;
            this.PseudoExitButton.Visible = true;
            this.Title1.Visible = false;
            this.Title2.Visible = false;
            this.byLine.Visible = false;
            this.exitButton.Visible = false;
            this.informationButton.Visible = false;
            this.BlackPrimaryScreen.Visible = false;
            this.BlackSecondaryScreen.Visible = false;
            this.BlackBothScreens.Visible = false;
            // The close button sits 30 pixels in from the right edge of the monitor.
            this.PseudoExitButton.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - 30, 3);
            this.BackColor = Color.Black;
            this.WindowState = FormWindowState.Maximized;
        }

        public void BlackSecondaryScreen_Click(object sender, EventArgs e)
        {
            // With only one monitor there is no second screen, so the click does nothing instead.
            if (Screen.AllScreens.Length < 2)
            {
                return;
            }
            // Array.Find returns the first non-primary screen, so with three or more monitors only
            // that one is covered; the guard above makes sure at least two screens exist.
            this.Location = Array.Find(Screen.AllScreens, screen => !screen.Primary).WorkingArea.Location;
            this.PseudoExitButton.Visible = true;
            this.Title1.Visible = false;
            this.Title2.Visible = false;
            this.byLine.Visible = false;
            this.exitButton.Visible = false;
            this.informationButton.Visible = false;
            this.BlackPrimaryScreen.Visible = false;
            this.BlackSecondaryScreen.Visible = false;
            this.BlackBothScreens.Visible = false;
            // The button location is relative to the form, which now starts at that screen's
            // top-left corner, so on a 1920-pixel-wide screen X becomes 1890 and the 29-pixel
            // button ends one pixel short of the right edge.
            this.PseudoExitButton.Location = new Point(Array.Find(Screen.AllScreens, screen => !screen.Primary).WorkingArea.Width - 30, 3);
            this.BackColor = Color.Black;
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Unlike the other two cover handlers, this one leaves the window state alone and sizes
        /// and places the form over the bounding box of the virtual screen itself.
        /// </summary>
        private void BlackBothScreens_Click(object sender, EventArgs e)
        {
            this.PseudoExitButton.Visible = true;
            this.Title1.Visible = false;
            this.Title2.Visible = false;
            this.byLine.Visible = false;
            this.exitButton.Visible = false;
            this.informationButton.Visible = false;
            this.BlackPrimaryScreen.Visible = false;
            this.BlackSecondaryScreen.Visible = false;
            this.BlackBothScreens.Visible = false;
            // The close button sits 30 pixels in from the right edge of the combined monitor area.
            this.PseudoExitButton.Location = new Point(SystemInformation.VirtualScreen.Width - 30, 3);
            this.BackColor = Color.Black;
            // Left and Top of the virtual screen give the top-left corner of the combined monitor
            // area. It can be negative when a monitor sits left of or above the primary one.
            int monitorLeft = SystemInformation.VirtualScreen.Left;
            int monitorTop = SystemInformation.VirtualScreen.Top;
            int monitorWidth = SystemInformation.VirtualScreen.Width;
            int monitorHeight = SystemInformation.VirtualScreen.Height;
            // Example: a 1280-wide monitor left of a 1920-wide primary gives Left -1280 and Width
            // 3200, so the form spans screen x -1280 to 1919 and the close button at form x 3170
            // lands at screen x 1890, near the primary's right edge.
            Size = new Size(monitorWidth, monitorHeight);
            this.Location = new Point(monitorLeft, monitorTop);
        }

        private void PseudoExitButton_Click(object sender, EventArgs e)
        {
            // The state goes back to Normal before the resize, so the 437 by 173 size applies to
            // the window actually shown; with no border this equals the designer's client size.
            this.WindowState = FormWindowState.Normal;
            Size = new Size(437, 173);
            this.CenterToScreen();
            this.BackColor = Color.SlateGray;
            // This overrides the CenterToScreen call above and centers within the primary working
            // area.
            this.Location = 
                new Point(Screen.PrimaryScreen.WorkingArea.X + (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, 
                Screen.PrimaryScreen.WorkingArea.Y + (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
            // For the centering above, a 1920 by 1040 working area at 0,0 gives X = (1920 - 437) /
            // 2 = 741 and Y = (1040 - 173) / 2 = 433 with integer division.
            this.PseudoExitButton.Visible = false;
            this.Title1.Visible = true;
            this.Title2.Visible = true;
            this.byLine.Visible = true;
            this.exitButton.Visible = true;
            this.informationButton.Visible = true;
            this.BlackPrimaryScreen.Visible = true;
            this.BlackSecondaryScreen.Visible = true;
            this.BlackBothScreens.Visible = true;
        }

        /// <summary>
        /// Only the designer container is disposed here, and only on an explicit Dispose call, not
        /// from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control with layout suspended until all properties are set; the cover's X
        /// starts hidden, and since it is added to Controls first it sits at the top of the
        /// z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.exitButton = new System.Windows.Forms.Button();
            this.Title1 = new System.Windows.Forms.Label();
            this.Title2 = new System.Windows.Forms.Label();
            this.byLine = new System.Windows.Forms.Label();
            this.BlackPrimaryScreen = new System.Windows.Forms.Button();
            this.BlackSecondaryScreen = new System.Windows.Forms.Button();
            this.BlackBothScreens = new System.Windows.Forms.Button();
            this.informationButton = new System.Windows.Forms.Button();
            this.PseudoExitButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            this.exitButton.BackColor = System.Drawing.Color.SlateGray;
            this.exitButton.FlatAppearance.BorderColor = System.Drawing.Color.SlateGray;
            this.exitButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.exitButton.Font = new System.Drawing.Font("HoloLens MDL2 Assets", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exitButton.ForeColor = System.Drawing.Color.Black;
            this.exitButton.Location = new System.Drawing.Point(407, 1);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(29, 29);
            this.exitButton.TabIndex = 6;
            this.exitButton.Text = "X";
            this.exitButton.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.exitButton.UseVisualStyleBackColor = false;
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // Title1
            // 
            this.Title1.BackColor = System.Drawing.Color.SlateGray;
            this.Title1.Font = new System.Drawing.Font("Bahnschrift Condensed", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Title1.ForeColor = System.Drawing.Color.Black;
            this.Title1.Location = new System.Drawing.Point(0, 0);
            this.Title1.Margin = new System.Windows.Forms.Padding(0);
            this.Title1.Name = "Title1";
            this.Title1.Size = new System.Drawing.Size(69, 42);
            this.Title1.TabIndex = 7;
            this.Title1.Text = "Black";
            // 
            // Title2
            // 
            this.Title2.BackColor = System.Drawing.Color.SlateGray;
            this.Title2.Font = new System.Drawing.Font("Bahnschrift Condensed", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Title2.ForeColor = System.Drawing.Color.Black;
            this.Title2.Location = new System.Drawing.Point(61, 2);
            this.Title2.Margin = new System.Windows.Forms.Padding(0);
            this.Title2.Name = "Title2";
            this.Title2.Size = new System.Drawing.Size(46, 31);
            this.Title2.TabIndex = 8;
            this.Title2.Text = "Out";
            // 
            // byLine
            // 
            this.byLine.BackColor = System.Drawing.Color.SlateGray;
            this.byLine.Font = new System.Drawing.Font("Bahnschrift Condensed", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.byLine.ForeColor = System.Drawing.Color.Black;
            this.byLine.Location = new System.Drawing.Point(101, 10);
            this.byLine.Margin = new System.Windows.Forms.Padding(0);
            this.byLine.Name = "byLine";
            this.byLine.Size = new System.Drawing.Size(117, 22);
            this.byLine.TabIndex = 9;
            this.byLine.Text = "by Northwind Studio";
            // 
            // BlackPrimaryScreen
            // 
            this.BlackPrimaryScreen.BackColor = System.Drawing.Color.SlateGray;
            this.BlackPrimaryScreen.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.BlackPrimaryScreen.FlatAppearance.BorderSize = 2;
            this.BlackPrimaryScreen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.BlackPrimaryScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BlackPrimaryScreen.Font = new System.Drawing.Font("Bahnschrift Condensed", 12F, System.Drawing.FontStyle.Bold);
            this.BlackPrimaryScreen.ForeColor = System.Drawing.Color.Black;
            this.BlackPrimaryScreen.Location = new System.Drawing.Point(43, 64);
            this.BlackPrimaryScreen.Name = "BlackPrimaryScreen";
            this.BlackPrimaryScreen.Size = new System.Drawing.Size(103, 74);
            this.BlackPrimaryScreen.TabIndex = 10;
            this.BlackPrimaryScreen.Text = "Cover Primary Screen";
            this.BlackPrimaryScreen.UseVisualStyleBackColor = false;
            this.BlackPrimaryScreen.Click += new System.EventHandler(this.BlackPrimaryScreen_Click);
            // 
            // BlackSecondaryScreen
            // 
            this.BlackSecondaryScreen.BackColor = System.Drawing.Color.SlateGray;
            this.BlackSecondaryScreen.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.BlackSecondaryScreen.FlatAppearance.BorderSize = 2;
            this.BlackSecondaryScreen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.BlackSecondaryScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BlackSecondaryScreen.Font = new System.Drawing.Font("Bahnschrift Condensed", 12F, System.Drawing.FontStyle.Bold);
            this.BlackSecondaryScreen.ForeColor = System.Drawing.Color.Black;
            this.BlackSecondaryScreen.Location = new System.Drawing.Point(166, 64);
            this.BlackSecondaryScreen.Name = "BlackSecondaryScreen";
            this.BlackSecondaryScreen.Size = new System.Drawing.Size(103, 74);
            this.BlackSecondaryScreen.TabIndex = 11;
            this.BlackSecondaryScreen.Text = "Cover Second Screen";
            this.BlackSecondaryScreen.UseVisualStyleBackColor = false;
            this.BlackSecondaryScreen.Click += new System.EventHandler(this.BlackSecondaryScreen_Click);
            // 
            // BlackBothScreens
            // 
            this.BlackBothScreens.BackColor = System.Drawing.Color.SlateGray;
            this.BlackBothScreens.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.BlackBothScreens.FlatAppearance.BorderSize = 2;
            this.BlackBothScreens.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.BlackBothScreens.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BlackBothScreens.Font = new System.Drawing.Font("Bahnschrift Condensed", 12F, System.Drawing.FontStyle.Bold);
            this.BlackBothScreens.ForeColor = System.Drawing.Color.Black;
            this.BlackBothScreens.Location = new System.Drawing.Point(289, 64);
            this.BlackBothScreens.Name = "BlackBothScreens";
            this.BlackBothScreens.Size = new System.Drawing.Size(103, 74);
            this.BlackBothScreens.TabIndex = 12;
            this.BlackBothScreens.Text = "Cover Both Screens";
            this.BlackBothScreens.UseVisualStyleBackColor = false;
            this.BlackBothScreens.Click += new System.EventHandler(this.BlackBothScreens_Click);
            // 
            // informationButton
            // 
            this.informationButton.BackColor = System.Drawing.Color.SlateGray;
            this.informationButton.FlatAppearance.BorderColor = System.Drawing.Color.SlateGray;
            this.informationButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.informationButton.Font = new System.Drawing.Font("Lucida Sans Typewriter", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.informationButton.ForeColor = System.Drawing.Color.Black;
            this.informationButton.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.informationButton.Location = new System.Drawing.Point(381, 1);
            this.informationButton.Name = "informationButton";
            this.informationButton.Size = new System.Drawing.Size(29, 29);
            this.informationButton.TabIndex = 13;
            this.informationButton.Text = "i";
            this.informationButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.informationButton.UseVisualStyleBackColor = false;
            this.informationButton.Click += new System.EventHandler(this.informationButton_Click);
            // 
            // PseudoExitButton
            // 
            this.PseudoExitButton.BackColor = System.Drawing.Color.Black;
            this.PseudoExitButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.PseudoExitButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PseudoExitButton.Font = new System.Drawing.Font("HoloLens MDL2 Assets", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PseudoExitButton.ForeColor = System.Drawing.Color.SlateGray;
            this.PseudoExitButton.Location = new System.Drawing.Point(276, 13);
            this.PseudoExitButton.Name = "PseudoExitButton";
            this.PseudoExitButton.Size = new System.Drawing.Size(29, 29);
            this.PseudoExitButton.TabIndex = 14;
            this.PseudoExitButton.Text = "X";
            this.PseudoExitButton.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.PseudoExitButton.UseVisualStyleBackColor = false;
            this.PseudoExitButton.Visible = false;
            this.PseudoExitButton.Click += new System.EventHandler(this.PseudoExitButton_Click);
            // 
            // MainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SlateGray;
            this.ClientSize = new System.Drawing.Size(437, 173);
            this.Controls.Add(this.PseudoExitButton);
            this.Controls.Add(this.informationButton);
            this.Controls.Add(this.BlackBothScreens);
            this.Controls.Add(this.BlackSecondaryScreen);
            this.Controls.Add(this.BlackPrimaryScreen);
            this.Controls.Add(this.byLine);
            this.Controls.Add(this.Title2);
            this.Controls.Add(this.Title1);
            this.Controls.Add(this.exitButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Black Out";
            this.Load += new System.EventHandler(this.MainMenu_Load);
            this.ResumeLayout(false);

        }
    }
}
