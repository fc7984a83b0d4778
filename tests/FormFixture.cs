using System;
using System.Reflection;
using System.Windows.Forms;
using MAX34450_60_61_EV_Kit_Software;

// Windows Forms under Mono takes one thread at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Opens the main form as the offline start leaves it, and reaches its private members.
    /// </summary>
    static class FormFixture
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static MAX34450EVKit Offline(int device)
        {
            var form = new MAX34450EVKit();
            Get<ComboBox>(form, "cb_Device").SelectedIndex = device;
            Call(form.GetType().GetField("offline", All).GetValue(form), "InitializeValues", device);
            return form;
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, All).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, All).Invoke(o, args);
        }

        /// <summary>
        /// Runs a handler that shows a modal file dialog; a timer, ticking in the dialog's message
        /// loop, presses its accept button.
        /// </summary>
        public static void AcceptDialog(object o, string handler)
        {
            var accept = new Timer();
            accept.Interval = 200;
            accept.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open.Modal && open.AcceptButton != null)
                    {
                        accept.Stop();
                        ((Button)open.AcceptButton).PerformClick();
                        return;
                    }
            };
            accept.Start();
            Click(o, handler);
            accept.Stop();
        }

        /// <summary>
        /// Calls a designer-wired handler with a plain EventArgs.
        /// </summary>
        public static void Click(object o, string handler)
        {
            Call(o, handler, o, EventArgs.Empty);
        }
    }
}
