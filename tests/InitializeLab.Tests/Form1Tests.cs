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
        static readonly string[] Pictures = { "beautiful.jpg", "chimney.jpg", "cutie.jpg", "eek.jpg", "falls.jpg", "mill.jpg", "oldnew.jpg", "portrait.jpg", "river.jpg", "town.jpg", "tree.jpg", "weathervane.jpg" };

        // Runs Form1 as Main does. Once the window is shown, clicks Start when asked, notes the title,
        // the status and the menu, then clicks Exit and notes whether that closed the window; Close after it
        // only ends Application.Run when Exit did not, so that a broken Exit fails instead of hanging.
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

        [Fact]
        public void StartAddsTheTwelveContactsInOrder()
        {
            int before = File.Exists("Contacts.txt") ? File.ReadAllLines("Contacts.txt").Length : 0;

            Assert.Equal("Initialization Complete", Run(true)[1]);

            string[] added = File.ReadAllLines("Contacts.txt").Skip(before).ToArray();
            Assert.Equal(new[] { "Alex", "Bea", "Cole", "Dana", "Eli", "Fay", "Gus", "Hal", "Ivy", "Jon", "Kim", "Lou" },
                added.Select(line => line.Split('\t')[0]));
            Assert.All(added, line => Assert.Equal(6, line.Split('\t').Length));
            Assert.Equal("Lou\tMockridge\t603.555.7619\t603.555.2864\tlmockridge@mail.example\tLikes natural settings", added[11]);
        }

        [Fact]
        public void StartCopiesThePicturesAndLeavesOnesAlreadyThere()
        {
            Directory.CreateDirectory("\\Images");
            foreach (string picture in Pictures)
                File.Delete(Path.Combine("\\Images", picture));
            File.WriteAllText(Path.Combine("\\Images", "tree.jpg"), "already here");

            Assert.Equal("Initialization Complete", Run(true)[1]);

            Assert.Equal("already here", File.ReadAllText(Path.Combine("\\Images", "tree.jpg")));
            foreach (string picture in Pictures.Where(picture => picture != "tree.jpg"))
                Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, picture)),
                    File.ReadAllBytes(Path.Combine("\\Images", picture)));
        }
    }
}
