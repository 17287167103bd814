/*
 * Lets a user send raw printer data, either typed text or a label file, to a chosen printer,
 * through the Windows spooler via RawPrinter or straight to a USB device via DorleLorIO. The
 * constructor builds the UI and records layout margins. It then fills the printer list, watches
 * USB arrival and removal, and restores encoding, printer, file path and text from Config.ini and
 * data.dat under the Documents folder; closing the form writes them back. Every send goes through
 * Send_CtrSw, which toggles Send_Sta, greys the pressed button and runs DriverPrint on a worker
 * thread, and DriverPrint calls Send_CtrSw again to restore the buttons. Label files are parsed by
 * LabelPageInfo to fill the status bar, and UI strings come from a ResourceManager that is rebuilt
 * whenever the language changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

using System.Management;
using System.IO;
using System.Drawing.Printing;
using System.Threading;
using System.Resources;
using System.Globalization;

using LibUsbDotNet;
using LibUsbDotNet.Main;
using LibUsbDotNet.DeviceNotify;

using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;

namespace Text2Label
{
    public partial class FormMain : Form
    {
        public static string RealySoftVer = "v1.0.1";
        public static string SofDisplayVer = "v1.0.5";
        public static string AddSofInfor = "(by DorleLor)";

        #region ForechForm and UI
        /// <summary>
        /// These margins are measured once in InitForm_setting from the designer layout.
        /// FormMain_Resize replays them so the text box grows with the window while the panels and
        /// file box keep the same distance from the right and bottom edges.
        /// </summary>
        public int TextForm_width_right_Distance;
        public int TextForm_height_Distance;
        public int Panal_OP_height_Offset_Distance;
        public int skinTextBox_File_height_Offset_Distance;
        public int skinTextBox_File_width_ratio;
        private void skinComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected entry's name is passed to Encoding.GetEncoding. The result applies to
            // the next text send, to .txt conversion and to data.dat. The handler is attached only
            // after InitParaLoad, so the selection made while loading does not run it.
            Encode_Fmt = System.Text.Encoding.GetEncoding(skinComboBox2.SelectedItem.ToString().Trim());
        }
        /// <summary>
        /// Returns true only when a read-only license file exists and its ASCII content exactly
        /// equals Authorization.GetLocolKey for RealySoftVer. In every other case the result comes
        /// from the authorization dialog or is false.
        /// </summary>
        public bool CheckLicenseFile()
        {
            string licenseFileName = "LicenseCode.ini";
            if (!System.IO.Directory.Exists(myDocumentsPath))
            {
                System.IO.Directory.CreateDirectory(myDocumentsPath);
            }
            licenseFileName = Path.Combine(myDocumentsPath, licenseFileName);
            // With no license file, the authorization dialog gets the device code and the target
            // path, and its LicenseSta becomes the result.
            if (!File.Exists(licenseFileName)) 
            {
                Form_Authorizate shedian = new Form_Authorizate(Authorization.GetDeviceCode(RealySoftVer), licenseFileName);
                shedian.ShowDialog();
                return shedian.LicenseSta;
            }
            else
            {
                FileInfo fl_info = new FileInfo(licenseFileName);
                // A writable license file is treated as tampered. OK reopens the authorization
                // dialog and Cancel returns false.
                if (!fl_info.IsReadOnly)
                {

                    //弹出授权框
                    if (MessageBox.Show("授权文件被修改或已损坏，请重新授权", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        Form_Authorizate shedian = new Form_Authorizate(Authorization.GetDeviceCode(RealySoftVer), licenseFileName);
                        shedian.ShowDialog();
                        return shedian.LicenseSta;
                    }
                    else
                        return false;
                }
                else
                {// ReadOnly
                    // The whole file is decoded as ASCII, so any extra byte, such as a trailing
                    // newline, makes the comparison fail.
                    byte[] license = File.ReadAllBytes(licenseFileName);
                    string strLic_1 = System.Text.Encoding.ASCII.GetString(license);
                    string strLic_2 = Authorization.GetLocolKey(RealySoftVer);


                    if (true == string.Equals(strLic_1, strLic_2))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            
            
        }
        #endregion

        #region Config
        /// <summary>
        /// The license, Config.ini and data.dat files all live in this folder, which InitParaLoad
        /// and CheckLicenseFile create when it is missing.
        /// </summary>
        private String myDocumentsPath = string.Concat(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal),//MyDocument
                                        @"\Text2Label"); //路径,C:\Users\user\Documents\Text2Label\Config.ini
        /// <summary>
        /// Set by a click handler on the UI thread before Send_CtrSw starts the worker that reads
        /// it in DriverPrint.
        /// </summary>
        public byte[] ToPrinterBytesdata;
        private Thread SendTask;
        private IDeviceNotifier UsbNotifier;
        private static string Cur_printer;
        /// <summary>
        /// Stays empty until UpdatePrinter_AddList adds a USB printer whose ID matches its pattern.
        /// DriverPrint compares it with Cur_printer to pick the direct USB path.
        /// </summary>
        private static string USBprint = "";
        /// <summary>
        /// Both names start as bare file names; InitParaLoad turns them into full paths under
        /// myDocumentsPath.
        /// </summary>
        private static string ConfigfilePathName = "Config.ini";
        private static string DatafilePathName = "data.dat";
        /// <summary>
        /// Used as the spooler document name. A file send overwrites it with the file's name, and
        /// later text sends keep that name.
        /// </summary>
        private static string SendDocName = "File";
        /// <summary>
        /// Stop means no send is running. Send_CtrSw flips it on each call, so calls must come in
        /// start/finish pairs.
        /// </summary>
        private Print_Send_Status Send_Sta = Print_Send_Status.Stop;
        private Send_Button_name CursendButton = Send_Button_name.ButtonSendText;
        /// <summary>
        /// Static so the static ReadData and WriteData use the same encoding the UI selected.
        /// </summary>
        private static Encoding Encode_Fmt = System.Text.Encoding.GetEncoding("windows-1252");

        /// <summary>
        /// Order matters here. The layout margins must be read before anything resizes the form,
        /// and the printer list must be filled before InitParaLoad tries to reselect the saved
        /// printer.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            InitForm_setting();
            InitPrinterDriver();
            InitParaLoad();
            skinComboBox2.SelectedIndexChanged += new EventHandler(skinComboBox2_SelectedIndexChanged);
            skinComboBox1.SelectedIndexChanged += new EventHandler(skinComboBox1_SelectedIndexChanged);
            
        }
        /// <summary>
        /// Each key falls back to "Fail" when OperateIniFile finds no entry.
        /// </summary>
        public static Dictionary<string, string> ReadConfig()
        {
            Dictionary<string, string> config = new Dictionary<string, string>
            {
                { "Driver", OperateIniFile.ReadIniData("PRINTER", "Driver", "Fail", ConfigfilePathName) },
                { "Encode", OperateIniFile.ReadIniData("ENCODE", "Encode", "Fail", ConfigfilePathName) },
                { "SendDataFilePath", OperateIniFile.ReadIniData("DATA", "SendDataFilePath", "Fail", ConfigfilePathName) }
            };

            return config;
        }
        /// <summary>
        /// Reads all of data.dat and decodes it with the current Encode_Fmt. Read errors are shown
        /// in a message box and the result stays empty.
        /// </summary>
        public static string ReadData()
        {
            string result = "";
            if (File.Exists(DatafilePathName))
            {
                try
                {
                    using (FileStream fs = File.Open(DatafilePathName, FileMode.Open))
                    {
                        byte[] bytes = new byte[fs.Length];
                        int length = fs.Read(bytes, 0, bytes.Length);
                        result = Encode_Fmt.GetString(bytes, 0, length);
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show("Exception: " + e.Message);
                }
            }
            else
            {
                // A missing file is created empty so the next save and load find it, and the
                // result is "".
                using (FileStream fs = new FileStream(DatafilePathName, FileMode.Create, FileAccess.ReadWrite))
                {
                }
            }
            return result;
        }
        /// <summary>
        /// FileMode.Create truncates the old content. Text survives a restart only if ReadData
        /// later decodes it with the same encoding used here.
        /// </summary>
        public static void WriteData(string str_data)
        {
            using (FileStream fs = new FileStream(DatafilePathName, FileMode.Create, FileAccess.ReadWrite))
            {
                byte[] bytes = Encode_Fmt.GetBytes(str_data);
                fs.Write(bytes, 0, bytes.Length);
            }
        }
        public static void WriteConfig(string printer, string _Encode, string SendfilePath)
        {
            OperateIniFile.WriteIniData("PRINTER", "Driver", printer, ConfigfilePathName);
            OperateIniFile.WriteIniData("ENCODE", "Encode", _Encode, ConfigfilePathName);
            OperateIniFile.WriteIniData("DATA", "SendDataFilePath", SendfilePath, ConfigfilePathName);
        }
        /// <summary>
        /// Writes an empty printer, "Default" encoding and an empty file path into Config.ini.
        /// </summary>
        public static void ResetConfig()
        {
            OperateIniFile.WriteIniData("PRINTER", "Driver", "", ConfigfilePathName);
            OperateIniFile.WriteIniData("ENCODE", "Encode", "Default", ConfigfilePathName);
            OperateIniFile.WriteIniData("DATA", "SendDataFilePath", "", ConfigfilePathName);

        }
        private void InitParaLoad()
        {
            if (!System.IO.Directory.Exists(myDocumentsPath))
            {
                System.IO.Directory.CreateDirectory(myDocumentsPath);
            }
            // Path.Combine returns its second argument when that argument is already absolute, so
            // these lines give the same paths if they run again.
            ConfigfilePathName = Path.Combine(myDocumentsPath, ConfigfilePathName);
            DatafilePathName = Path.Combine(myDocumentsPath, DatafilePathName);



            Dictionary<string, string> config = ReadConfig();
            string Encode = config["Encode"];

            // An empty saved encoding falls back to windows-1252, the same default as the
            // Encode_Fmt field.
            if (Encode == "")
            {
                Encode = "windows-1252";
            }
            Encode_Fmt = Encoding.GetEncoding(Encode);
            // If the name is not one of the list entries, IndexOf gives -1 and the combo ends up
            // with no selection.
            skinComboBox2.SelectedIndex = skinComboBox2.Items.IndexOf(Encode);

            string printer = config["Driver"];
            // The saved printer is restored only if it is still listed. Otherwise the default
            // picked by InitPrinterDriver stays selected.
            if (skinComboBox1.Items.IndexOf(printer) > -1)//若读取的打印机还在列表中
            {
                skinComboBox1.SelectedIndex = skinComboBox1.Items.IndexOf(printer);
                Cur_printer = skinComboBox1.SelectedItem.ToString();
            }

            skinTextBox_File.Text = config["SendDataFilePath"];
            skinTextBox_text.Text = ReadData();
            // A stored file path is parsed again so the status bar shows its label count and size
            // straight away.
            if (skinTextBox_File.Text != "")//解析文件中的相关标签指令
            {
                Refesh_LabelInfo(skinTextBox_File.Text);
            }
        }
        /// <summary>
        /// Adds each installed printer not yet listed, selects sDefault if it is among them, and
        /// then looks for a directly attached USB printer. Cur_printer ends up as whatever is
        /// selected, so a selection must exist by then.
        /// </summary>
        private void UpdatePrinter_AddList(string sDefault)
        {
            foreach (string sPrint in PrinterSettings.InstalledPrinters)
            {
                if (skinComboBox1.Items.IndexOf(sPrint) < 0)//插拔USB时不重复添加
                    skinComboBox1.Items.Add(sPrint);
                if (sPrint == sDefault)
                    skinComboBox1.SelectedIndex = skinComboBox1.Items.IndexOf(sPrint);
            }

            if (DorleLorIO.Open_DorleLorUsbDevice(null) == true)//若发现有USB打印机,往指令下发
            {
                sDefault = DorleLorIO.Get_PrtHardwareID();
                // Example: a hardware ID "USBPRINT\AYIN_M2ABCD" loses its 9-character prefix,
                // giving "AYIN_M2ABCD". The next line drops the last 4 characters, leaving
                // "AYIN_M2".
                sDefault = sDefault.Remove(0, "USBPRINT\\".Length);
                sDefault = sDefault.Substring(0, sDefault.Length - 4);
                // The trimmed ID is added, and remembered in USBprint, only if it matches one of
                // the three prefixes followed by "_" and letters, digits or hyphens, and is not
                // listed yet.
                if(Regex.Matches(sDefault, @"^(?:AYIN|DorleLor|ZalveZa)[_][-a-zA-Z0-9]+$").Count > 0 && 
                   skinComboBox1.Items.IndexOf(sDefault) < 0 )//空的 == -1
                { 
                    skinComboBox1.Items.Add(sDefault);//若是USB ID 非原来的Print
                    USBprint = sDefault;
                }
            }
            Cur_printer = skinComboBox1.SelectedItem.ToString();
        }
        /// <summary>
        /// If the removed device is the selected printer, the system default printer is selected
        /// first, so the selection does not vanish with the removed entry.
        /// </summary>
        private void UpdatePrinter_DeleteFromList(string device)
        {
            if (skinComboBox1.Items.IndexOf(device) >= 0)
            {
                if (skinComboBox1.SelectedItem.ToString() == device)//当前的打印机如果也被删除了
                {
                    PrintDocument fDoc = new PrintDocument();
                    string DefaultPrint = fDoc.PrinterSettings.PrinterName;

                    skinComboBox1.SelectedIndex = skinComboBox1.Items.IndexOf(DefaultPrint);
                }
                skinComboBox1.Items.Remove(device);
            }
        }
        /// <summary>
        /// On arrival, Cur_printer is passed as the preferred name, so the current choice stays
        /// selected after the list is refreshed. On removal, only the entry remembered in USBprint
        /// is taken out.
        /// </summary>
        private void _usbNotifier_OnDeviceNotify(object sender, DeviceNotifyEventArgs e)
        {
            if (e.EventType == EventType.DeviceArrival)
            { 
                UpdatePrinter_AddList(Cur_printer);
            }
            else if (e.EventType == EventType.DeviceRemoveComplete)
            {
                UpdatePrinter_DeleteFromList(USBprint);
            }
        }
        /// <summary>
        /// A new PrintDocument reports the system default printer, which becomes the initial
        /// selection. After that, USB notifications keep the list current.
        /// </summary>
        private void InitPrinterDriver()
        {
            PrintDocument fDoc = new PrintDocument();
            string DefaultPrint = fDoc.PrinterSettings.PrinterName;

            UpdatePrinter_AddList(DefaultPrint);
            
            UsbNotifier = DeviceNotifier.OpenDeviceNotifier();
            UsbNotifier.OnDeviceNotify += this._usbNotifier_OnDeviceNotify;
        }
        #endregion

        #region Form UI Forever Current Backgruod 前台
        /// <summary>
        /// Example: with ClientSize.Width 600, text box X 12 and width 480, the right margin is
        /// 108. Resizing the window to 800 wide sets the width to 800 - 108 - 12 = 680.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            skinTextBox_text.Width = ClientSize.Width - TextForm_width_right_Distance - skinTextBox_text.Location.X;
            skinTextBox_text.Height = ClientSize.Height - TextForm_height_Distance - skinTextBox_text.Location.Y;
            skinTextBox_File.Width = skinTextBox_text.Width - skinTextBox_File_width_ratio;
            panel_encode.Left = ClientSize.Width - TextForm_width_right_Distance - panel_encode.Width;
            panel_printbtn.Left = ClientSize.Width - TextForm_width_right_Distance - panel_printbtn.Width;
            panel_printbtn.Top = skinTextBox_text.Location.Y + skinTextBox_text.Height + Panal_OP_height_Offset_Distance;
            skinTextBox_File.Top = skinTextBox_text.Location.Y + skinTextBox_text.Height + skinTextBox_File_height_Offset_Distance;
        }
        private void InitForm_setting()
        {
            this.Text = this.Text + " " + SofDisplayVer+ AddSofInfor;
            Control.CheckForIllegalCrossThreadCalls = false;
            // These margins are measured before Resize is hooked, so they reflect the designer
            // layout.
            TextForm_width_right_Distance = ClientSize.Width - (skinTextBox_text.Location.X + skinTextBox_text.Width);
            TextForm_height_Distance = ClientSize.Height - (skinTextBox_text.Location.Y + skinTextBox_text.Height);
            Panal_OP_height_Offset_Distance = panel_printbtn.Top - (skinTextBox_text.Location.Y + skinTextBox_text.Height);
            skinTextBox_File_height_Offset_Distance = skinTextBox_File.Top - (skinTextBox_text.Location.Y + skinTextBox_text.Height);
            skinTextBox_File_width_ratio = skinTextBox_text.Width - skinTextBox_File.Width;
            this.Resize += new EventHandler(FormMain_Resize);//Treg event
            // The minimum size keeps the margins from pushing the text box to zero or negative
            // size.
            this.MinimumSize = new Size(616, 550);

            string name = "";
            // Matches the current encoding to its combo entry text. If nothing matches, name stays
            // "" and the next line clears the selection.
            if (Encode_Fmt == System.Text.Encoding.GetEncoding("windows-1252"))
            {
                name = "windows-1252";
            }
            else if (Encode_Fmt == System.Text.Encoding.UTF8)
            {
                name = "UTF-8";
            }
            else if (Encode_Fmt == System.Text.Encoding.GetEncoding("ISO-8859-1"))
            {
                name = "ISO-8859-1";
            }
            else if (Encode_Fmt == System.Text.Encoding.GetEncoding("Cp1252"))
            {
                name = "Cp1252";
            }
            else if (Encode_Fmt == System.Text.Encoding.GetEncoding("GBK"))
            {
                name = "GBK";
            }

            skinComboBox2.SelectedIndex = skinComboBox2.Items.IndexOf(name);
            // The designer already wired this combo's handler. If the list contains this entry,
            // the selection sets Cur_Language and runs FormMain_Load, which creates RM during
            // construction.
            skinComboBox3.SelectedIndex = skinComboBox3.Items.IndexOf("Español");
        }
        /// <summary>
        /// Runs on the worker thread started by Send_CtrSw.
        /// </summary>
        private void DriverPrint()
        {
            // A printer equal to USBprint gets the bytes written straight to the USB device with a
            // 3000 timeout. Any other printer gets them as a raw spooler job named SendDocName.
            if (USBprint == Cur_printer)
            {
                //直接下发指令到USB设备，目前AiYin为硬件接口下发
                uint wnum = 0;
                DorleLorIO.Open_DorleLorUsbDevice(USBprint);
                DorleLorIO.Write_UsbPrtDevice(ToPrinterBytesdata, (uint)ToPrinterBytesdata.Length, out wnum, 3000);
            }
            else
            {//传统的软接口下发至打印机
                RawPrinter.UserSendBytesToPrinter(Cur_printer, SendDocName, ToPrinterBytesdata);
            }
            // Send_Sta is Running at this point, so this call takes the Stop branch and restores
            // the pressed button.
            Send_CtrSw(CursendButton);
        }

        
        /// <summary>
        /// Toggles between starting a send and finishing one. bt decides which button shows the
        /// busy state; the other button keeps its text.
        /// </summary>
        private void Send_CtrSw(Send_Button_name bt)
        {
            if (Send_Sta == Print_Send_Status.Stop)
            {
                Send_Sta = Print_Send_Status.Running;
                // Invoke runs the block on the UI thread and waits for it. Called from the UI
                // thread itself, the block simply runs in place.
                this.Invoke(new Action(() =>
                {
                    if (bt == Send_Button_name.ButtonSendText)
                    {
                        
                        button_printText.Text = RM.GetString("RS_Send");
                        button_printText.BackColor = Color.Gray;
                    }
                    else if (bt == Send_Button_name.ButtonSendFile)
                    {
                        button_SendFile.Text = RM.GetString("RS_Send");
                        button_SendFile.BackColor = Color.Gray;
                    }

                    // Disabling the whole button panel prevents a second send, or opening
                    // settings, until this send finishes.
                    panel_printbtn.Enabled = false;
                })
                );
                SendTask = new Thread(DriverPrint);
                SendTask.Start();
            }
            else
            {
                Send_Sta = Print_Send_Status.Stop;
                this.Invoke(new Action(() =>
                {
                    if (bt == Send_Button_name.ButtonSendText)
                    {
                        
                        button_printText.Text = RM.GetString("BT_SendText");
                        button_printText.BackColor = Color.SkyBlue;
                    }
                    else if (bt == Send_Button_name.ButtonSendFile)
                    {
                        button_SendFile.Text = RM.GetString("BT_SendFile");
                        button_SendFile.BackColor = Color.SkyBlue;
                    }

                    panel_printbtn.Enabled = true;
                })
                );
                // When called from DriverPrint, SendTask is the running worker itself, so this
                // ends that thread as its last step. The ?. covers the case where no thread was
                // ever started.
                SendTask?.Abort();
            }
        }


        /// <summary>
        /// An empty text box sends nothing. Otherwise the text is encoded with the selected
        /// encoding and handed to the worker.
        /// </summary>
        private void button_printText_Click(object sender, EventArgs e)
        {
            if (skinTextBox_text.Text == "")
            {
                return;
            }
            ToPrinterBytesdata = Encode_Fmt.GetBytes(skinTextBox_text.Text);
            CursendButton = Send_Button_name.ButtonSendText;
            Send_CtrSw(CursendButton);
        }
        //检测文件编码格式识别策略
        private Encoding DetectFileEncoding(string filePath)
        {
            // Only the first 4096 bytes are examined, so a file whose early part is clean is
            // judged on that part alone.
            byte[] buffer = new byte[4096];
            using (FileStream fs = File.OpenRead(filePath))
            {
                int bytesRead = fs.Read(buffer, 0, buffer.Length);

                if (bytesRead == 0)
                {
                    MessageBox.Show(RM.GetString("RS_nullFile"));
                    return null;
                }
                Encoding detectedEncoding = null;
                // The first encoding that decodes without a replacement character wins. UTF-8 is
                // tried first, so a pure ASCII file is reported as UTF-8.
                foreach (Encoding encoding in GetCommonEncodings())
                {
                    try
                    {
                        {
                            string text = encoding.GetString(buffer, 0, bytesRead);
                            if (!text.Contains("�") && //检测乱码替换字符
                                !text.Contains(@"\uFFFD"))
                            {
                                detectedEncoding = encoding;
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("execute " + encoding.EncodingName + " fail: " + ex.Message);
                    }
                }

                if (detectedEncoding == null) MessageBox.Show("unknown encoding");
                return detectedEncoding;
            }
        }
        private static Encoding[] GetCommonEncodings()
        {
            return new Encoding[]
            {
                System.Text.Encoding.UTF8,
                System.Text.Encoding.Unicode,     // UTF-16 LE
                System.Text.Encoding.BigEndianUnicode, // UTF-16 BE
                System.Text.Encoding.UTF32,
                System.Text.Encoding.Default      // ANSI/系统默认
            };
        }
        
        
        
        /// <summary>
        /// Reads the whole file. Files with .txt in their extension are re-encoded into the current
        /// Encode_Fmt; any other file is returned byte for byte.
        /// </summary>
        private byte[] GetSendFileBytes(string FileName)//读取发送文件字节
        {
            byte[] bytes = new byte[0];
            string fileExt = Path.GetExtension(FileName);

            try
            {
                FileStream fsRead = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                bytes = new byte[fsRead.Length];
                fsRead.Read(bytes, 0, (Int32)fsRead.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // If the file cannot be read, the error is shown and the empty array is returned
                // to the caller.
                return bytes;
            }

            // The check is a substring match on the extension, so any extension containing ".txt"
            // is treated as text.
            if(fileExt.Contains(".txt"))
            {
                //将文本文件中的字符从检测到的编码转换为当前编码。
                bytes = Encoding.Convert(DetectFileEncoding(FileName), Encode_Fmt, bytes);
            } 

            return bytes;
        }

        private void button_SendFile_Click(object sender, EventArgs e)
        {
            // The size confirmation appears only after Refesh_LabelInfo has filled width and
            // height. A "-" means the file was not recognized, and the prompt is skipped.
            if (toolStripStatusLabel_width.Text != "-" && toolStripStatusLabel_height.Text != "-")
            {
                if (DialogResult.OK != MessageBox.Show(RM.GetString("RS_PrintRemind_1") +
                        toolStripStatusLabel_number.Text +
                        RM.GetString("RS_PrintRemind_2") +
                        toolStripStatusLabel_width.Text + "*" + toolStripStatusLabel_height.Text + " mm",
                        RM.GetString("RS_RemindForm"),
                        MessageBoxButtons.OKCancel)
                        )
                {
                    return;
                }
            }

            CursendButton = Send_Button_name.ButtonSendFile;
            
            try
            {
                ToPrinterBytesdata = GetSendFileBytes(skinTextBox_File.Text);
                // The file name without its extension becomes the spooler document name for this
                // and later raw sends.
                SendDocName = Path.GetFileNameWithoutExtension(skinTextBox_File.Text);//取得名字
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            Send_CtrSw(CursendButton);
        }

        /// <summary>
        /// Reads the file with its detected encoding and lets LabelPageInfo parse it. An empty
        /// bufferHt counts as a recognized label file, whose path, count, size and command language
        /// go to the UI.
        /// </summary>
        private void Refesh_LabelInfo(string filePath)//刷新文件工序
        {
            try
            {
                var plainText = File.ReadAllText(filePath, DetectFileEncoding(filePath));
                LabelPageInfo pageInfo = new LabelPageInfo();
                string bufferHt;
                pageInfo.GetFileLabelInfo(plainText, out bufferHt);

                if (bufferHt == "")//Label Mode Check
                {
                    skinTextBox_File.Text = filePath;
                    toolStripStatusLabel_number.Text = pageInfo.CurLabelNumber;
                    toolStripStatusLabel_width.Text = pageInfo.mmLabelWidth;
                    toolStripStatusLabel_height.Text = pageInfo.mmLabelHeight;
                    toolStripStatusLabelcomm.Text = pageInfo.CurCommandLanguage;
                    
                }
                else
                {
                    // On an unrecognized format the path is cleared and the status bar is reset to
                    // the "-" values that button_SendFile_Click checks for.
                    MessageBox.Show(RM.GetString("RS_Format_Error"));
                    skinTextBox_File.Text = "";
                    toolStripStatusLabel_number.Text = "0";
                    toolStripStatusLabel_width.Text = "-";
                    toolStripStatusLabel_height.Text = "-";
                    toolStripStatusLabelcomm.Text = "unknown";
                }
            }
            catch (IOException e)
            {
                // On an IOException only the path is cleared; the status labels keep their earlier
                // values.
                MessageBox.Show(e.ToString());
                skinTextBox_File.Text = "";
                return;
            }
        }

        /// <summary>
        /// The filter comes from the resources for the current language. Cancelling leaves the
        /// current file and labels unchanged.
        /// </summary>
        private void button_scan_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = "";
            dlg.Filter = RM.GetString("RS_Browsefiletype");
            dlg.RestoreDirectory = true;
            dlg.FilterIndex = 0;
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Refesh_LabelInfo(dlg.FileName);
        }

        /// <summary>
        /// Saves the printer, encoding, file path and text for InitParaLoad to restore. Both combos
        /// must have a selection here.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            WriteConfig(
                        skinComboBox1.SelectedItem.ToString(),
                        skinComboBox2.SelectedItem.ToString(),
                        skinTextBox_File.Text.Trim());
            WriteData(skinTextBox_text.Text);
        }

        #endregion
        private void skinComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the shared printer name in step with the user's choice; DriverPrint reads it
            // on the worker thread.
            Cur_printer = skinComboBox1.SelectedItem.ToString();
        }

        #region lauguage
        /// <summary>
        /// Static, so the language choice is shared by every FormMain and survives until the
        /// process ends.
        /// </summary>
        private static String Cur_Language;

        private ResourceManager RM;
        /// <summary>
        /// Resets only the static captions. The file status labels keep their values, except the
        /// command language label, which is reset to its "unknown" text.
        /// </summary>
        private void MainformLangugeDisplay(ResourceManager Resm)
        {
            this.skinLabel1.Text = Resm.GetString("LB_printer");
            this.skinLabel3.Text = Resm.GetString("LB_Encodeformat");
             
            this.button_scan.Text = Resm.GetString("BT_openfile");
            this.button_printText.Text = Resm.GetString("BT_SendText");
            this.button_SendFile.Text = Resm.GetString("BT_SendFile"); 
            this.button_SETTING.Text = Resm.GetString("BT_Setting"); 

            this.toolStripStatusLabel_4.Text = Resm.GetString("Tool_Lb_1");
            this.toolStripStatusLabelcomm.Text = Resm.GetString("Tool_Lb_Unkonwn"); 
            this.toolStripStatusLabel_1.Text = Resm.GetString("Tool_Lb_2"); 
            this.toolStripStatusLabel_2.Text = Resm.GetString("Tool_Lb_3");
            this.toolStripStatusLabel_3.Text = Resm.GetString("Tool_Lb_4"); 
        }
        /// <summary>
        /// Also called directly from the language combo. The UI culture set here decides which
        /// localized resources RM returns, and any value other than the two listed names falls back
        /// to English.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            switch (Cur_Language)
            {
                case "简体中文":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
                    break;
                case "Español":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES");
                    break;
                default:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                    break;
            }

            RM = new ResourceManager(typeof(FormMain));
            MainformLangugeDisplay(RM);
        }

        /// <summary>
        /// The settings dialog receives the USB printer name, which is "" when no USB printer has
        /// been found.
        /// </summary>
        private void button_SETTING_Click(object sender, EventArgs e)
        {
            Form_setting setform = new Form_setting(USBprint);
            setform.ShowDialog();
        }

        private void skinComboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the chosen language and reruns FormMain_Load so RM and every caption switch
            // immediately.
            Cur_Language = skinComboBox3.SelectedItem.ToString();
            FormMain_Load(new object(), new EventArgs());
        }
        #endregion
    }
}
