/*
 * Calls the client's library methods directly. The Mdl_* converters are given hand-built tables or
 * lists, turned into XML strings and read back. ScoreHelper, CommonTextBox, BasePictureBox and
 * CommonUtil are checked by their outputs. The WinForms checks put controls on a shown Form and
 * call protected handlers such as OnKeyPress and OnPaintBackground through reflection, because
 * outside code cannot call them. ScoreHelper.QuestionIndexCounter is static shared state, so its
 * test sets it back to zero at the end.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MockExamClient.Modules.Common;
using MockExamClient.Modules.Score;
using MockExamClient.QuestionTemplate.Transform;
using Xunit;

namespace MockExamClient.Tests
{
    /// <summary>
    /// The client's public library calls: the Mdl_* readers and writers by family,
    /// ScoreHelper, CommonTextBox's checks and CommonUtil.
    /// </summary>
    public class LibraryTests
    {
        [Fact]
        public void SingleColouredSentenceRoundTrips()
        {
            // The color and the comma-separated indexs value are stored with the sentence, and all
            // three are expected back as strings.
            string xml = Mdl_WordTraining.ContentToXmlString(new Hashtable { { "sentence", "ship" }, { "color", "#FF0000" }, { "indexs", "0,1" } });

            Hashtable back = Mdl_WordTraining.XmlStringToListHashtable(xml);
            Assert.Equal(new object[] { "ship", "#FF0000", "0,1" }, new[] { back["sentence"], back["color"], back["indexs"] });
            Assert.Equal("ship", Mdl_WordTraining.XmlStringToString(xml));
            // Input that is plain text, or markup of another shape, comes back unchanged rather
            // than as null or empty.
            Assert.Equal("not xml", Mdl_WordTraining.XmlStringToString("not xml"));
            Assert.Equal("<b>ship</b>", Mdl_WordTraining.XmlStringToString("<b>ship</b>"));
            // Null input gives null rather than the input, unlike the unparsable text above.
            Assert.Null(Mdl_WordTraining.XmlStringToListHashtable(null));
        }

        [Fact]
        public void PassageKeepsAudioTypeTestModeTitlesAndParaphrases()
        {
            var paragraphs = new List<List<string>> { new List<string> { "Once upon a time,", " a fox." }, new List<string> { "The end." } };
            // The second argument is stored as the audio file type, and GetAudioFileType reads it
            // back. With the third argument true, the stored test mode is expected to read back as
            // "s".
            string xml = Mdl_Story.ListStringToXmlString(paragraphs, "m", true);

            Assert.Equal("m", Mdl_Story.GetAudioFileType(xml));
            Assert.Equal("s", Mdl_Story.GetTestMode(xml));
            Assert.Equal(paragraphs, Mdl_Story.XmlStringToListString(xml));
            // Written with the flag true, the passage flattens to one item per sentence. Written
            // with false, as in the next assert, each paragraph comes back as one item joined from
            // its sentences, so "Once upon a time," and " a fox." become "Once upon a time, a
            // fox.".
            Assert.Equal(new[] { "Once upon a time,", " a fox.", "The end." }, Mdl_Story.XmlStringToListItem(xml));
            Assert.Equal(new[] { "Once upon a time, a fox.", "The end." }, Mdl_Story.XmlStringToListItem(Mdl_Story.ListStringToXmlString(paragraphs, "s", false)));
            // Blank lines in a title are dropped, so a\r\n\r\nb comes back as a\r\nb.
            Assert.Equal("a\r\nb", Mdl_Story.TitleXmlToString(Mdl_Story.TitleStringToXml("a\r\n\r\nb")));
            // A paraphrase row stored with an empty view is expected to read back with its view
            // equal to its word.
            List<Hashtable> paraphrases = Mdl_Story.ParaphraseXmlToListHashtable(Mdl_Story.ParaphraseListHashtableToXml(
                new List<Hashtable> { new Hashtable { { "word", "fox" }, { "paraphrase", "狐狸" }, { "view", "" } } }));
            Assert.Equal(new object[] { "fox", "狐狸", "fox" }, new[] { paraphrases[0]["word"], paraphrases[0]["paraphrase"], paraphrases[0]["view"] });
            // Truncated XML gives null, and so does an empty title string.
            Assert.Null(Mdl_Story.XmlStringToListItem("<r"));
            Assert.Null(Mdl_Story.TitleXmlToString(""));
        }

        [Fact]
        public void WordListRoundTripsTrimmedAndFallsBackToTheText()
        {
            // Words are trimmed on the way in, so " apple " reads back as "apple".
            string xml = Mdl_FigureReadingTheWord.ListStringToXmlString(new List<string> { " apple ", "book" });

            Assert.Equal(new[] { "apple", "book" }, Mdl_FigureReadingTheWord.XmlStringToListString(xml));
            // Given text that is not XML, this family returns a one-item list holding the whole
            // text. The ASentenceHearingTheWord reader returns null for the same text, and both
            // return null for null.
            Assert.Equal(new[] { "apple book" }, Mdl_FigureReadingTheWord.XmlStringToListString("apple book"));
            Assert.Null(Mdl_ASentenceHearingTheWord.XmlStringToListString("apple book"));
            Assert.Null(Mdl_FigureReadingTheWord.XmlStringToListString(null));
        }

        [Fact]
        public void DialogueReturnsOnlyTheAnswerLines()
        {
            // Only the entries with an answer key are lines the student must say; the others are
            // prompts.
            string xml = Mdl_CommunicativeUse.ListHashtableToXmlString(new List<Hashtable>
            {
                new Hashtable { { "content", "What do you do?" } },
                new Hashtable { { "content", "I play." }, { "answer", "x" } },
                new Hashtable { { "content", "And then?" } },
                new Hashtable { { "content", "I read." }, { "answer", "y" } }
            });

            Assert.Equal(new[] { "What do you do?", "I play.", "And then?", "I read." }, Mdl_CommunicativeUse.XmlStringToListItem(xml));
            // Only the entries that had an answer come back, in their original order, and
            // GetAnswerCount counts them. Text that is not XML counts as zero.
            Assert.Equal(new[] { "I play.", "I read." }, Mdl_CommunicativeUse.XmlStringToAnswerListItem(xml));
            Assert.Equal(2, Mdl_CommunicativeUse.GetAnswerCount(xml));
            Assert.Equal(0, Mdl_CommunicativeUse.GetAnswerCount("no xml"));
        }

        [Fact]
        public void CompositionAndAnswerEntryRoundTrip()
        {
            var prompts = new List<string> { "Talk about your weekend.", "Say why." };
            Assert.Equal(prompts, Mdl_OralComposition.XmlStringToListString(Mdl_OralComposition.ListStringToXmlString(prompts)));

            Hashtable answer = Mdl_Answer.XmlStringToHashtable(Mdl_Answer.HashtableToXmlString(new Hashtable { { "type", "1" }, { "content", "a.mp3" } }));
            Assert.Equal(new object[] { "1", "a.mp3" }, new[] { answer["type"], answer["content"] });
            // When the table has no type, the entry reads back with type "2".
            Assert.Equal("2", Mdl_Answer.XmlStringToHashtable(Mdl_Answer.HashtableToXmlString(new Hashtable { { "content", "b.mp3" } }))["type"]);
            // Malformed XML gives null rather than an empty table.
            Assert.Null(Mdl_Answer.XmlStringToHashtable("<r"));
        }

        [Fact]
        public void ScoreHelperPadsPaperAndQuestionNumbers()
        {
            // Both numbers are zero-padded to six digits, so paper 3 and question 12 give
            // PAPER-000003-QT-000012.
            Assert.Equal("PAPER-000003-QT-000012", ScoreHelper.CreateQID(3, 12));
            // With no question number, the counter plus one is used, so 4 gives QT-000005. Both
            // calls give 000005, so a call does not move the counter on. With no paper number, the
            // paper part is 000000.
            ScoreHelper.QuestionIndexCounter = 4;
            Assert.Equal("PAPER-000000-QT-000005", ScoreHelper.CreateQID());
            Assert.Equal("PAPER-000007-QT-000005", ScoreHelper.CreateQID(7));
            // The counter is static, so it is set back to zero to keep later tests from seeing 4.
            ScoreHelper.QuestionIndexCounter = 0;
        }

        [Fact]
        public void CommonTextBoxRefusesAnEmptyRequiredFieldAndAnIntegerOutOfRange()
        {
            // The controls sit on a shown form so that their window handles exist, and disposing
            // the form disposes them too.
            using (Form form = new Form())
            {
                CommonTextBox account = new CommonTextBox { Required = true, Title = "账号" };
                CommonTextBox password = new CommonTextBox { Required = true, Title = "密码", PasswordChar = '*' };
                CommonTextBox count = new CommonTextBox { TextBoxType = CommonTextBoxType.Integer, CheckValueRange = true, MinValue = 1, MaxValue = 10 };
                CommonTextBox rate = new CommonTextBox { TextBoxType = CommonTextBoxType.Float };
                form.Controls.Add(account);
                form.Controls.Add(password);
                form.Controls.Add(count);
                form.Controls.Add(rate);
                form.Show();
                // OnKeyPress is protected on TextBox, so it is fetched by reflection and called to
                // simulate a typed key.
                System.Reflection.MethodInfo keyPress = typeof(TextBox).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

                account.Text = "s";
                account.Text = "";
                // An empty required box fails validation and shows a bracketed prompt built from
                // its Title in place of its text.
                Assert.False(account.Validate());
                Assert.Equal("[请输入账号]", account.Text);
                account.Text = "student1";
                Assert.True(account.Validate());

                // An empty password box also fails, and its PasswordChar is expected to be cleared
                // to (char)0 so the prompt can be read. The first key typed into the cleared box
                // brings back the '*' mask.
                Assert.False(password.Validate());
                Assert.Equal((char)0, password.PasswordChar);
                password.Text = "";
                keyPress.Invoke(password, new object[] { new KeyPressEventArgs('1') });
                Assert.Equal('*', password.PasswordChar);

                // 5 lies between MinValue 1 and MaxValue 10 and passes; 11 is above MaxValue and
                // fails.
                count.Text = "5";
                Assert.True(count.Validate());
                count.Text = "11";
                Assert.False(count.Validate());

                // Backspace over a selection only deletes it, in a number box as in a float box.
                foreach (CommonTextBox number in new[] { count, rate })
                {
                    // With "15" and its second character selected, backspace must stay unhandled,
                    // so the TextBox's own handling deletes just the selection.
                    number.Text = "15";
                    number.Select(1, 1);
                    KeyPressEventArgs backspace = new KeyPressEventArgs('\b');
                    keyPress.Invoke(number, new object[] { backspace });
                    Assert.False(backspace.Handled);
                }
            }
        }

        [Fact]
        public void BasePictureBoxPaintsItsParentImageFromItsOffsetUnderTheRoot()
        {
            // The red value of each row is twice its row number, so a sampled pixel shows which
            // row was painted: row 27 gives 54 and row 10 gives 20.
            Bitmap parentImage = new Bitmap(20, 100);
            for (int y = 0; y < parentImage.Height; y++)
            {
                for (int x = 0; x < parentImage.Width; x++)
                {
                    parentImage.SetPixel(x, y, Color.FromArgb(y * 2, 0, 0));
                }
            }
            using (Form form = new Form())
            {
                // The Tag "Root" marks this panel as the root that the nested box's offset is
                // measured from.
                Panel root = new Panel { Tag = "Root", Size = new Size(100, 100) };
                Panel inner = new Panel { Location = new Point(0, 20), Size = new Size(100, 50) };
                BasePictureBox nested = new BasePictureBox { Location = new Point(0, 5), Size = new Size(10, 10), ParentBackImage = parentImage };
                // This box sits straight on the form at y 8, so its row 2 is row 10 of the image.
                BasePictureBox rootless = new BasePictureBox { Location = new Point(0, 8), Size = new Size(10, 10), ParentBackImage = parentImage };
                inner.Controls.Add(nested);
                root.Controls.Add(inner);
                form.Controls.Add(root);
                form.Controls.Add(rootless);

                // Row 2 of the box lies at 20 + 5 + 2 = 27 under the root.
                Assert.Equal(Color.FromArgb(54, 0, 0).ToArgb(), paintBackground(nested).GetPixel(2, 2).ToArgb());
                // With no root above it, the box takes its offset within the form.
                Assert.Equal(Color.FromArgb(20, 0, 0).ToArgb(), paintBackground(rootless).GetPixel(2, 2).ToArgb());
            }
        }

        /// <summary>
        /// Paints the box's background onto a new bitmap of the box's size. It calls the protected
        /// OnPaintBackground with a rectangle covering the whole box, so the test can read pixels
        /// back.
        /// </summary>
        private static Bitmap paintBackground(Control box)
        {
            Bitmap bitmap = new Bitmap(box.Width, box.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                typeof(BasePictureBox).GetMethod("OnPaintBackground", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(box, new object[] { new PaintEventArgs(g, new Rectangle(Point.Empty, box.Size)) });
            }
            return bitmap;
        }

        [Fact]
        public void CommonUtilCutsTheSpriteFrameAndNeverGivesAZeroInterval()
        {
            // The right half of the 320-wide sprite is red, so a 160-wide frame cut from x 160
            // should be all red.
            Bitmap sprite = new Bitmap(320, 46);
            using (Graphics g = Graphics.FromImage(sprite))
            {
                g.FillRectangle(Brushes.Red, 160, 0, 160, 46);
            }
            // The arguments are the frame's width and height, then its x and y within the sprite.
            Bitmap hover = CommonUtil.GetPartOfImage(sprite, 160, 46, 160, 0);

            Assert.Equal(new Size(160, 46), hover.Size);
            Assert.Equal(Color.Red.ToArgb(), hover.GetPixel(80, 20).ToArgb());
            // Seconds become milliseconds, so 3 gives 3000. Zero becomes 1, the smallest interval
            // a Windows Forms Timer accepts.
            Assert.Equal(1, CommonUtil.GetTimerInterval(0));
            Assert.Equal(3000, CommonUtil.GetTimerInterval(3));
        }
    }
}
