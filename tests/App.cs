using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using rental;

namespace Tests
{
    /// <summary>
    /// Drives what Program.Main runs after its licence checks, on a fresh default database:
    /// Common.InitConnection on memdbfee.vdb3 beside the entry program, Program.Upgrade, and the
    /// login through LoginForm.
    /// </summary>
    public static class App
    {
        public static void Start()
        {
            Licence.Open();
            File.Copy(Db.TemplateFile(), Common.GetAppPath("memdbfee.vdb3"), true);
            memdb.main.INIFile.Remove("db");
            if (!Common.InitConnection()) throw new InvalidOperationException("InitConnection failed");
            Call(typeof(Program), "Upgrade");
        }

        /// <summary>Starts on a fresh database and logs in as the seeded admin.</summary>
        public static void StartAsAdmin()
        {
            Start();
            if (Login("admin", "admin") != null) throw new InvalidOperationException("admin login failed");
            Common.RefreshUserSecurity();
        }

        /// <summary>Types into LoginForm and presses OK; returns the form's message, or null once logged in.</summary>
        public static string Login(string pLogin, string pPassword)
        {
            using (var lForm = new rental.General.LoginForm())
            {
                Get<TextBox>(lForm, "aLogin").Text = pLogin;
                Get<TextBox>(lForm, "aPassword").Text = pPassword;
                Call(lForm, "aOk_Click", null, EventArgs.Empty);
                return lForm.DialogResult == DialogResult.OK ? null : Get<Control>(lForm, "aMessage").Text;
            }
        }

        public static T Get<T>(object pObject, string pField)
        {
            return (T)pObject.GetType().GetField(pField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(pObject);
        }

        public static object Call(object pTarget, string pMethod, params object[] pArgs)
        {
            Type lType = pTarget as Type ?? pTarget.GetType();
            MethodInfo lMethod = lType.GetMethod(pMethod, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return lMethod.Invoke(pTarget is Type ? null : pTarget, pArgs);
            }
            catch (TargetInvocationException lE)
            {
                throw lE.InnerException;
            }
        }
    }
}
