/*
 * Runs FormMain.CheckLicenseFile with the licence file in the program's documents folder either
 * absent or replaced by a plain writable file. Both cases must end unlicensed. Ui.NewProcess
 * resets FormMain's statics so each check starts as a fresh launch would.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Text2Label.Tests
{
    public class LicenceTests
    {
        private readonly string licenseFile = Path.Combine(Ui.DocumentsFolder, "LicenseCode.ini");

        private void RemoveLicence()
        {
            if (File.Exists(licenseFile))
            {
                // Attributes are cleared first because File.Delete refuses a read-only file.
                File.SetAttributes(licenseFile, FileAttributes.Normal);
                File.Delete(licenseFile);
            }
        }

        [Fact]
        public void WithoutLicenceAWrongCodeIsRefusedAndTheProgramDoesNotStart()
        {
            RemoveLicence();
            Ui.NewProcess();
            FormMain form = new FormMain();
            string deviceCode = null;
            bool licensed = true;

            // The callback runs on each tick while the dialog is open. The first time, it records
            // the device code, types a wrong code and queues the click with BeginInvoke, so the
            // message box does not open inside this tick. Later ticks close the dialog so
            // CheckLicenseFile returns.
            List<string> messages = Ui.Answering(() => licensed = form.CheckLicenseFile(), dialog =>
            {
                if (deviceCode == null)
                {
                    deviceCode = Ui.Find<TextBox>(dialog, "textBox_DeviceCode").Text;
                    Ui.Find<TextBox>(dialog, "textBox_LicenseCode").Text = "0123456789ABCDEF";
                    dialog.BeginInvoke(new MethodInvoker(Ui.Find<Button>(dialog, "button_Authorizate").PerformClick));
                }
                else
                {
                    dialog.Close();
                }
            });

            Assert.Equal(Authorization.GetDeviceCode(FormMain.RealySoftVer), deviceCode);
            Assert.Equal(new[] { "授权码错误，请重新输入" }, messages);
            Assert.False(licensed);
            // A refused code leaves no licence file behind.
            Assert.False(File.Exists(licenseFile));
        }

        [Fact]
        public void WritableLicenceFileAsksForANewLicence()
        {
            RemoveLicence();
            Directory.CreateDirectory(Ui.DocumentsFolder);
            File.WriteAllText(licenseFile, "edited");
            Ui.NewProcess();
            FormMain form = new FormMain();
            bool licensed = true;

            List<string> messages = Ui.Answering(() => licensed = form.CheckLicenseFile());

            Assert.Equal(new[] { "授权文件被修改或已损坏，请重新授权" }, messages);
            Assert.False(licensed);
        }
    }
}
