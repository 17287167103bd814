/*
 * Reads the text of a label print file, decides which command language it uses by matching lines
 * against one pattern per language, and records the label count and the label width and height in
 * millimetres as strings. The constructor maps EPL, CPCL, TSPL and ZPL to entries of the static
 * pattern table. GetFileLabelInfo walks that map, stops at the first language with any match and
 * then applies the extra patterns that language needs. Callers read the results through the
 * properties after the call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Text2Label
{
    class LabelPageInfo
    {
        private bool _IsExistLabel = false;
        private string _CurCommandLanguage = "unknown"; //指令格式，与命令匹配
        private string _CurLabelNumber = "0"; //标签数量

        /// <summary>
        /// A dash stands for a size that was not derived; the ZPL path sets neither size, so both
        /// keep whatever they held before.
        /// </summary>
        private string _mmLabelWidth = "-";//标签宽度
        private string _mmLabelHeight = "-";//标签高度
        private Dictionary<string, string> CmdlanguageDict; //命令匹配

        /// <summary>
        /// Each language is keyed to the pattern that marks one label, so that pattern's match
        /// count is the label count: index 0 (Q), 2 (the ! header), 4 (SIZE) and 5 (^XA).
        /// </summary>
        public LabelPageInfo()
        {
            this.CmdlanguageDict = new Dictionary<string, string>();
            //命令匹配
            this.CmdlanguageDict.Add("EPL", LabelPageInfo.GetCommandProgrammingPattern()[0]);
            this.CmdlanguageDict.Add("CPCL", LabelPageInfo.GetCommandProgrammingPattern()[2]);
            this.CmdlanguageDict.Add("TSPL", LabelPageInfo.GetCommandProgrammingPattern()[4]);
            this.CmdlanguageDict.Add("ZPL", LabelPageInfo.GetCommandProgrammingPattern()[5]);
        }

        public string CurCommandLanguage
        {
            get
            {
                return this._CurCommandLanguage;
            }
            set
            {
                this._CurCommandLanguage = value;
            }
        }

        public string mmLabelWidth
        {
            get
            {
                return this._mmLabelWidth;
            }
            set
            {
                this._mmLabelWidth = value;
            }
        }
        public string mmLabelHeight
        {
            get
            {
                return this._mmLabelHeight;
            }
            set
            {
                this._mmLabelHeight = value;
            }
        }

        public string CurLabelNumber
        {
            get
            {
                return this._CurLabelNumber;
            }
            set
            {
                this._CurLabelNumber = value;
            }
        }

        public bool IsExistLabel
        {
            get
            {
                return this._IsExistLabel;
            }
            set
            {
                this._IsExistLabel = value;
            }
        }

        /// <summary>
        /// The patterns are used with RegexOptions.Multiline, so ^ and $ bound single lines, and
        /// the trailing \s* lets a line end with a carriage return. Indexes 1, 3 and 6 are
        /// secondary lookups: the EPL q width, the CPCL page width and the ZPL ^PQ quantity.
        /// </summary>
        public static string[] GetCommandProgrammingPattern()
        {
            var retCPattern = new List<string> { };
            retCPattern.Add("^Q(\\d+)\\s*[,]\\s*(\\d+)\\s*$");//EPL
            retCPattern.Add("^q(\\d+)\\s*$");//EPL
            retCPattern.Add("^!\\s+\\d+\\s+(200|203|300|304)\\s+(200|203|300|304)\\s+(\\d+)\\s+\\d+\\s*$"); //CPCL,认为只能为200,203,300,304这4个分辨率
            retCPattern.Add("^(?:PAGE-WIDTH|PW)\\s+(\\d+)\\s*$");//CPCL
            retCPattern.Add("^SIZE\\s+(\\d+(?:\\.\\d+)?)\\s*(mm|dot)?\\s*,\\s*(\\d+(?:\\.\\d+)?)\\s*(mm|dot)?\\s*$");//TSPL
            retCPattern.Add("^\\^XA\\s*$");//ZPL
            retCPattern.Add("^\\^PQ(\\d+)\\s*[,]\\s*"); //ZPL
            return retCPattern.ToArray();
        }


        /// <summary>
        /// Returns whether any language matched, with err empty on success or holding the exception
        /// text. An exception raised after a match, such as Int32.Parse on an empty group, still
        /// returns true with err set.
        /// </summary>
        public bool GetFileLabelInfo(string FileData_Str, out string err)
        {
            //获取文件中的标签数量及宽度高度
            this._IsExistLabel = false;
            err = "";
            try
            {
                foreach (var item in this.CmdlanguageDict)
                {
                    RegexOptions options = RegexOptions.Multiline;
                    MatchCollection mc = Regex.Matches(FileData_Str, item.Value, options);
                    // Overwritten for every language tried, so when nothing matches it ends as
                    // "0".
                    this._CurLabelNumber = mc.Count.ToString();
                    if (mc.Count > 0)
                    {
                        this._IsExistLabel = true;
                        this._CurCommandLanguage = item.Key;
                        if(this._CurCommandLanguage == "ZPL")
                        {
                            // Each ^XA counts as one label, and each ^PQn adds n - 1 more: two ^XA
                            // blocks with one ^PQ3 give 2 + 2 = 4.
                            int PrintNum = mc.Count; //没有^PQ的标签打印1张
                            mc = Regex.Matches(FileData_Str, LabelPageInfo.GetCommandProgrammingPattern()[6], options);
                            for (int i = 0; i < mc.Count; i++)
                            {
                                PrintNum += Int32.Parse(mc[i].Groups[1].Value) - 1;
                            }
                            this._CurLabelNumber = PrintNum.ToString();
                        }                        
                        else if (this._CurCommandLanguage == "EPL")
                        {
                            float times;
                            // EPL sizes assume 8 dots per millimetre: the first Q240 gives a
                            // height of 30.0 and the first q832 a width of 104.0. F1 formatting
                            // here uses the current culture, unlike the invariant parsing used for
                            // TSPL.
                            times = Int32.Parse(mc[0].Groups[1].Value) / 8.0f;
                            this.mmLabelHeight = times.ToString("F1");
                            Regex r = new Regex(LabelPageInfo.GetCommandProgrammingPattern()[1], options);
                            times = Int32.Parse(r.Match(FileData_Str).Groups[1].Value) / 8.0f;
                            this._mmLabelWidth = times.ToString("F1");
                        }
                        else if (this._CurCommandLanguage == "CPCL")
                        {
                            float times;
                            // In a header such as ! 0 200 200 400 1, group 2 is the second
                            // resolution and group 3 the height: 400 dots at 200 dpi is 400 / 8 =
                            // 50.0 mm, while 300 or 304 dpi divides by 12.
                            times = Int32.Parse(mc[0].Groups[3].Value) / (Int32.Parse(mc[0].Groups[2].Value) >= 300 ? 12.0f : 8.0f); //300,304 dpi为12点/mm
                            this._mmLabelHeight = times.ToString("F1");
                            if (Regex.IsMatch(FileData_Str, LabelPageInfo.GetCommandProgrammingPattern()[3], options))
                            {
                                Regex re = new Regex(LabelPageInfo.GetCommandProgrammingPattern()[3], options);
                                // This divisor comes from the header's first resolution field; PW
                                // 576 at 203 dpi gives 72.0.
                                times = Int32.Parse(re.Match(FileData_Str).Groups[1].Value) / (Int32.Parse(mc[0].Groups[1].Value) >= 300 ? 12.0f : 8.0f);
                                this._mmLabelWidth = times.ToString("F1");
                            }
                            else
                            {
                                this._mmLabelWidth = "-";
                            }
                        }
                        else if (this._CurCommandLanguage == "TSPL")
                        {
                            float times;
                            // The unit is taken from the width's suffix alone and applied to both
                            // numbers.
                            if (mc[0].Groups[2].Value == "dot")
                            {
                                times = Int32.Parse(mc[0].Groups[1].Value) / 8.0f;
                                this._mmLabelWidth = times.ToString("F1");
                                times = Int32.Parse(mc[0].Groups[3].Value) / 8.0f;
                                this._mmLabelHeight = times.ToString("F1");
                            }
                            else if (mc[0].Groups[2].Value == "mm")
                            {
                                // Millimetre values are copied exactly as written, without
                                // reformatting.
                                this._mmLabelWidth = mc[0].Groups[1].Value;
                                this._mmLabelHeight = mc[0].Groups[3].Value;
                            }
                            else
                            {
                                //inch
                                double btimes = Double.Parse(mc[0].Groups[1].Value, CultureInfo.InvariantCulture) * 25.4;
                                // With no suffix both numbers are taken as inches: SIZE 2, 1 gives
                                // 50.8 and 25.4.
                                this._mmLabelWidth = btimes.ToString("F1");
                                btimes = Double.Parse(mc[0].Groups[3].Value, CultureInfo.InvariantCulture) * 25.4;
                                this._mmLabelHeight = btimes.ToString("F1");
                            }
                        }
                        // Only the first matching language in the map's enumeration is used.
                        break;
                    }
                }
            }
            catch (System.Exception err1)
            {
                err = err1.ToString();
            }
            return this._IsExistLabel;
        }
    }
}
