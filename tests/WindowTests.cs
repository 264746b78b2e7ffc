using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MockExamClient.Modules.Common;
using MockExamClient.Modules.Controls;
using MockExamClient.SystemManageService;
using Xunit;

namespace MockExamClient.Tests
{
    /// <summary>
    /// Login, the main window's frame, the content index and the paper dialog.
    /// </summary>
    public class WindowTests
    {
        [Fact]
        public void LoginFormRefusesAWrongPasswordAndLogsInTheDemoStudent()
        {
            ManualResetEvent done = new ManualResetEvent(false);
            using (LoginForm form = new LoginForm(done))
            {
                Student logined = null;
                form.OnLogined += student => logined = student;
                form.Show();
                Ui.Find<CommonTextBox>(form, "txt_account").Text = "student1";
                Ui.Find<CommonTextBox>(form, "txt_password").Text = "wrong";

                Ui.Find<CommonButton>(form, "btn_login").PerformClick();
                Assert.Null(logined);
                Assert.False(done.WaitOne(0));
                Assert.Equal("账号或密码错误。", Ui.Find<Label>(form, "lb_status").Text);

                Ui.Find<CommonTextBox>(form, "txt_account").Text = "student2";
                Ui.Find<CommonTextBox>(form, "txt_password").Text = "123456";
                Ui.Find<CommonButton>(form, "btn_login").PerformClick();
                Assert.Null(logined);
                Assert.False(done.WaitOne(0));
                Assert.Equal("该账号的使用期限已到，无法登录。", Ui.Find<Label>(form, "lb_status").Text);

                Ui.Find<CommonTextBox>(form, "txt_account").Text = "student1";
                Ui.Find<CommonTextBox>(form, "txt_password").Text = "123456";
                Ui.Find<CommonButton>(form, "btn_login").PerformClick();
                Assert.Equal("张明", logined.Realname);
                Assert.True(done.WaitOne(0));
            }
        }

        [Fact]
        public void MaskDialogShowsThePaperListAndClosesWithIt()
        {
            using (FrameWindow window = new FrameWindow())
            {
                window.Show();
                SelectPaper selectPaper = new SelectPaper("sec-SimulationQuestions");
                string[] selected = null;
                selectPaper.OnSelected += result => selected = (string[])result;

                window.ShowMaskDialog(selectPaper, "选择试卷", true);
                Ui.Pump(() => Ui.Find<PaperItem>(selectPaper) != null);
                PaperItem second = Ui.All(selectPaper).OfType<PaperItem>().ElementAt(1);
                Ui.Click(Ui.Find<Label>(second));
                Assert.Equal(new[] { "paper-m2", "模拟考试二" }, selected);

                Ui.Click(Ui.Find<CommonButton>(selectPaper, "btn_cancel"));
                Assert.True(selectPaper.IsDisposed);
                Assert.Null(Ui.Find<SelectPaper>(window));
            }
        }

        [Fact]
        public void ContentIndexOpensTheClickedSectionWithItsTypeCode()
        {
            CommonService.Student = CommonService.GetSystemManageService().Student_Login("student1", "123456");
            CommonService.IsPassed = false;
            using (MainForm window = new MainForm())
            {
                window.Show();
                ContentIndex index = Ui.Find<ContentIndex>(window);
                Ui.Pump(() => Ui.Find<Label>(index, "ListenWordReadWord") != null);

                Ui.Click(Ui.Find<Label>(index, "ListenWordReadWord"));

                Assert.Equal("ASentenceHearingTheWord", Ui.Field(window, "currentTypeCode"));
                Assert.True(Ui.Find<DeviceTest>(window).Visible);
                Assert.Equal("127.0.0.1", CommonService.FileUploadIp);
            }
        }
    }
}
