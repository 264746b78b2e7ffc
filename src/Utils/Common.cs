/*
 * Holds process-wide static state for the client: a bitmap-cropping helper, the last saved speaker
 * and microphone volumes, and a stack of open forms used to move between screens. AddForm pushes a
 * form and RemoveForm removes one. The last entry is the current form, and the one below it is its
 * parent. The Show and Close methods act on the stack by position. Before closing a form, they use
 * reflection to set its IsApplicationExit property, and in ShowForm(int) and Exit also
 * ShowUpLevelForm, to false when the form type has them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;

namespace MockExamClient.Utils
{
    /// <summary>
    /// 公共方法：截图、音量保存、窗体跳转管理
    /// </summary>
    public class Common
    {
        public static bool IsExit = false;//试题窗口退出提示
        /// <summary>
        /// Ordered oldest to newest, so index Count-1 is the current form. Close calls here leave
        /// the list as is; it only shrinks through RemoveForm.
        /// </summary>
        private static List<Form> listForm = new List<Form>();
        /// <summary>
        /// -1 means no volume has been saved yet, and each getter returns it until its matching
        /// Save call.
        /// </summary>
        private static int soundVolume = -1;
        private static int microphoneVolume = -1;

        public static Bitmap GetPartOfImage(Bitmap sourceBitmap, int width, int height, int offsetX, int offsetY)
        {
            // Copies the width-by-height block whose top-left corner is (offsetX, offsetY) in the
            // source into a new bitmap at (0,0). The caller owns the result and should dispose it.
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics gr = Graphics.FromImage(bmp))
            {
                Rectangle destRect = new Rectangle(0, 0, width, height);
                Rectangle srcRect = new Rectangle(offsetX, offsetY, width, height);
                gr.DrawImage(sourceBitmap, destRect, srcRect, GraphicsUnit.Pixel);
            }
            return bmp;
        }

        //保存当前稳定的音量值
        public static void SaveSoundVolume(int volume)
        {
            soundVolume = volume;
        }
        //获取当前稳定的音量值
        public static int GetSoundVolume()
        {
            return soundVolume;
        }

        //保存当前稳定的麦克风音量值
        public static void SaveMicrophoneVolume(int volume)
        {
            microphoneVolume = volume;
        }
        //获取当前稳定的麦克风音量值
        public static int GetMicrophoneVolume()
        {
            return microphoneVolume;
        }

        /// <summary>
        /// 添加窗体-为了界面跳转
        /// </summary>
        /// <param name="form">窗体</param>
        public static void AddForm(Form form)
        {
            listForm.Add(form);
        }
        /// <summary>
        /// 删除窗体-为了界面跳转
        /// </summary>
        /// <param name="form">窗体</param>
        public static void RemoveForm(Form form)
        {
            // Removes only the first matching reference and does nothing when the form is not in
            // the list.
            if (listForm.Count > 0)
            {
                for (int i = 0; i < listForm.Count; i++)
                {
                    if (listForm[i] == form)
                    {
                        listForm.Remove(form);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// 显示指定位置的窗体，并关闭其后的所有窗体
        /// </summary>
        /// <param name="index">窗体位置</param>
        public static void ShowForm(int index)
        {
            // Acts only when index is below the top. For example, with four forms and index 1,
            // form 1 is shown with the top form's state and location, then forms 3 and 2 are
            // closed, top first.
            if (listForm.Count - 1 > index)
            {
                Form form = listForm[listForm.Count - 1];
                // Opacity stays at 0 while the form is shown and moved, so it does not appear at
                // its old place before taking the top form's position.
                listForm[index].Opacity = 0;
                listForm[index].Show();
                listForm[index].WindowState = form.WindowState;
                listForm[index].Location = form.Location;
                listForm[index].Opacity = 1;
                for (int i = listForm.Count - 1; i > index; i--)
                {
                    // Properties are looked up by name at run time, so forms without them are
                    // simply closed.
                    Type type = listForm[i].GetType();
                    PropertyInfo pi = type.GetProperty("ShowUpLevelForm");
                    if (pi != null)
                    {
                        pi.SetValue(listForm[i], false, null);
                    }
                    PropertyInfo pi1 = type.GetProperty("IsApplicationExit");
                    if (pi1 != null)
                    {
                        pi1.SetValue(listForm[i], false, null);
                    }
                    listForm[i].Close();
                }
            }
        }
        /// <summary>
        /// 退出应用程序
        /// </summary>
        public static void Exit()
        {
            if (listForm.Count > 0)
            {
                // Closes every form, from the newest down to the first.
                for (int i = listForm.Count - 1; i > -1; i--)
                {
                    Type type = listForm[i].GetType();
                    PropertyInfo pi = type.GetProperty("ShowUpLevelForm");
                    if (pi != null)
                    {
                        pi.SetValue(listForm[i], false, null);
                    }
                    PropertyInfo pi1 = type.GetProperty("IsApplicationExit");
                    if (pi1 != null)
                    {
                        pi1.SetValue(listForm[i], false, null);
                    }
                    listForm[i].Close();
                }
            }
        }
        /// <summary>
        /// 显示当前窗口
        /// </summary>
        public static void ShowForm()
        {
            if (listForm.Count > 0)
            {
                listForm[listForm.Count - 1].Show();
            }
        }
        /// <summary>
        /// 隐藏上级窗口
        /// </summary>
        public static void HideUpLevelForm()
        {
            // Needs at least two forms; with one or none there is no parent, and nothing happens.
            if (listForm.Count > 1)
            {
                listForm[listForm.Count - 2].Hide();
            }
        }
        /// <summary>
        /// 显示上级窗口
        /// </summary>
        public static void ShowUpLevelForm()
        {
            if (listForm.Count > 1)
            {
                Form form = listForm[listForm.Count - 1];
                listForm[listForm.Count - 2].Opacity = 0;
                listForm[listForm.Count - 2].Show();
                listForm[listForm.Count - 2].WindowState = form.WindowState;
                listForm[listForm.Count - 2].Location = form.Location;
                listForm[listForm.Count - 2].Opacity = 1;
            }
        }
        /// <summary>
        /// 关闭紧邻的上级窗口
        /// </summary>
        public static void CloseUpLevelForm()
        {
            if (listForm.Count > 1)
            {
                // Unlike ShowForm(int) and Exit, this clears only IsApplicationExit and leaves
                // ShowUpLevelForm as the form has it.
                Type type = listForm[listForm.Count - 2].GetType();
                PropertyInfo pi1 = type.GetProperty("IsApplicationExit");
                if (pi1 != null)
                {
                    pi1.SetValue(listForm[listForm.Count - 2], false, null);
                }
                listForm[listForm.Count - 2].Close();
            }
        }


        /// <summary>
        /// 关闭当前窗口
        /// </summary>
        public static void CloseCurrentForm()
        {
            if (listForm.Count > 0)
            {
                Type type = listForm[listForm.Count - 1].GetType();
                PropertyInfo pi1 = type.GetProperty("IsApplicationExit");
                if (pi1 != null)
                {
                    pi1.SetValue(listForm[listForm.Count - 1], false, null);
                }
                listForm[listForm.Count - 1].Close();
            }
        }
        /// <summary>
        /// 获取当前窗体
        /// </summary>
        /// <returns>当前窗体，没有时为null</returns>
        public static Form GetCurrentForm()
        {
            if (listForm.Count > 0)
            {
                return listForm[listForm.Count - 1];
            }
            return null;
        }
        /// <summary>
        /// 获取上级窗体
        /// </summary>
        /// <returns>上级窗体，没有时为null</returns>
        public static Form GetUpLevelForm()
        {
            if (listForm.Count > 1)
            {
                return listForm[listForm.Count - 2];
            }
            return null;
        }
    }
}
