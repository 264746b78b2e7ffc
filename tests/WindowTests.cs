/*
 * These tests drive the client's WinForms forms on the test thread: they set control text, click
 * buttons and pictures, and wait for conditions to hold before asserting on labels, events and
 * private fields. Several tests depend on static state held in CommonService (the logged-in
 * student, the upload address and the device-test flag) or in Program, so each test sets that
 * state before it builds a window. The login tests read the status label and the OnLogined event.
 * The window tests check which panel becomes visible after a click.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MockExamClient.Modules.Common;
using MockExamClient.Modules.Controls;
using MockExamClient.SystemManageService;
using Xunit;

namespace MockExamClient.Tests
{
    /// <summary>
    /// Start and login, the main window's frame and menus, the content index, the device test and
    /// the paper dialog.
    /// </summary>
    public class WindowTests
    {
        [Fact]
        public void WelcomeFormClosesOnceTheLoginFormHasLoaded()
        {
            // Program keeps its events, forms and thread entry methods as private statics, so
            // every reflective lookup here uses these flags.
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
            Type program = typeof(MainForm).Assembly.GetType("MockExamClient.Program");
            ManualResetEvent[] mre = (ManualResetEvent[])program.GetField("mre", flags).GetValue(null);
            // Slot 0 gets a fresh unsignalled event, so the wait at the end can only succeed on a
            // signal raised during this test.
            mre[0] = new ManualResetEvent(false);
            Exception failure = null;
            // Each call runs the named Program method on its own STA thread, because WinForms
            // forms need a single-threaded apartment. The thread is a background thread, so a form
            // that never closes cannot keep the test process alive. Any exception is stored in the
            // shared failure variable.
            Func<string, Thread> formThread = name =>
            {
                Thread thread = new Thread(() =>
                {
                    try { program.GetMethod(name, flags).Invoke(null, null); }
                    catch (Exception ex) { failure = ex; }
                }) { IsBackground = true };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                return thread;
            };

            // The login thread may start before the welcome form exists, as on a slow start.
            formThread("ThreadLogin");
            // The 1500 ms pause puts the login thread well ahead of the welcome thread.
            Ui.Wait(1500);
            Thread welcomeThread = formThread("ThreadWelcome");

            // The wait ends when the welcome thread finishes or when either form thread has stored
            // an exception, so a failure is reported instead of blocking.
            Ui.Pump(() => !welcomeThread.IsAlive || failure != null);
            Assert.Null(failure);
            ((LoginForm)program.GetField("loginForm", flags).GetValue(null)).CustomClose();
            // Closing the login form should signal slot 0. The 10 second timeout keeps the test
            // from hanging if no signal comes.
            Assert.True(mre[0].WaitOne(10000));
        }

        [Fact]
        public void LoginFormRefusesAWrongPasswordAndLogsInTheDemoStudent()
        {
            // The form sets this event only on a successful login. WaitOne(0) checks it without
            // blocking.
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

                // The password is correct but the account's term has run out, so a different
                // status message appears and no login event fires.
                Ui.Find<CommonTextBox>(form, "txt_account").Text = "student2";
                Ui.Find<CommonTextBox>(form, "txt_password").Text = "123456";
                Ui.Find<CommonButton>(form, "btn_login").PerformClick();
                Assert.Null(logined);
                Assert.False(done.WaitOne(0));
                Assert.Equal("该账号的使用期限已到，无法登录。", Ui.Find<Label>(form, "lb_status").Text);

                // The password box still holds 123456 from the previous attempt, so only the
                // account needs to change.
                Ui.Find<CommonTextBox>(form, "txt_account").Text = "student1";
                Ui.Find<CommonButton>(form, "btn_login").PerformClick();
                Assert.Equal("张明", logined.Realname);
                Assert.True(done.WaitOne(0));
            }
        }

        [Fact]
        public void RememberedAccountAndPasswordFillTheNextLoginFormUntilUnticked()
        {
            // Logs in with the given remember choice, disposes that form, and returns a new form,
            // so the assertions see only what the new form loads.
            Func<bool, LoginForm> login = remember =>
            {
                LoginForm form = new LoginForm(new ManualResetEvent(false));
                form.Show();
                Ui.Find<CommonTextBox>(form, "txt_account").Text = "student1";
                Ui.Find<CommonTextBox>(form, "txt_password").Text = "123456";
                Ui.Find<CheckBox>(form, "cb_remember").Checked = remember;
                Ui.Find<CommonButton>(form, "btn_login").PerformClick();
                form.Dispose();
                return new LoginForm(new ManualResetEvent(false));
            };

            using (LoginForm next = login(true))
            {
                Assert.True(Ui.Find<CheckBox>(next, "cb_remember").Checked);
                Assert.Equal("student1", Ui.Find<CommonTextBox>(next, "txt_account").Text);
                Assert.Equal("123456", Ui.Find<CommonTextBox>(next, "txt_password").Text);
            }
            // Unticking on this run clears the stored password. Only the tick and the password are
            // checked.
            using (LoginForm next = login(false))
            {
                Assert.False(Ui.Find<CheckBox>(next, "cb_remember").Checked);
                Assert.Equal("", Ui.Find<CommonTextBox>(next, "txt_password").Text);
            }
        }

        [Fact]
        public void MainWindowTakesTheServedUploadAddressAndAMenuShowsItsGrade()
        {
            // The field is set to a different address first, so the assertion below shows that
            // opening the window replaced it with the served one.
            CommonService.FileUploadIp = "192.168.2.80";
            using (MainForm window = Ui.MainWindow())
            {
                Assert.Equal("127.0.0.1", CommonService.FileUploadIp);
                ContentIndex index = Ui.Find<ContentIndex>(window);

                Ui.Click(Ui.Find<PictureBox>(window, "pb_grade9"));
                // The wait ends once the index no longer has a FigureReadingTheWord label. After
                // that, the OralComposition label is expected to be present.
                Ui.Pump(() => Ui.Find<Label>(index, "FigureReadingTheWord") == null);

                Assert.NotNull(Ui.Find<Label>(index, "OralComposition"));
                Assert.True(index.Visible);
            }
        }

        [Fact]
        public void PersonalCentreShowsTheLoggedInStudent()
        {
            using (MainForm window = Ui.MainWindow())
            {
                Ui.Click(Ui.Find<PictureBox>(window, "pb_personal_center"));
                PersonInfo personInfo = Ui.Find<PersonInfo>(window);
                // personInfo is looked up once, right after the click, and the wait then reads
                // that same control's visibility.
                Ui.Pump(() => personInfo != null && personInfo.Visible);

                Assert.Equal("账号：student1", Ui.Find<Label>(personInfo, "lb_account").Text);
                Assert.Equal("姓名：张明", Ui.Find<Label>(personInfo, "lb_name").Text);
                Assert.Equal("剩余使用期限：30 天", Ui.Find<Label>(personInfo, "lb_days").Text);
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
                // The event passes an object, which is cast to a two-element string array holding
                // the paper id and the paper title.
                selectPaper.OnSelected += result => selected = (string[])result;

                window.ShowMaskDialog(selectPaper, "选择试卷", true);
                Ui.Pump(() => Ui.Find<PaperItem>(selectPaper) != null);
                // ElementAt(1) takes the second paper item. Clicking its label selects paper-m2.
                PaperItem second = Ui.All(selectPaper).OfType<PaperItem>().ElementAt(1);
                Ui.Click(Ui.Find<Label>(second));
                Assert.Equal(new[] { "paper-m2", "模拟考试二" }, selected);

                Ui.Click(Ui.Find<CommonButton>(selectPaper, "btn_cancel"));
                Assert.True(selectPaper.IsDisposed);
                Assert.Null(Ui.Find<SelectPaper>(window));
            }
        }

        [Fact]
        public void TheClickedSectionOpensOnceARecordingHasPassedTheDeviceTest()
        {
            // MainForm takes the logged-in student from CommonService. Clearing IsPassed means
            // clicking a section must bring up the device test first.
            CommonService.Student = CommonService.GetSystemManageService().Student_Login("student1", "123456");
            CommonService.IsPassed = false;
            using (MainForm window = new MainForm())
            {
                window.Show();
                ContentIndex index = Ui.Find<ContentIndex>(window);
                Ui.Pump(() => Ui.Find<Label>(index, "ListenWordReadWord") != null);

                Ui.Click(Ui.Find<Label>(index, "ListenWordReadWord"));
                DeviceTest deviceTest = Ui.Find<DeviceTest>(window);
                // The clicked label's name differs from the type code the window stores in its
                // private field.
                Assert.Equal("ASentenceHearingTheWord", Ui.Field(window, "currentTypeCode"));
                Assert.True(deviceTest.Visible);

                Ui.Click(Ui.Find<PictureBox>(deviceTest, "pb_start"));
                PictureBox ok = Ui.Find<PictureBox>(deviceTest, "pb_deviceok");
                // pb_deviceok appears only after a recording passes, and that same step sets
                // IsPassed.
                Ui.Pump(() => ok.Visible);
                Assert.True(CommonService.IsPassed);

                Ui.Click(ok);
                BasicTrain basicTrain = Ui.Find<BasicTrain>(window);
                Ui.Pump(() => basicTrain != null && basicTrain.Visible);
                Assert.False(deviceTest.Visible);
                // The training panel receives the section id, which is the label's name with the
                // sec- prefix added.
                Assert.Equal("sec-ListenWordReadWord", Ui.Field(basicTrain, "sectionId"));
                // The device test's countdown would tick on into the disposed window.
                ((System.Windows.Forms.Timer)Ui.Field(deviceTest, "timer")).Stop();
            }
        }
    }
}
