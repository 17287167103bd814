/*
 * Drives FormMain through its controls as a user would, using the Ui helpers. Each test starts
 * from Ui.ShowFormMain, which deletes the saved Config.ini and data.dat and reruns FormMain's
 * static initializer, so no test sees another's settings. Sends are checked by the bytes that
 * reach a printer's file. Message boxes are closed and recorded by Ui.Answering.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Text2Label.Tests
{
    public class FormMainTests
    {
        /// <summary>
        /// Cast throws if an item is not a string, so this suits only combos filled with text.
        /// </summary>
        private static string[] Items(ComboBox comboBox)
        {
            return comboBox.Items.Cast<string>().ToArray();
        }

        /// <summary>
        /// Gives the four status labels in the order language, label count, width, height, the
        /// order the assertions use, for example { "ZPL", "3", "-", "-" }.
        /// </summary>
        private static string[] StatusBar(FormMain form)
        {
            ToolStripItemCollection items = Ui.Find<StatusStrip>(form, "statusStrip1").Items;
            return new[] { "toolStripStatusLabelcomm", "toolStripStatusLabel_number", "toolStripStatusLabel_width", "toolStripStatusLabel_height" }
                .Select(name => items[name].Text).ToArray();
        }

        /// <summary>
        /// The fixed name in the temp folder means a rerun overwrites the file. File.WriteAllText
        /// stores UTF-8 without a byte order mark, which the send-file test relies on.
        /// </summary>
        private static string WriteLabelFile(string name, string commands)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllText(path, commands);
            return path;
        }

        // what button_scan_Click does with the file chosen in its dialog
        private static void OpenLabelFile(FormMain form, string path)
        {
            // Reflection reaches the private handler without the file dialog. If the method is
            // renamed, GetMethod returns null and Invoke throws.
            typeof(FormMain).GetMethod("Refesh_LabelInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { path });
        }

        [Fact]
        public void OpensWithThePrintersEncodingsAndLanguages()
        {
            // true attaches the USB printer before the form loads, yet the selection must still
            // default to "Label".
            FormMain form = Ui.ShowFormMain(true);
            ComboBox printers = Ui.Find<ComboBox>(form, "skinComboBox1");
            ComboBox encodings = Ui.Find<ComboBox>(form, "skinComboBox2");
            ComboBox languages = Ui.Find<ComboBox>(form, "skinComboBox3");

            Assert.Equal("Label", printers.SelectedItem);
            Assert.Contains(Ui.UsbPrinter, Items(printers));
            Assert.Equal(new[] { "windows-1252", "UTF-8", "ISO-8859-1", "Cp1252", "GBK" }, Items(encodings));
            Assert.Equal("windows-1252", encodings.SelectedItem);
            Assert.Equal(new[] { "English", "简体中文", "Español" }, Items(languages));
            Assert.Equal("Español", languages.SelectedItem);
            Assert.Equal("Enviar texto", Ui.Find<Button>(form, "button_printText").Text);
            form.Close();
        }

        [Fact]
        public void SendTextReachesThePrinterInTheChosenEncoding()
        {
            FormMain form = Ui.ShowFormMain(false);
            Button send = Ui.Find<Button>(form, "button_printText");
            Control text = form.Controls.Find("skinTextBox_text", true).Single();

            // With the text box still empty, the click leaves the caption unchanged, so nothing
            // was started.
            send.PerformClick();
            Assert.Equal("Enviar texto", send.Text);

            Ui.Find<ComboBox>(form, "skinComboBox2").SelectedItem = "GBK";
            text.Text = "^XA^FO20,20^A1N,30,30^FD标签^FS^XZ";
            // The label printer's file grows across tests and runs, so only bytes past its current
            // length are compared.
            long offset = Ui.Length(Ui.LabelPrinterFile);
            send.PerformClick();
            Assert.Equal("Enviando...", send.Text);

            // The expected bytes come from the same Encoding the user picked, so the check fails
            // if the text goes out in any other encoding.
            byte[] expected = Encoding.GetEncoding("GBK").GetBytes(text.Text);
            Assert.Equal(expected, Ui.Printed(Ui.LabelPrinterFile, offset, expected.Length));
            // The caption returns once the send ends; WaitFor pumps messages for up to 20 seconds.
            Assert.True(Ui.WaitFor(() => send.Text == "Enviar texto"));
            form.Close();
        }

        [Fact]
        public void OpeningALabelFileFillsTheStatusBar()
        {
            FormMain form = Ui.ShowFormMain(false);
            string path = WriteLabelFile("label.zpl", "^XA\r\n^FO20,20^FDA^FS\r\n^PQ2,0,1,Y\r\n^XZ\r\n^XA\r\n^PQ1,0,1,Y\r\n^XZ\r\n");

            OpenLabelFile(form, path);

            Assert.Equal(path, form.Controls.Find("skinTextBox_File", true).Single().Text);
            // Two labels with ^PQ2 and ^PQ1 give a count of 3. This ZPL gives no size, so width
            // and height show "-".
            Assert.Equal(new[] { "ZPL", "3", "-", "-" }, StatusBar(form));
            form.Close();
        }

        [Fact]
        public void SendFileConvertsATextFileToTheChosenEncodingForTheChosenPrinter()
        {
            FormMain form = Ui.ShowFormMain(true);
            Ui.Find<ComboBox>(form, "skinComboBox1").SelectedItem = Ui.UsbPrinter;
            // ñ takes two bytes in the UTF-8 file but one in windows-1252, so matching bytes show
            // the file was decoded and re-encoded in the default encoding.
            string commands = "^XA^FDAñejo^FS^PQ2,0,1,Y^XZ\r\n";
            OpenLabelFile(form, WriteLabelFile("label.txt", commands));
            Button send = Ui.Find<Button>(form, "button_SendFile");

            // No message box is expected, because this file gives no label size, unlike the TSPL
            // file in the next test.
            List<string> messages = Ui.Answering(() => send.PerformClick());
            Assert.Equal("Enviando...", send.Text);

            byte[] expected = Encoding.GetEncoding("windows-1252").GetBytes(commands);
            // Offset 0 works because ShowFormMain(true) recreated the USB printer's file empty.
            Assert.Equal(expected, Ui.Printed(Ui.UsbPrinterFile, 0, expected.Length));
            Assert.Empty(messages);
            Assert.True(Ui.WaitFor(() => send.Text == "Enviar archivo"));
            form.Close();
        }

        [Fact]
        public void SendFileOfAKnownSizeAsksFirst()
        {
            FormMain form = Ui.ShowFormMain(true);
            Ui.Find<ComboBox>(form, "skinComboBox1").SelectedItem = Ui.UsbPrinter;
            OpenLabelFile(form, WriteLabelFile("label.prn", "SIZE 40 mm, 30 mm\r\nPRINT 1\r\n"));

            List<string> messages = Ui.Answering(() => Ui.Find<Button>(form, "button_SendFile").PerformClick());

            // The SIZE line gives 40 by 30 mm and PRINT 1 gives one label; both appear in the
            // question.
            Assert.Equal(new[] { "Se enviarán 1 etiquetas de 40*30 mm" }, messages);
            // Once Ui.Answering closes the question box, nothing reaches the printer.
            Assert.Equal(0, Ui.Length(Ui.UsbPrinterFile));
            form.Close();
        }

        [Fact]
        public void SwitchingLanguageChangesTheTextsAndTheSettingsDialog()
        {
            FormMain form = Ui.ShowFormMain(false);
            string settingsTitle = null;

            Ui.Find<ComboBox>(form, "skinComboBox3").SelectedItem = "简体中文";
            // The callback gets the modal settings dialog, keeps its title and closes it, so
            // PerformClick can return.
            Ui.Answering(() => Ui.Find<Button>(form, "button_SETTING").PerformClick(), dialog =>
            {
                settingsTitle = dialog.Text;
                dialog.Close();
            });

            Assert.Equal(
                new[] { "打印机：", "编码格式：", "打开文件", "发送文本", "发送文件", "设置" },
                new[] { "skinLabel1", "skinLabel3", "button_scan", "button_printText", "button_SendFile", "button_SETTING" }.Select(name => form.Controls.Find(name, true).Single().Text));
            Assert.Equal("标签数：", Ui.Find<StatusStrip>(form, "statusStrip1").Items["toolStripStatusLabel_1"].Text);
            Assert.Equal("设置", settingsTitle);
            form.Close();
        }

        [Fact]
        public void ClosingSavesTheSettingsThatTheNextStartRestores()
        {
            FormMain form = Ui.ShowFormMain(true);
            string path = WriteLabelFile("saved.prn", "^XA\r\n^PQ3,0,1,Y\r\n^XZ\r\n");
            Ui.Find<ComboBox>(form, "skinComboBox1").SelectedItem = Ui.UsbPrinter;
            Ui.Find<ComboBox>(form, "skinComboBox2").SelectedItem = "UTF-8";
            form.Controls.Find("skinTextBox_text", true).Single().Text = "^XA^FDÅngström^FS^XZ";
            OpenLabelFile(form, path);

            form.Close();
            // Unlike ShowFormMain, NewProcess leaves Config.ini and data.dat in place, so the next
            // form reads what Close wrote. The USB printer's file also stays, so the saved printer
            // is still listed.
            Ui.NewProcess();
            FormMain next = new FormMain();
            next.Show();

            Assert.Equal(Ui.UsbPrinter, Ui.Find<ComboBox>(next, "skinComboBox1").SelectedItem);
            Assert.Equal("UTF-8", Ui.Find<ComboBox>(next, "skinComboBox2").SelectedItem);
            Assert.Equal("^XA^FDÅngström^FS^XZ", next.Controls.Find("skinTextBox_text", true).Single().Text);
            Assert.Equal(path, next.Controls.Find("skinTextBox_File", true).Single().Text);
            // The count is recomputed from the restored file: one label with ^PQ3 gives 3.
            Assert.Equal("3", StatusBar(next)[1]);
            next.Close();
        }

        [Fact]
        public void UsbPrinterPluggedInOrOutIsAddedToOrDroppedFromTheList()
        {
            FormMain form = Ui.ShowFormMain(false);
            ComboBox printers = Ui.Find<ComboBox>(form, "skinComboBox1");
            Assert.DoesNotContain(Ui.UsbPrinter, Items(printers));

            // Creating the printer's file raises a device-arrival notice on this thread, and
            // WaitFor's DoEvents lets the form handle it.
            Ui.AttachUsbPrinter(true);
            Assert.True(Ui.WaitFor(() => Items(printers).Contains(Ui.UsbPrinter)));
            // Assert.Single with a value demands exactly one "Label", so refreshing the list must
            // not duplicate it.
            Assert.Single(Items(printers), "Label");

            printers.SelectedItem = Ui.UsbPrinter;
            Ui.AttachUsbPrinter(false);
            Assert.True(Ui.WaitFor(() => !Items(printers).Contains(Ui.UsbPrinter)));
            // Unplugging the selected printer moves the selection back to "Label".
            Assert.Equal("Label", printers.SelectedItem);
            form.Close();
        }

        [Fact]
        public void ResizingKeepsTheLayout()
        {
            FormMain form = Ui.ShowFormMain(false);
            Control text = form.Controls.Find("skinTextBox_text", true).Single();
            Control file = form.Controls.Find("skinTextBox_File", true).Single();
            Control buttons = Ui.Find<Panel>(form, "panel_printbtn");
            // Margins are taken before the resize. Afterwards the text box, the button panel and
            // the encoding panel must all sit at the text box's right distance. The text box must
            // keep its bottom distance. The file box must keep its gap to the buttons.
            int right = form.ClientSize.Width - text.Right;
            int bottom = form.ClientSize.Height - text.Bottom;
            int fileGap = buttons.Left - file.Right;

            form.Size = new Size(form.Width + 200, form.Height + 100);
            Application.DoEvents();

            Assert.Equal(new[] { right, right, right, bottom, fileGap },
                new[] { form.ClientSize.Width - text.Right, form.ClientSize.Width - buttons.Right, form.ClientSize.Width - Ui.Find<Panel>(form, "panel_encode").Right,
                        form.ClientSize.Height - text.Bottom, buttons.Left - file.Right });
            form.Close();
        }
    }
}
