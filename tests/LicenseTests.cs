using System;
using System.IO;
using System.Windows.Forms;
using TestSelteTix;
using Xunit;

namespace Tests
{
    public class LicenseTests
    {
        [Fact]
        public void AMadeUpLicenceFileIsRefusedAndTheProgramStaysUnregistered()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "not a licence");
                Assert.False(Crypt.RegistrationOK(file, "ABC-123", Environment.MachineName));
                File.WriteAllText(file, Convert.ToBase64String(new byte[256]));
                Assert.False(Crypt.RegistrationOK(file, "ABC-123", Environment.MachineName));
            }
            finally
            {
                File.Delete(file);
            }
            string tab = null;
            TestSupport.Ui(() =>
            {
                FrmLicense license = new FrmLicense();
                license.Show();
                TabControl tabs = TestSupport.Field<TabControl>(license, "TabControl");
                tab = tabs.TabPages.Count + " " + tabs.TabPages[0].Name;
                license.Dispose();
            });
            Assert.Equal("1 TabPageUnregistered", tab);
        }

        private static System.Collections.Generic.List<string> SendCode(string code, string email)
        {
            return TestSupport.Ui(() =>
            {
                FrmLicense license = new FrmLicense();
                TestSupport.Field<TextBox>(license, "TextBoxLicenseCode").Text = code;
                TestSupport.Field<TextBox>(license, "TextBoxEmail").Text = email;
                TestSupport.Click(license, "ButtonSendCode_Click");
                license.Dispose();
            });
        }

        [Fact]
        public void AnEmptyCodeOrEmailIsCaughtBeforeAnythingIsSent()
        {
            Assert.Contains("No regcode provided!", Assert.Single(SendCode(" ", "someone@example.com")));
            Assert.Contains("No email provided!", Assert.Single(SendCode("ABC-123", " ")));
        }

        [Fact]
        public void ASentCodeIsRefusedWithTheFormsOwnMessage()
        {
            Assert.Contains("wrong or has already been used", Assert.Single(SendCode("ABC-123", "Someone@Example.com")));
        }
    }
}
