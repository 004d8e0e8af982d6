/*
 * Drives a real MainMenu window through xUnit, opening a fresh form for each test and disposing it
 * afterwards. Buttons are pressed with PerformClick, and hover is simulated by calling Control's
 * protected mouse handlers through reflection. Position changes made by the window manager land
 * asynchronously, so the tests pump messages in WaitFor before they assert on bounds or size. The
 * tests cover the black-out modes, the return to the menu, the information dialog and closing.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Black_Out
{
    /// <summary>
    /// Shows a real MainMenu on the two-monitor desktop and presses its buttons as a user would.
    /// </summary>
    public class MainMenuTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from a freshly
        /// constructed menu.
        /// </summary>
        private readonly MainMenu menu = new MainMenu();

        public MainMenuTests()
        {
            menu.Show();
            // Processes pending messages once so the form's handle and layout exist before any
            // control is queried.
            Application.DoEvents();
        }

        public void Dispose()
        {
            menu.Dispose();
        }

        /// <summary>
        /// The string indexer searches only direct children of the form and yields null for an
        /// unknown name, so a misspelt name surfaces as a NullReferenceException.
        /// </summary>
        private Control Find(string name)
        {
            return menu.Controls[name];
        }

        private void Press(string name)
        {
            ((Button)Find(name)).PerformClick();
        }

        // Raises a mouse event on a control the way its window procedure does.
        private static void Raise(Control control, string method)
        {
            // GetMethod returns null if the name does not match, so a wrong method name fails
            // here. The handlers take a single EventArgs argument.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        // Pumps messages until the window manager has acted, for at most five seconds.
        private static void WaitFor(Func<bool> done)
        {
            Stopwatch clock = Stopwatch.StartNew();
            // The condition is checked before each pump. On timeout the loop exits silently, and
            // the assertion that follows reports the failure.
            while (!done() && clock.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
            }
        }

        private void AssertBlackedOut(Rectangle bounds, Point exitLocation)
        {
            // Bounds settle only after the window manager applies the move, so the check waits
            // first.
            WaitFor(() => menu.Bounds == bounds);
            Assert.Equal(bounds, menu.Bounds);
            Assert.Equal(Color.Black, menu.BackColor);
            Assert.True(Find("PseudoExitButton").Visible);
            Assert.Equal(exitLocation, Find("PseudoExitButton").Location);
            foreach (string name in new[] { "Title1", "Title2", "byLine", "exitButton", "informationButton",
                "BlackPrimaryScreen", "BlackSecondaryScreen", "BlackBothScreens" })
            {
                Assert.False(Find(name).Visible, name);
            }
        }

        [Fact]
        public void MenuShowsTitleAndCoverButtons()
        {
            Assert.True(menu.Visible);
            Assert.Equal(FormBorderStyle.None, menu.FormBorderStyle);
            foreach (string name in new[] { "Title1", "Title2", "byLine", "BlackPrimaryScreen",
                "BlackSecondaryScreen", "BlackBothScreens" })
            {
                Assert.True(Find(name).Visible, name);
            }
            Assert.False(Find("PseudoExitButton").Visible);

            // Hover colours: the pointer entering a cover button greys its text, leaving turns it black.
            Control button = Find("BlackPrimaryScreen");
            Raise(button, "OnMouseEnter");
            Assert.Equal(Color.SlateGray, button.ForeColor);
            Raise(button, "OnMouseLeave");
            Assert.Equal(Color.Black, button.ForeColor);
        }

        [Fact]
        public void CoverPrimaryScreenBlacksOutThePrimaryMonitor()
        {
            Press("BlackPrimaryScreen");
            AssertBlackedOut(Screen.PrimaryScreen.Bounds, new Point(1890, 3));
        }

        [Fact]
        public void CoverSecondScreenBlacksOutTheSecondMonitor()
        {
            Press("BlackSecondaryScreen");
            // AllScreens[1] throws when only one monitor is attached, so this test needs a second
            // display.
            AssertBlackedOut(Screen.AllScreens[1].Bounds, new Point(1890, 3));
        }

        [Fact]
        public void CoverBothScreensSpansTheVirtualScreen()
        {
            Press("BlackBothScreens");
            AssertBlackedOut(SystemInformation.VirtualScreen, new Point(3810, 3));
        }

        [Fact]
        public void BlackScreenExitBringsTheMenuBack()
        {
            Press("BlackBothScreens");
            Press("PseudoExitButton");
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Size size = new Size(437, 173);
            WaitFor(() => menu.Size == size);
            Assert.Equal(size, menu.Size);
            // The menu is expected centred in the primary working area. For example, with an area
            // at (0,0) that is 1920×1040, integer division gives (741, 433).
            Assert.Equal(new Point(area.X + (area.Width - 437) / 2, area.Y + (area.Height - 173) / 2), menu.Location);
            Assert.Equal(Color.SlateGray, menu.BackColor);
            Assert.True(Find("BlackPrimaryScreen").Visible);
            Assert.True(Find("exitButton").Visible);
            Assert.False(Find("PseudoExitButton").Visible);
        }

        [Fact]
        public void InformationButtonShowsAMessageBox()
        {
            string caption = null;
            // The message box runs its own modal loop, which keeps pumping messages. That lets
            // this WinForms timer tick while Press is still blocked.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form != menu)
                    {
                        timer.Stop();
                        caption = form.Text;
                        form.Close();
                        return;
                    }
                }
            };
            // The timer has to start before the click, because PerformClick does not return until
            // the dialog closes.
            timer.Start();
            Press("informationButton");
            timer.Dispose();
            // The caption stays null if no form other than the menu was ever seen, so the check
            // fails instead of hanging.
            Assert.Equal("Black Out", caption);
        }

        [Fact]
        public void ExitButtonClosesTheForm()
        {
            Press("exitButton");
            // Closing the only form empties OpenForms once the close message has been processed.
            WaitFor(() => Application.OpenForms.Count == 0);
            Assert.Empty(Application.OpenForms);
        }
    }
}
