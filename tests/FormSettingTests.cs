/*
 * Exercises Form_setting for the USB printer by pressing its confirm button and reading the
 * printer's file. ShowSetting sets the UI culture to English, so refusal texts compare in English.
 * It also attaches the printer, which recreates its file empty, so each assertion sees only what
 * the test itself sent. Widths are checked through the ^PW value in dots, and through the text
 * shown when the unit changes.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Text2Label.Tests
{
    public class FormSettingTests
    {
        private Form_setting ShowSetting()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            Ui.AttachUsbPrinter(true);
            Form_setting form = new Form_setting(Ui.UsbPrinter);
            form.Show();
            return form;
        }

        private List<string> Confirm(Form_setting form)
        {
            // The click's message boxes are closed and their texts returned; an empty list means
            // the width was accepted.
            return Ui.Answering(() => Ui.Find<Button>(form, "button1").PerformClick());
        }

        [Fact]
        public void ConfirmSendsTheWidthInDotsToTheUsbPrinter()
        {
            Form_setting form = ShowSetting();

            Assert.Empty(Confirm(form));

            // With the resolution test's 480 and 960, these values fit a 40 mm width at 8, 12 and
            // 24 dots per mm: 40 × 8 = 320.
            Assert.Equal("^PW320\r\n", File.ReadAllText(Ui.UsbPrinterFile));
            form.Close();
        }

        [Fact]
        public void WidthIsReadWithItsDotWhereTheCultureUsesADecimalComma()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // es-ES writes decimals with a comma, yet the same ^PW320 must result.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
            try
            {
                Form_setting form = ShowSetting();

                Assert.Empty(Confirm(form));

                Assert.Equal("^PW320\r\n", File.ReadAllText(Ui.UsbPrinterFile));
                form.Close();
            }
            finally
            {
                // Restored so later tests on this thread keep their culture.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ResolutionSetsTheDotsPerMm()
        {
            Form_setting form = ShowSetting();

            Ui.Find<RadioButton>(form, "radioButton_300").Checked = true;
            Confirm(form);
            Ui.Find<RadioButton>(form, "radioButton_600").Checked = true;
            Confirm(form);

            // Each confirm appends a line, in click order: 40 × 12 = 480, then 40 × 24 = 960.
            Assert.Equal("^PW480\r\n^PW960\r\n", File.ReadAllText(Ui.UsbPrinterFile));
            form.Close();
        }

        [Fact]
        public void SwitchingUnitsConvertsTheWidth()
        {
            Form_setting form = ShowSetting();
            TextBox width = Ui.Find<TextBox>(form, "textBox_width");

            Ui.Find<RadioButton>(form, "radioButton_inch").Checked = true;
            // 40 mm / 25.4 = 1.5748, shown to two places.
            Assert.Equal("1.57", width.Text);
            Assert.Equal("inch", Ui.Find<Label>(form, "label_unit").Text);
            Confirm(form);
            // 1.57 inch × 25.4 = 39.878 mm; × 8 = 319.02, sent as 319.
            Assert.Equal("^PW319\r\n", File.ReadAllText(Ui.UsbPrinterFile));

            Ui.Find<RadioButton>(form, "radioButton_mm").Checked = true;
            // Back in mm, 39.878 shows to one place as 39.9, so the round trip does not restore
            // 40.
            Assert.Equal("39.9", width.Text);
            Assert.Equal("mm", Ui.Find<Label>(form, "label_unit").Text);
            form.Close();
        }

        [Fact]
        public void EmptyOrOutOfRangeWidthIsRefused()
        {
            Form_setting form = ShowSetting();
            TextBox width = Ui.Find<TextBox>(form, "textBox_width");

            width.Text = "";
            List<string> messages = Confirm(form);
            // 108.5 is just above the 108 mm limit and 0.19 just below 0.2 inch, so each bound is
            // refused in its own unit.
            width.Text = "108.5";
            messages.AddRange(Confirm(form));
            Ui.Find<RadioButton>(form, "radioButton_inch").Checked = true;
            width.Text = "0.19";
            messages.AddRange(Confirm(form));

            Assert.Equal(new[] { "Please enter the label width.", "The label width must be 5 to 108 mm.", "The label width must be 0.2 to 4.25 inch." }, messages);
            // Refused widths send nothing, so the file stays as ShowSetting left it.
            Assert.Equal("", File.ReadAllText(Ui.UsbPrinterFile));
            form.Close();
        }

        [Fact]
        public void WidthTakesOnlyDigitsAndDotUpToSixCharacters()
        {
            Form_setting form = ShowSetting();
            TextBox width = Ui.Find<TextBox>(form, "textBox_width");
            // The handler is private, so it is called by reflection. Handled true means the key is
            // dropped.
            MethodInfo keyPress = typeof(Form_setting).GetMethod("textBox_width_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            Dictionary<char, bool> handled = new Dictionary<char, bool>();

            foreach (char key in new[] { '7', '.', 'a', '-' })
            {
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                keyPress.Invoke(form, new object[] { width, e });
                handled[key] = e.Handled;
            }
            // "108.55" already has six characters, so a seventh digit is refused while backspace
            // still passes.
            width.Text = "108.55";
            KeyPressEventArgs seventh = new KeyPressEventArgs('5');
            keyPress.Invoke(form, new object[] { width, seventh });
            KeyPressEventArgs backspace = new KeyPressEventArgs('\b');
            keyPress.Invoke(form, new object[] { width, backspace });

            Assert.Equal(new[] { false, false, true, true }, new[] { handled['7'], handled['.'], handled['a'], handled['-'] });
            Assert.True(seventh.Handled);
            Assert.False(backspace.Handled);
            form.Close();
        }
    }
}
