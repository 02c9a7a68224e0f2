/*
 * Runs list box and color changes on the thread that owns the form. Each public method wraps its
 * change in a lambda and hands it to OnFormThread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    class FormFunctions
    {
        public static void SetAddTextListboxItem(Form f, ListBox l, string text)
        {
            OnFormThread(f, l, () => l.Items.Add(text));
        }

        public static void SetClearAllListboxTextItems(Form f, ListBox l)
        {
            OnFormThread(f, l, () => l.Items.Clear());
        }

        public static void SetNewControlColor(Form f, Control c, Color foreColor, Color backColor)
        {
            OnFormThread(f, c, () =>
            {
                c.ForeColor = foreColor;
                c.BackColor = backColor;
            });
        }

        private static void OnFormThread(Form f, Control c, Action a)
        {
            // The check is made on the control, but the call goes through the form. Invoke waits
            // until the change is done.
            if (c.InvokeRequired)
            {
                f.Invoke(a);
            }
            else
            {
                a();
            }
        }
    }
}
