/*
 * Shows a panel of up to five score rows, each with a title label, a score label and a play/stop
 * picture box, drawn on alternating colored bands. The constructor builds all controls hidden and
 * positions them through ResetControlPosition, which OnResize repeats whenever the panel changes
 * size. setParams fills and reveals one row per score, hiding rows left from an earlier call.
 * Clicking a row's picture box flips that row's play flag and raises OnStartPlay or OnStopPlay,
 * and ResetPlay lets the owner put a row back into its play state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace MockExamClient.Modules.Controls
{
    public class ScoreDetail : Panel
    {
        #region 事件定义
        /// <summary>
        /// 播放答案事件
        /// </summary>
        public event Common.StartPlay OnStartPlay;

        /// <summary>
        /// Raised with no arguments when a row whose flag is set is clicked again; the row's image
        /// switches back to play before this is raised.
        /// </summary>
        public event Common.StopPlay OnStopPlay;
        #endregion

        #region 控件
        private Label lb01;
        private Label lb02;
        private Label lb03;
        private Label lb04;
        private Label lb05;
        private Label lb01_s;
        private Label lb02_s;
        private Label lb03_s;
        private Label lb04_s;
        private Label lb05_s;
        /// <summary>
        /// Pairs in row order, title then score, so setParams can reach row i's labels at i * 2 and
        /// i * 2 + 1.
        /// </summary>
        private List<Label> listLabel;
        /// <summary>
        /// Indexed by row number, which is also the digit after "pb_" in each box's Name that
        /// pb_Click reads back.
        /// </summary>
        private List<PictureBox> listAudioControl;
        /// <summary>
        /// Runs parallel to listAudioControl; true means the row shows the stop image and
        /// OnStartPlay was raised for it.
        /// </summary>
        private List<bool> listPlayStatus;
        private System.ComponentModel.IContainer components;
        #endregion

        #region 属性
        private Color _alternatelyColor =Color.FromArgb(229, 238, 245);
        /// <summary>
        /// 换行颜色
        /// </summary>
        public Color AlternatelyColor
        {
            get { return _alternatelyColor; }
            // Read by OnPaint on the next paint; labels and picture boxes keep the color they were
            // given in the constructor.
            set { _alternatelyColor = value; }
        }
        private int _lineNumber = 5;
        /// <summary>
        /// 一共有多少行
        /// </summary>
        public int LineNumber
        {
            get { return _lineNumber ; }
            // Used for the constructor's panel height and by OnPaint; only five rows of labels and
            // picture boxes exist whatever this holds.
            set { _lineNumber = value; }
        }
        private int _lineHeight = 25;
        /// <summary>
        /// 每一行的高度
        /// </summary>
        public int LineHeight
        {
            get { return _lineHeight; }
            set { _lineHeight = value; }
        }
        private Font _textFont = new Font("宋体", 12, GraphicsUnit.Pixel);
        /// <summary>
        /// 字体颜色
        /// </summary>
        private Color _textColor = Color.FromArgb(83, 111, 133);
        /// <summary>
        /// 题目的索引
        /// </summary>
        public int QuestionIndex { get; set; }
        #endregion

        public ScoreDetail()
        {
            this.BackColor = Color.White;
            // With the defaults this is 5 * 25 = 125 pixels, one band per row. Setting Height here
            // can raise OnResize before any label exists.
            this.Height = _lineNumber * _lineHeight;

            #region 初始化控件
            lb01 = new Label();
            lb01.AutoSize = true;
            // Rows 1, 3 and 5 take the band color that OnPaint fills behind them; rows 2 and 4
            // stay transparent over the white background.
            lb01.BackColor = _alternatelyColor;
            lb01.Text = "第1小题：";
            lb01.Name = "lb_1";
            lb01.ForeColor = _textColor;
            this.Controls.Add(lb01);
            lb02 = new Label();
            lb02.AutoSize = true;
            lb02.BackColor = Color.Transparent;
            lb02.Text = "第2小题：";
            lb02.Name = "lb_2";
            lb02.ForeColor = _textColor;
            this.Controls.Add(lb02);
            lb03 = new Label();
            lb03.AutoSize = true;
            lb03.BackColor = _alternatelyColor;
            lb03.Text = "第3小题：";
            lb03.Name = "lb_3";
            lb03.ForeColor = _textColor;
            this.Controls.Add(lb03);
            lb04 = new Label();
            lb04.AutoSize = true;
            lb04.BackColor = Color.Transparent;
            lb04.Text = "第4小题：";
            lb04.Name = "lb_4";
            lb04.ForeColor = _textColor;
            this.Controls.Add(lb04);
            lb05 = new Label();
            lb05.AutoSize = true;
            lb05.BackColor = _alternatelyColor;
            lb05.Text = "第5小题：";
            lb05.Name = "lb_5";
            lb05.ForeColor = _textColor;
            this.Controls.Add(lb05);

            lb01_s = new Label();
            lb01_s.AutoSize = true;
            lb01_s.BackColor = _alternatelyColor;
            lb01_s.Text = "1分";
            lb01_s.Name = "lb_s_1";
            lb01_s.ForeColor = _textColor;
            this.Controls.Add(lb01_s);
            lb02_s = new Label();
            lb02_s.AutoSize = true;
            lb02_s.BackColor = Color.Transparent;
            lb02_s.Text = "2分";
            lb02_s.Name = "lb_s_2";
            lb02_s.ForeColor = _textColor;
            this.Controls.Add(lb02_s);
            lb03_s = new Label();
            lb03_s.AutoSize = true;
            lb03_s.BackColor = _alternatelyColor;
            lb03_s.Text = "3分";
            lb03_s.Name = "lb_s_3";
            lb03_s.ForeColor = _textColor;
            this.Controls.Add(lb03_s);
            lb04_s = new Label();
            lb04_s.AutoSize = true;
            lb04_s.BackColor = Color.Transparent;
            lb04_s.Text = "4分";
            lb04_s.Name = "lb_s_4";
            lb04_s.ForeColor = _textColor;
            this.Controls.Add(lb04_s);
            lb05_s = new Label();
            lb05_s.AutoSize = true;
            lb05_s.BackColor = _alternatelyColor;
            lb05_s.Text = "5分";
            lb05_s.Name = "lb_s_5";
            lb05_s.ForeColor = _textColor;
            this.Controls.Add(lb05_s);

            // The placeholder texts stay hidden until setParams supplies real scores.
            setControlState(false);
            listLabel = new List<Label>();
            listLabel.Add(lb01);
            listLabel.Add(lb01_s);
            listLabel.Add(lb02);
            listLabel.Add(lb02_s);
            listLabel.Add(lb03);
            listLabel.Add(lb03_s);
            listLabel.Add(lb04);
            listLabel.Add(lb04_s);
            listLabel.Add(lb05);
            listLabel.Add(lb05_s);
            listAudioControl = new List<PictureBox>();
            listPlayStatus = new List<bool>();
            for (int i = 0; i < 5; i++)
            {
                PictureBox pb = new PictureBox();
                pb.Name = "pb_" + i;
                pb.Size = new Size(16, 16);
                pb.Image = Properties.Resources.play;
                // Boxes 0, 2 and 4 sit on painted bands (rows 1, 3 and 5), so they get the band
                // color; boxes 1 and 3 match the white background.
                if ((i +1) % 2 != 0)
                {
                    pb.BackColor = this._alternatelyColor;
                }
                else
                {
                    pb.BackColor = Color.White;
                }
                pb.Visible = false;
                pb.MouseEnter += new EventHandler(pb_MouseEnter);
                pb.MouseLeave += new EventHandler(pb_MouseLeave);
                pb.Click += new EventHandler(pb_Click);
                this.Controls.Add(pb);
                listAudioControl.Add(pb);
                listPlayStatus.Add(false);
            }
            #endregion
            // Runs only after every label and all five picture boxes exist, since it positions
            // each of them.
            this.ResetControlPosition();
            InitializeComponent();
        }
        #region 图片的鼠标按下和弹起替换图片事件
        public void pb_MouseEnter(object sender, EventArgs e)
        {
            //鼠标浮在上面
            this.Cursor = Cursors.Hand;
        }

        public void pb_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        public void pb_Click(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            // Names are "pb_" plus the row number, so the text after the first three characters is
            // the index; "pb_3" gives row 3.
            int index = Convert.ToInt32(pb.Name.Substring(3));
            // Each row keeps its own flag; a click changes only the row that was clicked.
            if (listPlayStatus[index])
            {
                listAudioControl[index].Image = Properties.Resources.play;
                OnStopPlay();
                listPlayStatus[index] = false;
            }
            else
            {
                listAudioControl[index].Image = Properties.Resources.stop;
                OnStartPlay(this.QuestionIndex, index);
                listPlayStatus[index] = true;
            }
        }

        /// <summary>
        /// Returns one row to the play image and clears its flag without raising OnStopPlay, so the
        /// owner can call it when playback ends by itself.
        /// </summary>
        public void ResetPlay(int itemIndex)
        {
            listAudioControl[itemIndex].Image = Properties.Resources.play;
            listPlayStatus[itemIndex] = false;
        }
        #endregion
        #region 画行线
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The Graphics belongs to the paint event and stays alive for the transparent labels
            // painted after this, so it is not disposed here.
            Graphics g = e.Graphics;
            using (SolidBrush brush = new SolidBrush(this._alternatelyColor))
            {
                // Rows are counted from 1, and odd rows get a band; with a height of 25 the bands
                // start at y 0, 50 and 100.
                for (int i = 1; i <= _lineNumber; i++)
                {
                    if(i % 2 != 0)
                        g.FillRectangle(brush, 0, (i -1) * this._lineHeight, e.ClipRectangle.Width, _lineHeight);
                }
            }
        }
        #endregion

        #region 框体大小发生改变的时候
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            // OnResize can run from the constructor's Height assignment before lb01 exists; the
            // check skips positioning until then.
            if(lb01 != null)
                this.ResetControlPosition();
        }
        #endregion

        #region 调整控件的位置
        /// <summary>
        /// Centers the first title and score pair across the width, leaving 32 pixels out of the
        /// sum, and stacks the remaining rows under it at the same x. For a client width of 300
        /// with labels 60 and 20 wide, x is (300 - 60 - 20 - 32) / 2 = 94; a label 12 high in a 25
        /// pixel row gets y = (25 - 12) / 2 = 6.
        /// </summary>
        private void ResetControlPosition()
        {
            //第一个
            lb01.Location = new Point((this.ClientRectangle.Width - lb01.Width - lb01_s.Width - 32) / 2, (_lineHeight - lb01.Height) / 2);

            lb01_s.Location = lb01.Location + new Size(lb01.Width, 0);
            // The 16 pixel box placed 20 pixels from the right edge leaves a 4 pixel margin and
            // shares its row's score label's top.
            listAudioControl[0].Location = new Point(this.Width - 20, lb01_s.Location.Y);

            //第二个
            lb02.Location = lb01.Location + new Size(0, lb01.Height + (_lineHeight - lb01.Height));
            lb02_s.Location = lb02.Location + new Size(lb02.Width, 0);
            listAudioControl[1].Location = new Point(this.Width - 20, lb02_s.Location.Y);
            //第三个
            lb03.Location = lb02.Location + new Size(0, lb02.Height + (_lineHeight - lb01.Height));
            lb03_s.Location = lb03.Location + new Size(lb03.Width, 0);
            listAudioControl[2].Location = new Point(this.Width - 20, lb03_s.Location.Y);
            //第四个
            lb04.Location = lb03.Location + new Size(0, lb03.Height + (_lineHeight - lb01.Height));
            lb04_s.Location = lb04.Location + new Size(lb04.Width, 0);
            listAudioControl[3].Location = new Point(this.Width - 20, lb04_s.Location.Y);
            //第五个
            lb05.Location = lb04.Location + new Size(0, lb04.Height + (_lineHeight - lb01.Height));
            lb05_s.Location = lb05.Location + new Size(lb05.Width, 0);
            listAudioControl[4].Location = new Point(this.Width - 20, lb05_s.Location.Y);
        }
        #endregion

        #region 设置控件的状态
        /// <summary>
        /// Covers the ten labels only; picture boxes have their visibility set separately in the
        /// constructor and in setParams.
        /// </summary>
        private void setControlState(bool flag)
        {
            lb01.Visible = flag;
            lb01_s.Visible = flag;
            lb02.Visible = flag;
            lb02_s.Visible = flag;
            lb03.Visible = flag;
            lb03_s.Visible = flag;
            lb04.Visible = flag;
            lb04_s.Visible = flag;
            lb05.Visible = flag;
            lb05_s.Visible = flag;
        }
        #endregion

        #region 设置每一行的参数
        /// <summary>
        /// 设置参数
        /// </summary>
        public void setParams(List<float> listScore)
        {
            // A null or empty list returns early, so the rows shown by the previous call stay as
            // they were.
            if (listScore == null || listScore.Count == 0)
                return;
            // Rows of an earlier call are hidden first, so only this call's rows show.
            setControlState(false);
            listAudioControl.ForEach(pb => pb.Visible = false);
            for (int i = 0; i < listScore.Count; i++)
            {
                // listLabel holds a title and a score for each row, in that order. Row i's score
                // is at i * 2 + 1 and its title at i * 2. With five rows, listScore must hold at
                // most five entries.
                Label lb_t = listLabel[i * 2 + 1];
                // A negative score marks the row as abnormal: {8, -1} shows "8分" in the normal
                // color on row 1 and "异常" in red on row 2, and rows 3 to 5 stay hidden.
                if (listScore[i] < 0)
                {
                    lb_t.ForeColor = Color.Red;
                    lb_t.Text = "异常";
                }
                else
                {
                    lb_t.ForeColor = _textColor;
                    lb_t.Text = listScore[i].ToString() + "分";
                }
                // Only rows that have a score become visible, so rows past listScore.Count stay
                // hidden.
                lb_t.Visible = true;
                listLabel[i * 2].Visible = true;
                listAudioControl[i].Visible = true;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The container from InitializeComponent is released only on an explicit Dispose, not
            // from a finalizer pass.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates only the components container; every visible control is built in the constructor
        /// before this runs.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
