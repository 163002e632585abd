/*
 * Exercises the curtain window's drag handling by calling its private mouse-move handler through
 * reflection, first to move the window and then to drag it near its bottom edge.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DorlaTo.Tests.Curtain
{
    public class CurtainTests
    {
        static void Drag(Form form, int y)
        {
            typeof(global::Curtain.frmCurtain).GetMethod("pictureBox1_MouseMove", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 0, y, 0) });
        }

        [Fact]
        public void DraggingMovesTheCurtainAndNearTheBottomClosesIt()
        {
            using (var form = new global::Curtain.frmCurtain())
            {
                form.Show();
                form.Top = 0;
                Drag(form, 100);
                // Moving from y 100 to y 130 should shift the window down by the 30-pixel
                // difference, so Top goes from 0 to 30.
                Drag(form, 130);
                Assert.Equal(30, form.Top);

                form.Top = form.Height - 100;
                Drag(form, 140);
                Assert.True(form.IsDisposed);
            }
        }
    }
}
