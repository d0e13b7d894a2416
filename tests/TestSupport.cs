using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using TestSelteTix;
using TestSelteTix.Worker;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Shared test plumbing: the test database, one UI thread for all forms, and access to a form's private parts.
    /// </summary>
    public static class TestSupport
    {
        public static readonly string Port = Environment.GetEnvironmentVariable("TEST_DB_PORT") ?? "3306";

        /// <summary>Logs in as the seeded user, as the login screen does.</summary>
        public static void Login()
        {
            Assert.True(DataReader_SQL.Instance.ConnectToDatabase("127.0.0.1", Port, "admin", PUESingleton.Instance.BuildPassword("admin")));
        }

        /// <summary>Runs SQL against the test database with @-named parameters, returning the first column of the first row.</summary>
        public static object Sql(string sql, params object[] nameValuePairs)
        {
            Login();
            using (MySqlConnection connection = new MySqlConnection(DataReader_SQL.Instance.ConnectionString))
            {
                connection.Open();
                MySqlCommand cmd = new MySqlCommand(sql, connection);
                for (int i = 0; i < nameValuePairs.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)nameValuePairs[i], nameValuePairs[i + 1]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>A name that no other test uses.</summary>
        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static TestSupport()
        {
            Thread ui = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
        }

        /// <summary>
        /// Runs the action on the one UI thread. Message boxes and other dialogs opened meanwhile are closed
        /// at once (with the dialog result given) and their texts returned, so that a test can check them.
        /// </summary>
        public static List<string> Ui(Action action, DialogResult answer = DialogResult.OK)
        {
            List<string> shown = new List<string>();
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
                    closer.Interval = 50;
                    closer.Tick += (s, e) => CloseDialogs(shown, answer);
                    closer.Start();
                    try { action(); }
                    catch (Exception ex) { error = ex; }
                    finally { closer.Dispose(); done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                throw new Exception("UI action failed", error);
            return shown;
        }

        private static readonly HashSet<Form> accepted = new HashSet<Form>();

        private static void CloseDialogs(List<string> shown, DialogResult answer)
        {
            foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                if (form.Modal && form.GetType().Assembly == typeof(Form).Assembly)
                {
                    List<string> texts = new List<string>();
                    FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (message != null) texts.Add((string)message.GetValue(form));
                    CollectTexts(form, texts);
                    shown.Add(form.Text + ": " + string.Join(" ", texts));
                    // Mono's file dialogs answer Cancel when closed: OK is their own accept button,
                    // pressed once (if it does not take the name given, the dialog is closed as before).
                    if (answer == DialogResult.OK && form.GetType().DeclaringType == typeof(CommonDialog) && form.AcceptButton != null && accepted.Add(form))
                    {
                        form.BeginInvoke(new MethodInvoker(form.AcceptButton.PerformClick));
                        continue;
                    }
                    form.DialogResult = answer;
                    form.Close();
                }
            }
        }

        private static void CollectTexts(Control control, List<string> texts)
        {
            foreach (Control child in control.Controls)
            {
                if (child.Text.Length > 0) texts.Add(child.Text);
                CollectTexts(child, texts);
            }
        }

        /// <summary>A private field of a form (its controls).</summary>
        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>Calls a private method of a form, such as an event handler, as the form itself would.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>Calls an event handler with no sender and empty event arguments.</summary>
        public static void Click(object target, string handler)
        {
            Call(target, handler, null, EventArgs.Empty);
        }
    }
}
