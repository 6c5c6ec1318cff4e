using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace InitializeLab.Tests
{
    // One class, so that the tests, which share Contacts.txt and \Images, run one after another.
    public class Form1Tests
    {
        // Runs Form1 as Main does. Once the window is shown, clicks Start when asked, notes the title,
        // the status and the menu, then clicks Exit; Application.Run returns only when the window has closed.
        static string[] Run(bool clickStart)
        {
            var form = new Form1();
            string[] seen = null;
            Exception error = null;
            bool closedByExit = false;
            form.Shown += (s, e) =>
            {
                try
                {
                    if (clickStart)
                        form.Menu.MenuItems[0].PerformClick();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                seen = new[] { form.Visible ? form.Text : null, form.Controls[0].Text }
                    .Concat(form.Menu.MenuItems.Cast<MenuItem>().Select(item => item.Text)).ToArray();
                form.Menu.MenuItems[1].PerformClick();
                closedByExit = form.IsDisposed;
                form.Close();
            };
            Application.Run(form);
            Assert.Null(error);
            Assert.True(closedByExit);
            return seen;
        }

        [Fact]
        public void WindowOpensWithStatusAndMenuAndExitClosesIt()
        {
            Assert.Equal(new[] { "Initialize Lab", "Select Start to Begin", "Start", "Exit" }, Run(false));
        }
    }
}
