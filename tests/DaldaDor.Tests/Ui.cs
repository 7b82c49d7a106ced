using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// WinForms under Mono is driven from one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DaldaDor.Tests
{
    /// <summary>Reaches Form1's private parts by name and answers the message boxes it opens.</summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object target, string name) => (T)typeof(Form1).GetField(name, Any).GetValue(target);

        public static void Set(object target, string name, object value) => typeof(Form1).GetField(name, Any).SetValue(target, value);

        public static object Call(object target, string name, params object[] args) => typeof(Form1).GetMethod(name, Any).Invoke(target, args);

        public static void Raise(Control control, string onEvent, EventArgs args) => typeof(Control).GetMethod(onEvent, Any).Invoke(control, new object[] { args });

        /// <summary>Creates and shows Form1 as Program.Main does, and waits until it has loaded.</summary>
        public static Form1 Start(out List<string> messages)
        {
            var form = new Form1();
            var path = Get<TextBox>(form, "dosyakonumu");
            messages = Answering(() =>
            {
                form.Show();
                Pump(() => path.Text != "");
            });
            return form;
        }

        /// <summary>Runs the action while each message box that opens is closed; returns their texts.</summary>
        public static List<string> Answering(Action action)
        {
            var texts = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>Handles window messages until done is true or the time is up.</summary>
        public static void Pump(Func<bool> done, int milliseconds = 10000)
        {
            var clock = Stopwatch.StartNew();
            while (!done() && clock.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
