/*
 * Helpers that let tests drive Windows Forms screens on the test thread. Pump and Wait process
 * pending messages with Application.DoEvents in 20 ms steps. MainWindow logs in the demo student
 * and opens the main form. Find, All, Click and Field reach nested controls, protected click
 * handlers and private fields by walking the control tree or through reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MockExamClient.Tests
{
    /// <summary>
    /// Drives Windows Forms screens the way a user's clicks would.
    /// </summary>
    internal static class Ui
    {
        /// <summary>Runs the message loop until done() or the time is up.</summary>
        internal static void Pump(Func<bool> done, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // done() is checked once more after the loop, so a condition met on the last step
            // still passes. Otherwise the test fails with a timeout message.
            Assert.True(done(), "timed out");
        }

        /// <summary>Runs the message loop for the given time.</summary>
        internal static void Wait(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>The main window of the demo student, on the content index, device test passed.</summary>
        internal static MainForm MainWindow()
        {
            // Logs in through the system service and marks the device test as passed in shared
            // state before the form is built.
            MockExamClient.Modules.Common.CommonService.Student = MockExamClient.Modules.Common.CommonService.GetSystemManageService().Student_Login("student1", "123456");
            MockExamClient.Modules.Common.CommonService.IsPassed = true;
            MainForm window = new MainForm();
            window.Show();
            Pump(() => Find<MockExamClient.Modules.Controls.ContentIndex>(window) != null && Find<MockExamClient.Modules.Controls.ContentIndex>(window).Visible);
            return window;
        }

        internal static T Find<T>(Control root, string name = null) where T : Control
        {
            // With no name, this returns the first control of type T in depth-first order, or null
            // when none matches.
            return All(root).OfType<T>().FirstOrDefault(c => name == null || c.Name == name);
        }

        internal static System.Collections.Generic.IEnumerable<Control> All(Control root)
        {
            // Yields each parent before its children, going down lazily through each child's
            // Controls.
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }

        internal static void Click(Control control)
        {
            // OnClick is protected, so it is called by reflection. This raises Click without any
            // mouse input.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        internal static object Field(object target, string name)
        {
            // Only non-public instance fields found on the target's runtime type are searched;
            // private fields of base classes are not found.
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }
    }
}
