/*
 * A TextBox that works in one of three modes chosen by TextBoxType: free text, integer or decimal.
 * Key presses are filtered per mode by building the text as it would look after the key and
 * rejecting the key when that text cannot parse. Leaving the box, or calling Validate, trims and
 * checks the value and writes the reason to ErrorMessage; on failure it puts back initText, the
 * first non-empty text the box held. Required text boxes show an orange prompt in place of empty
 * text, hiding any password mask while it shows; the mask is kept in _passwordchar and restored on
 * focus, key press or valid leave. The Required setter reads TextBoxType, so the type has to be
 * set before Required for a numeric default to be applied.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MockExamClient.Modules.Common
{
    public class CommonTextBox : System.Windows.Forms.TextBox
    {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int GetMessage(int hwnd, int wMsg, int wParam, ref int lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        private const int EM_GETSEL = 0x00B0;
        private const int EM_LINEFROMCHAR = 0x00C9;
        private const int EM_LINEINDEX = 0x00BB;
        private Point GetCursorPos(int TextHwnd)
        {
            int pos = 0;
            int line = 0;
            int ix = 0;
            int useLess = 0;
            int useLess2 = 0;
            pos = GetMessage(TextHwnd, EM_GETSEL, useLess2, ref useLess);
            line = pos / 65536;
            int row = GetMessage(TextHwnd, EM_LINEFROMCHAR, line, ref useLess) + 1;
            ix = GetMessage(TextHwnd, EM_LINEINDEX, -1, ref useLess);
            int col = line - ix + 1;
            Point pt = new Point(row, col);
            return pt;
        }
        /// <summary>
        /// EM_SETSEL with start and end both equal to pos collapses the selection to a caret at
        /// that character index. Focus is taken first so the caret is visible in this box.
        /// </summary>
        private void SetCursorPosofTextBox(TextBox txb, int pos)
        {
            txb.Focus();
            SendMessage(txb.Handle, (int)EditMsg.EM_SETSEL, pos, pos);
        }
        #region Public Properties

        // Custom prperties

        CommonTextBoxType _textBoxType = CommonTextBoxType.String;
        /// <summary>
        /// 控件类型
        /// </summary>
        public CommonTextBoxType TextBoxType
        {
            get { return _textBoxType; }
            set
            {
                _textBoxType = value;
            }
        }

        string _title;
        /// <summary>
        /// 控件标题
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        bool _required = false;
        /// <summary>
        /// Setting true on an empty numeric box puts "0" into both Text and DefaultText. Setting
        /// false on an empty numeric box uses MaskText instead, unless MaskText is empty. Each Text
        /// assignment passes through OnTextChanged, so the first such value also becomes initText.
        /// For example, Required = true on an empty Integer box makes "0" the value restored after
        /// a failed check.
        /// </summary>
        public bool Required
        {
            get { return _required; }
            set
            {
                _required = value;

                //没有值而且是数值类型
                if (value && this.Text == string.Empty && TextBoxType != CommonTextBoxType.String)
                {
                    this.Text = _defaultText = "0";
                }
                else if (!value && this.Text == string.Empty && TextBoxType != CommonTextBoxType.String && _maskText != string.Empty)
                {
                    this.Text = _defaultText = _maskText;
                }
            }
        }

        /// <summary>
        /// Lets '-' through the key filter and lets "-" or "-." count as numbers while typing; when
        /// false, any '-' key is rejected.
        /// </summary>
        bool _hasNegative = false;
        public bool HasNegative
        {
            get { return _hasNegative; }
            set { _hasNegative = value; }
        }

        #region 值取值范围与默认值
        /// <summary>
        /// MinValue and MaxValue are enforced only when this is true, and only on leave or
        /// Validate, never while typing.
        /// </summary>
        bool _checkValueRange = false;
        public bool CheckValueRange
        {
            get { return _checkValueRange; }
            set { _checkValueRange = value; }
        }

        float _minValue;
        public float MinValue
        {
            get { return _minValue; }
            set { _minValue = value; }
        }
        float _maxValue;
        public float MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; }
        }


        /// <summary>
        /// Written into Text when a numeric check fails, just before ResumeDefaultValue replaces it
        /// with initText. The Required setter also assigns it.
        /// </summary>
        string _defaultText = ""; //默认值
        public string DefaultText
        {
            get { return _defaultText; }
            set { _defaultText = value; }
        }

        /// <summary>
        /// Shown in empty non-required numeric boxes; the leave checks treat it the same as empty
        /// text.
        /// </summary>
        string _maskText = "―"; //遮盖字符
        public string MaskText
        {
            get { return _maskText; }
            set { _maskText = value; }
        }
        #endregion

        /// <summary>
        /// Holds the first non-empty Text the box ever had, and for a required String box the
        /// prompt once it is shown; leaving with an error restores this value.
        /// </summary>
        string initText = "";

        /// <summary>
        /// Set by each failing check and by every numeric key press, and not cleared when a check
        /// passes, so its content is meaningful only right after Validate returns false.
        /// </summary>
        string errorMessage = "";
        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }

        /// <summary>
        /// The prompt of a required String box, empty until ShowAlarmInfo first builds it. Focus
        /// and leave logic compare Text with it to tell the prompt apart from typed input.
        /// </summary>
        string alarmInfo = "";

        public string AlarmInfo
        {
            get { return alarmInfo; }
        }

        #endregion
        public CommonTextBox()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Only String boxes react. An empty box, or one showing the prompt, is cleared and given
        /// the normal colour so the user types into a blank field; otherwise the saved password
        /// mask is put back. Numeric boxes keep their text on focus, including MaskText.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (TextBoxType == CommonTextBoxType.String)
            {
                if (this.Text == string.Empty || this.Text == alarmInfo)
                {
                    this.Text = "";
                    this.ForeColor = SystemColors.WindowText;
                }
                else
                {
                    if (_passwordchar != (char)0)
                    {
                        PasswordChar = _passwordchar;
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Each check returns true to reject the key, which is then marked handled so the TextBox
        /// does not insert it. The base handler runs first, so KeyPress subscribers see every key,
        /// including rejected ones.
        /// </summary>
        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            bool IsExchange = false;
            switch (TextBoxType)
            {
                case CommonTextBoxType.String:
                    IsExchange = this.CheckString_KeyPress(e);
                    break;
                case CommonTextBoxType.Integer:
                    IsExchange = this.CheckInteger_KeyPress(e);
                    break;
                case CommonTextBoxType.Float:
                    IsExchange = this.CheckFloat_KeyPress(e);
                    break;
            }
            if (IsExchange)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// After the per-type check, a true result restores initText, so an invalid entry is
        /// replaced by the first non-empty text the box ever held rather than by DefaultText. For
        /// example, with range 0 to 10 and initText "5", leaving with "20" sets the error message
        /// and the box shows "5" again.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            bool IsResumeDefaultValue = false;
            switch (TextBoxType)
            {
                case CommonTextBoxType.String:
                    IsResumeDefaultValue = CheckString_Leave(e);
                    break;
                case CommonTextBoxType.Integer:
                    IsResumeDefaultValue = CheckInteger_Leave(e);
                    break;
                case CommonTextBoxType.Float:
                    IsResumeDefaultValue = CheckFloat_Leave(e);
                    break;
            }
            if (IsResumeDefaultValue)
            {
                ResumeDefaultValue();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // initText is captured only while it is empty, so later edits never change it;
            // ShowAlarmInfo is the one other place that writes it.
            if (initText == string.Empty)
            {
                initText = this.Text;
            }
        }

        /// <summary>
        /// Fills an empty numeric box with "0" when required and with MaskText otherwise; String
        /// boxes are left untouched.
        /// </summary>
        private void Init()
        {
            if (this.Text == string.Empty && this.TextBoxType != CommonTextBoxType.String)
            {
                if (_required)
                {
                    this.Text = "0";
                }
                else
                {
                    this.Text = _maskText;
                }
            }
        }

        #region 对字符串作出的验证
        private bool CheckString_Leave(System.EventArgs e)
        {
            bool IsResumeDefaultValue = false;
            // Trimming happens for every String box, required or not, so leaving always removes
            // surrounding spaces.
            this.Text = this.Text.Trim();
            if (!Required)
            {
                return false;
            }
            else
            {
                // An empty box, or one still showing the prompt, counts as missing. The method
                // then returns true, and the caller restores initText, which ShowAlarmInfo set to
                // the prompt, so the prompt stays on screen.
                if (this.Text == string.Empty || this.Text == alarmInfo)
                {
                    errorMessage = "[" + Title + "]不能为空值！";
                    IsResumeDefaultValue = true;

                    if (alarmInfo == string.Empty)
                    {
                        ShowAlarmInfo();
                    }
                    // The password mask is cleared so the prompt can be read (ShowAlarmInfo saved
                    // it first); it is put back once valid text is entered.
                    PasswordChar = (char)0;

                    this.ForeColor = Color.FromArgb(255, 128, 0);
                    this.Text = alarmInfo;
                }
                else
                {
                    if (_passwordchar != (char)0)
                    {
                        PasswordChar = _passwordchar;
                    }
                    this.ForeColor = SystemColors.WindowText;
                }
                return IsResumeDefaultValue;
            }
        }
        /// <summary>
        /// Never rejects a key. Its only effect is to reapply the saved password mask as soon as
        /// the user types, since the mask is cleared while the prompt shows.
        /// </summary>
        private bool CheckString_KeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            bool IsExchange = false;
            if (_passwordchar != (char)0)
            {
                PasswordChar = _passwordchar;
            }
            return IsExchange;
        }
        #endregion

        #region 对整形数据作出的验证
        private bool CheckInteger_Leave(System.EventArgs e)
        {
            bool IsRecoverInitValue = false;
            this.Text = this.Text.Trim();
            // Blank text and MaskText both mean no value. A required box then fails and gets
            // DefaultText, while an optional one is normalised to MaskText.
            if (!(this.Text.Equals("")) && this.Text != _maskText)
            {
                try
                {
                    // Int32.Parse throws for non-integer or out-of-range text, which the catch
                    // treats as a type mismatch. The parsed value is written back even when the
                    // range check fails, so "007" becomes "7".
                    int temp = Int32.Parse(this.Text);
                    if (CheckValueRange)
                    {
                        if (temp < MinValue)
                        {
                            //数据范围超出;
                            IsRecoverInitValue = true;
                            errorMessage = "[" + Title + "]必须为整数！取值范围：" + ">=" + MinValue + " 并且 <=" + MaxValue;
                        }
                        else if (temp > MaxValue)
                        {
                            //数据范围超出;
                            IsRecoverInitValue = true;
                            errorMessage = "[" + Title + "]必须为整数！取值范围：" + ">=" + MinValue + " 并且 <=" + MaxValue;
                        }
                    }
                    this.Text = temp.ToString();
                }
                catch
                {
                    //类型不匹配
                    IsRecoverInitValue = true;
                    if (CheckValueRange)
                    {
                        errorMessage = "[" + Title + "]必须为整数！取值范围：" + ">=" + MinValue + " 并且 <=" + MaxValue;
                    }
                    else
                    {
                        errorMessage = "[" + Title + "]必须为整数！";
                    }
                    this.Text = DefaultText;
                }
            }
            else
            {
                if (Required)
                {
                    IsRecoverInitValue = true;
                    if (CheckValueRange)
                    {
                        errorMessage = "[" + Title + "]必须为整数！取值范围：" + ">=" + MinValue + " 并且 <=" + MaxValue;
                    }
                    else
                    {
                        errorMessage = "[" + Title + "]必须为整数！";
                    }
                    this.Text = DefaultText;
                }
                else
                {
                    this.Text = _maskText;
                }
            }
            return IsRecoverInitValue;
        }

        private bool CheckInteger_KeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            errorMessage = "[" + Title + "]必须为整数！";
            bool CancelKeyPress = false;
            char ch = e.KeyChar;
            string temp = "";

            // && binds tighter than ||, so a character is rejected if it is not backspace (8), a
            // digit, Enter (13) or '-'. It is also rejected whenever Encoding.Default takes two
            // bytes for it, such as full-width digits under a double-byte code page, which
            // char.IsDigit alone would let through.
            if ((ch != 8) && !char.IsDigit(ch) && ch != 13 && ch != '-' || CheckDoubleByteChar(ch))
            {
                //对不是数字等的处理
                CancelKeyPress = true;
                return CancelKeyPress;
            }
            // A '-' with HasNegative off marks the key rejected but the method goes on. Nothing
            // later clears the flag, so the key is still rejected.
            if (!_hasNegative && ch == '-')
            {
                //对不是数字等的处理
                CancelKeyPress = true;
            }
            this.Text = this.Text.Trim();
            _keypressStart = this.SelectionStart;
            // With no selection, the key is inserted at the caret. A backspace leaves the
            // candidate as the current text, so the parse check only sees what is already in the
            // box.
            if (this.SelectedText.Length == 0)
            {
                temp = this.Text;
                if (ch != 8)
                {
                    temp = temp.Insert(this.SelectionStart, ch.ToString());
                }
            }
            else
            {
                // Builds the text as it would be after the key replaces the selection, so the
                // check sees the result of the keystroke; backspace only deletes the selection.
                temp = this.Text.Substring(0, this.SelectionStart) + (ch == 8 ? "" : ch.ToString().ToLower()) + this.Text.Substring(this.SelectionStart + this.SelectionLength);
            }
            // One-character candidates skip the parse, so a lone '-' can be typed. Longer ones
            // must parse as a float: "12" with '-' appended gives "12-", which fails, and the key
            // is dropped.
            if (temp.Length > 1)
            {
                if (!StrIsNumber(temp))
                {
                    CancelKeyPress = true;
                    return CancelKeyPress;
                }
            }
            return CancelKeyPress;
        }
        #endregion

        #region 对浮点型数据作出的验证
        private bool CheckFloat_Leave(System.EventArgs e)
        {
            bool IsRecoverInitValue = false;
            this.Text = this.Text.Trim();
            if (!(this.Text.Equals("")) && this.Text != _maskText)
            {
                try
                {
                    // float.Parse follows the current culture, as does the later ToString that
                    // writes the value back.
                    float temp = float.Parse(this.Text);

                    //解决浮点数要保留2位小数的要求
                    temp = (float)Math.Round(temp, 2);

                    // The range is checked on the rounded value, so with MaxValue 10 an entry of
                    // 10.004 rounds to 10, passes, and the box then shows "10".
                    if (CheckValueRange)
                    {
                        if (temp < MinValue)
                        {
                            //数据范围超出;
                            IsRecoverInitValue = true;
                            errorMessage = "[" + Title + "]必须为浮点数！取值范围：" + ">=" + MinValue + " 并且 <=" + MaxValue;
                        }
                        else if (temp > MaxValue)
                        {
                            //数据范围超出;
                            IsRecoverInitValue = true;
                            errorMessage = "[" + Title + "]必须为浮点数！取值范围：" + ">=" + MinValue + " 并且 <=" + MaxValue;
                        }
                    }
                    this.Text = temp.ToString();
                }
                catch
                {
                    //类型不匹配
                    IsRecoverInitValue = true;
                    if (CheckValueRange)
                    {
                        errorMessage = "[" + Title + "]必须为浮点数！取值范围：" + ">=" + MinValue + " 并且 <=" + MaxValue;
                    }
                    else
                    {
                        errorMessage = "[" + Title + "]必须为浮点数！";
                    }
                    this.Text = DefaultText;
                }
            }
            else
            {
                if (Required)
                {
                    IsRecoverInitValue = true;
                    if (CheckValueRange)
                    {
                        errorMessage = "[" + Title + "]必须为浮点数！取值范围：" + ">=" + MinValue + " 并且 <=" + MaxValue;
                    }
                    else
                    {
                        errorMessage = "[" + Title + "]必须为浮点数！";
                    }
                    this.Text = DefaultText;
                }
                else
                {
                    this.Text = _maskText;
                }
            }
            return IsRecoverInitValue;
        }

        private bool CheckFloat_KeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            errorMessage = "[" + Title + "]必须为浮点数！";
            bool CancelKeyPress = false;
            char ch = e.KeyChar;
            string temp = "";

            // Same filter as the integer box, with '.' also allowed. A second '.' is caught by the
            // parse check on the candidate text.
            if ((ch != 8) && !char.IsDigit(ch) && ch != 13 && ch != '.' && ch != '-' || CheckDoubleByteChar(ch))
            {
                //对不是数字、小数点等的处理
                CancelKeyPress = true;
                return CancelKeyPress;
            }
            if (!_hasNegative && ch == '-')
            {
                //对不是数字等的处理
                CancelKeyPress = true;
            }
            this.Text = this.Text.Trim();
            _keypressStart = this.SelectionStart;
            if (this.SelectedText.Length == 0)
            {
                temp = this.Text;
                if (ch != 8)
                {
                    temp = temp.Insert(this.SelectionStart, ch.ToString());
                }
            }
            else
            {
                temp = this.Text.Substring(0, this.SelectionStart) + (ch == 8 ? "" : ch.ToString().ToLower()) + this.Text.Substring(this.SelectionStart + this.SelectionLength);
            }
            if (temp.Length > 1)
            {
                if (!StrIsNumber(temp))
                {
                    CancelKeyPress = true;
                    return CancelKeyPress;
                }
            }
            return CancelKeyPress;
        }
        #endregion

        /// <summary>
        /// 验证这个输入字符的输入结果是不是数字，如果不是则返回false，否则true；

        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool StrIsNumber(string str)
        {
            // With negatives allowed, "-" and "-." are accepted as unfinished numbers so the user
            // can go on typing. Everything else must pass float.Parse under the current culture.
            bool flag = true;
            if (_hasNegative)
            {
                if (str == "-" || str == "-.")
                {
                    return flag;
                }
            }
            try
            {
                float a = float.Parse(str);
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// 检查字符
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private bool CheckSingleByteChar(char c)
        {
            string s = c.ToString();
            if (s.Length == System.Text.Encoding.Default.GetByteCount(s))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True when Encoding.Default needs exactly two bytes for this one character; ASCII digits
        /// and signs take one byte and return false.
        /// </summary>
        private bool CheckDoubleByteChar(char c)
        {
            string s = c.ToString();
            if (s.Length * 2 == System.Text.Encoding.Default.GetByteCount(s))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //恢复默认值
        private void ResumeDefaultValue()
        {
            // Puts back initText rather than DefaultText, so for numeric boxes the DefaultText
            // written during the check is overwritten at once.
            this.Text = initText;
        }

        /// <summary>
        /// The mask character saved by ShowAlarmInfo while the prompt is visible, where (char)0
        /// means nothing saved. Focus, key press and a successful String leave copy it back into
        /// PasswordChar.
        /// </summary>
        private char _passwordchar;
        //设置提示字符
        public void ShowAlarmInfo()
        {
            // Acts only on required String boxes. An existing mask is saved and cleared first so
            // the prompt is readable. The prompt is built only when the box is empty; otherwise
            // the colour is reset and the text kept.
            if (Required && TextBoxType == CommonTextBoxType.String)
            {
                if (PasswordChar != (char)0)
                {
                    _passwordchar = PasswordChar;
                    PasswordChar = (char)0;
                }
                if (this.Text == string.Empty)
                {
                    // The prompt also becomes the restore value, so text typed before it and
                    // then cleared does not come back.
                    alarmInfo = initText = this.Text = "[请输入" + Title + "]";
                    this.ForeColor = Color.FromArgb(255, 128, 0);
                }
                else
                {
                    this.ForeColor = SystemColors.WindowText;
                }
            }
        }

        //验证，门户需要
        public bool Validate()
        {
            // Runs the same check as leaving the box, without moving focus, and returns true when
            // the value is kept. On false, the text has already been restored and ErrorMessage
            // holds the reason. The checks ignore their EventArgs, which is why null is passed.
            bool IsResumeDefaultValue = false;
            switch (TextBoxType)
            {
                case CommonTextBoxType.String:
                    IsResumeDefaultValue = CheckString_Leave(null);
                    break;
                case CommonTextBoxType.Integer:
                    IsResumeDefaultValue = CheckInteger_Leave(null);
                    break;
                case CommonTextBoxType.Float:
                    IsResumeDefaultValue = CheckFloat_Leave(null);
                    break;
            }
            if (IsResumeDefaultValue)
            {
                ResumeDefaultValue();
            }
            return IsResumeDefaultValue ? false : true;
        }
        private int _keypressStart = 0;

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not when called from
            // a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
