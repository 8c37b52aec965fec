using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Master9_updater.Tests
{
    /// <summary>
    /// The window's own handlers; the run needs an X display (the README's test command gives it
    /// one with xvfb-run).
    /// </summary>
    public class FormMainTests
    {
        [Fact]
        public void Start_WithNoPortListed_StartsNoUpdate()
        {
            var form = new FormMain();
            var txtFilePath = (TextBox) typeof(FormMain).GetField("txtFilePath", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            txtFilePath.Text = "M9-HW.flash";

            typeof(FormMain).GetMethod("btnStartStop_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

            var btnStart = (Button) typeof(FormMain).GetField("btnStart", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Assert.Equal("Start", btnStart.Text);
        }
    }
}
